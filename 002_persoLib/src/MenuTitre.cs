using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace persoLib
{
    /// <summary>
    /// A text menu entry: the selected entry pulses as MenuTitreImg's do.
    /// </summary>
    class MenuTitre
    {
        public string texte;
        public Color color = Color.White;
        public Vector2 position;
        private SpriteFont font;
        private float scale = 1.0f;
        private float diff = 0.1f;
        private Vector2 origin;

        public MenuTitre(string texte, SpriteFont font)
        {
            this.texte = texte;
            this.font = font;
            this.origin = font.MeasureString(texte) / 2;
        }

        public void Update(bool select)
        {
            if (select)
            {
                if (this.scale < 0.8f)
                {
                    this.diff = 0.01f;
                }
                else if (this.scale > 1.0f)
                {
                    this.diff = -0.01f;
                }
                this.scale += this.diff;
            }
            else
                this.scale = 1.0f;
        }

        /// <summary>
        /// position is the text's top-left corner; it is drawn around its centre so it pulses in
        /// place.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(this.font, this.texte, this.position + this.origin, this.color, 0, this.origin, this.scale, SpriteEffects.None, 1.0f);
        }
    }
}
