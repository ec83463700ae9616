/*
 * Holds a chapter's text lines with precomputed screen positions, and draws only the first line,
 * in white, at the top-left anchor.
 */
using System;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace persoLib
{
    public class ChapterDescription
    {
        //une seule ligne pour le moment
        public String[] lignes;
        public Texture2D titre;
        
        public Vector2[] position;

        public ChapterDescription(String[] l)
        {
            lignes = l;
            // Slot 0 is the anchor at (128, 72); slots 1 to 4 sit at x 160 and y 130, 160, 190 and
            // 220.
            position = new Vector2[5];
            position[0] = new Vector2(128, 72);
            for (int i = 1; i < 5; i++)
            {
                position[i] = new Vector2(160, (100 + (i * 30)));
            }
        }

        public void Draw(SpriteBatch spriteBatch, SpriteFont bold, SpriteFont normal)
        {
            spriteBatch.DrawString(normal, lignes[0], position[0], Color.White);
        }
    }
}
