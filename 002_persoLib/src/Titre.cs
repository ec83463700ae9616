/*
 * Titre holds either a text or a texture for a title, plus a position and a flag for whether it
 * stays fixed; only the texture constructor sets type to image, and Update does nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace persoLib {
    class Titre {
        // Texte
        public string texte;

        // Texture
        public Texture2D texture;

        public Generique.TypeTitre type;

        // Position du titre
        public Vector2 position;

        // Etre fixe ou non
        private bool fixe;

        /// <summary>
        /// This constructor leaves type at the enum's default value and texture null.
        /// </summary>
        public Titre(string texte, bool f) {
            this.texte = texte;
            this.fixe = f;
        }

        public Titre(Texture2D texture, bool f) {
            this.texture = texture;
            this.type = Generique.TypeTitre.image;
            this.fixe = f;
        }

        public void Update() {
        }
    }
}
