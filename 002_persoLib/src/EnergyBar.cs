/*
 * Tracks an energy total and extra lives, and draws them as a 20-segment bar from one shared
 * sprite sheet. setDamages subtracts a hit, spends an extra life when the hit would empty the bar,
 * then calls Update, which recolors the segments by remaining lives and clears the alive flag once
 * both energy and lives are gone. Draw opens and closes its own sprite batch. LoadTexture must set
 * the shared texture before any bar draws.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace persoLib
{
    public class EnergyBar
    {

        /// <summary>
        /// Static, so one texture serves every bar; all source rectangles below index into it.
        /// </summary>
        public static void LoadTexture(Texture2D t)
        {
            texture = t;
        }

        public static Texture2D texture;

        public int energieMax;
        public int energie;
        private string nom;
        
        private SpriteFont police;

        private int taille;
        private Rectangle rectDestCadre;
        private Rectangle rectSourceCadre;
        private Rectangle rectDestBarre;
        private Rectangle rectSourceBarre;
        private bool alive;
        
        private Color color1=Color.Purple;
        private Color color2=Color.Blue;

        /// <summary>
        /// Remaining extra lives, left at zero by the constructor until the caller assigns it; it
        /// picks the colors in Update and the counter sprite from rSC in Draw.
        /// </summary>
        public int nbVie;

        //ce qu'il faut
        private Rectangle[] rSC;
        private Rectangle rDC;

        private Rectangle rDJ;
        private Rectangle rDM;

        private Rectangle rSJ;
        private Rectangle rSM;

        public EnergyBar(ContentManager Content, int taille)
        {
            alive = true;
            // Maximum and current energy both start at the size argument, one bar segment per
            // point.
            this.energieMax = energie = taille;
            this.taille = taille;
            rectDestCadre = new Rectangle(0, 0, 204, 32);
            rectSourceCadre = new Rectangle(32, 193, 204, 32);
            rectDestBarre = new Rectangle(0, 0, 10, 28);
            rectSourceBarre = new Rectangle(6, 193, 10, 28);

            rDC = new Rectangle(250, 15, 100, 50);
            rDM = new Rectangle(40, 10, 146, 20);
            rDJ = new Rectangle(40, 10, 164, 20);

            rSJ = new Rectangle(1158, 131, 164, 20);
            rSM = new Rectangle(1157, 93, 146, 20);
            rSC = new Rectangle[4];
            rSC[0] = new Rectangle(1016, 346, 100, 50);
            rSC[1] = new Rectangle(1022, 270, 100, 50);
            rSC[2] = new Rectangle(1013, 216, 100, 50);
            rSC[3] = new Rectangle(1013, 153, 100, 50);
        }

        public void setDamages(int i)
        {
            // A hit that reaches the current energy costs a life and wraps onto a fresh 20-point
            // bar: with energie 5 and i 8, energie becomes 20 + 5 - 8 = 17 and nbVie drops by one.
            // With no lives left, energy is clamped at zero instead.
            if (i >= energie)
            {
                if (nbVie > 0)
                {
                    nbVie -= 1;
                    energie =  20 + energie - i;
                }
                else
                {
                    energie = 0;
                }
            }
            else
            {
                energie -= i;
            }
            Update();
        }

        public void setString(String nom)
        {
            this.nom = nom;
        }
        public String getString()
        {
            return nom;
        }

        public void Update()
        {
            if (energie <= 0 && nbVie == 0)
            {
                alive = false;
            }
            // color1 fills the remaining segments and color2 the empty ones; each lost life shifts
            // the pair one step toward yellow and red.
            if (nbVie == 3)
            {
                color1 = Color.Purple;
                color2 = Color.Blue;
            }
            else if (nbVie == 2)
            {
                color1 = Color.Blue;
                color2 = Color.Green;
            }
            else if (nbVie == 1)
            {
                color1 = Color.Green;
                color2 = Color.Yellow;
            }
            else if (nbVie == 0)
            {
                color1 = Color.Yellow;
                color2 = Color.Red;
            }
        }
        public bool isAlive()
        {
            return alive;
        }

        public void Draw(SpriteBatch spriteBatch, int x, int y)
        {
            spriteBatch.Begin();
            
            rectDestCadre.X = x;
            rectDestCadre.Y = y +30;

            // Picks a name-label sprite by comparing the string from setString against two fixed
            // names; any other name, or none, draws no label.
            if(this.nom=="Mike Erwin")
            {
                spriteBatch.Draw(texture, rDM, rSM, Color.White);
            }
            else if(this.nom=="John Adams")
            {
                spriteBatch.Draw(texture, rDJ, rSJ, Color.White);
            }

            spriteBatch.Draw(texture, rectDestCadre, rectSourceCadre, Color.White);
            // Filled segments run from 0 to energie and empty ones from energie up to 19, each 10
            // pixels wide from x + 2, so segment 3 lands at x + 32 inside the frame drawn at y +
            // 30.
            for (int i = 0; i < energie; i++)
            {
                rectDestBarre.X = x + 2 + i * 10;
                rectDestBarre.Y = y + 30 + 2;
                spriteBatch.Draw(texture, rectDestBarre, rectSourceBarre, color1);
            }
            for (int i = energie; i < 20; i++)
            {
                rectDestBarre.X = x + 2 + i * 10;
                rectDestBarre.Y = y + 30 + 2;
                spriteBatch.Draw(texture, rectDestBarre, rectSourceBarre, color2);
            }
            spriteBatch.Draw(texture, rDC, rSC[this.nbVie], Color.White);
            spriteBatch.End();
        }
    }
}
