using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace persoLib
{
    /// <summary>
    /// A text menu entry: the selected entry pulses as MenuTitreImg's do.
    /// </summary>
    class MenuTitre : MenuTitreImg
    {
        private SpriteFont font;

        public MenuTitre(string texte, SpriteFont font)
        {
            this.texte = texte;
            this.font = font;
            this.color = Color.White;
            this.origin = font.MeasureString(texte) / 2;
        }

        /// <summary>
        /// position is the text's top-left corner; it is drawn around its centre so it pulses in
        /// place.
        /// </summary>
        public new void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.DrawString(this.font, this.texte, this.position + this.origin, this.color, 0, this.origin, this.scale, SpriteEffects.None, 1.0f);
        }
    }
}
