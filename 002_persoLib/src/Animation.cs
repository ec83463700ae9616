/*
 * Stores up to nbAnim sprite frames in parallel arrays, each with a source rectangle, an optional
 * texture and a pixel offset, and places the frame at currentAnim relative to a character. Frames
 * are appended with add in index order. Update works out where the current frame goes for the
 * facing direction and sets its visibility. Draw then renders that frame with the flip chosen in
 * the last Update, so Update should come first each frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace persoLib
{
    public class Animation
    {
        /// <summary>
        /// cptAnim is the next free slot for add, and currentAnim selects the frame that Update and
        /// Draw use.
        /// </summary>
        public int nbAnim, cptAnim, currentAnim;
        public Texture2D[] texture;
        public Vector2[] rectDest;
        public Rectangle[] rectSource;
        public Color color;
        public int[] diffX, diffY;
        public Vector2 origin;
        private SpriteEffects se;
        
        public Animation(int nbA)
        {
            cptAnim = 0;
            currentAnim = 0;
            this.nbAnim = nbA;
            this.color = Color.White;
            this.rectSource = new Rectangle[nbA];
            this.diffX = new int[nbA];
            this.diffY = new int[nbA];
            this.rectDest = new Vector2[nbA];
            this.texture = new Texture2D[nbA];
            this.origin = new Vector2(0, 0);
        }

        /// <summary>
        /// At most nbAnim frames fit, because one more call runs past the arrays and throws
        /// IndexOutOfRangeException.
        /// </summary>
        public void add(Texture2D text, Rectangle source, int x, int y) 
        {
            diffX[cptAnim] = x;
            diffY[cptAnim] = y;
            rectDest[cptAnim] = new Vector2(0, 0);
            rectSource[cptAnim] = source;
            texture[cptAnim] = text;
            cptAnim++;
        }

        public void add(Rectangle source, int x, int y)
        {
            diffX[cptAnim] = x;
            diffY[cptAnim] = y;
            rectDest[cptAnim] = new Vector2(0, 0);
            rectSource[cptAnim] = source;
            cptAnim++;
        }

        public void Update(Vector2 position, SpriteEffects seDirection, bool invisible, int sautY)
        {
            if (invisible)
                color.A = 0;
            else
                color.A = 255;
            se = seDirection;
            // à gauche
            if (se == SpriteEffects.FlipHorizontally)
            {
                rectDest[currentAnim].X = (int)position.X + diffX[currentAnim];
                rectDest[currentAnim].Y = (int)position.Y + diffY[currentAnim] + sautY;
            }
            else // à droite
            {
                // Facing right mirrors the offset inside a 90-pixel box: with position.X 100,
                // width 40 and diffX 10 the frame lands at 140, while facing left it lands at 110.
                rectDest[currentAnim].X = (int)position.X + (90 - rectSource[currentAnim].Width - diffX[currentAnim]);
                rectDest[currentAnim].Y = (int)position.Y + diffY[currentAnim] + sautY;
            }
        }

        public void Draw(SpriteBatch spriteBatch,Texture2D t,bool invisible,Color color)
        {
            // Color is a struct, so this only changes the copy passed in.
            if (invisible)
                color.A = 0;
            spriteBatch.Begin();
            spriteBatch.Draw(t, rectDest[currentAnim], rectSource[currentAnim], color, 0, origin, 1.0f,
                                    se, 1);
            spriteBatch.End();
        }

        public void DrawReflet(SpriteBatch spriteBatch, float rotate)
        {
        }
    }
}
