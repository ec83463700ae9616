/*
 * Draws one menu title cut from a sprite-sheet texture and makes it pulse while selected. The
 * owner calls Update each frame with whether the title is highlighted, which moves scale, and Draw
 * then renders the source rectangle centred on position at that scale.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;


namespace persoLib
{
    class MenuTitreImg
    {
        public string texte;
        public Texture2D texture;
        public Generique.TypeTitre type;
        public Color color;
        public Vector2 position;
        private bool fixe;
        private SpriteFont font;
        protected float scale;
        private Rectangle source, dest;
        private float diff = 0.01f;
        public Vector2 origin;
        protected MenuTitreImg()
        {
            this.scale = 1.0f;
        }
        public MenuTitreImg(Texture2D t, Rectangle r, int nb)
        {
            this.texture = t;
            this.scale = 1.0f;
            this.source = r;
            // Origin is the centre of the source rectangle, so position marks the title's centre;
            // integer division rounds down, e.g. 391 by 57 gives (195, 28).
            this.origin = new Vector2(r.Width / 2, r.Height / 2);
        }
        
        public void Update(bool select)
        {
            if (select)
            {
                // Scale bounces between about 0.8 and just over 1.0: from 1.0 it first rises to
                // 1.01, then steps down by 0.01 until under 0.8, then climbs again.
                if (this.scale < 0.8f)
                {
                    this.diff = 0.01f;
                }
                else if (this.scale > 1.0f)
                {
                    this.diff = -0.01f;
                }
                this.scale+=this.diff;
                
                        
            }
            else
                this.scale = 1.0f;
        }

        public void Draw(SpriteBatch spriteBatch)
        {

            spriteBatch.Draw(this.texture, this.position, this.source, Color.White, 0, this.origin, this.scale, SpriteEffects.None, 1.0f);

        }
    }

    
}
