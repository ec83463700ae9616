/*
 * Runs a credits screen: title lines are stacked and centered on a 1280-wide screen, optionally
 * under a logo cut from a sprite sheet, and the screen ends on a fresh Start press or after more
 * than 3000 Update calls. LoadContent must run before addTitre, because placement reads the font
 * and logo rectangles it sets. init resets the timer and end flag so the credits can run again.
 */
using System;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace persoLib
{
    public class Generique
    {
        private Game game;

        private SpriteFont grosTitre;
        private SpriteFont normal;
        private int timer;

        private Texture2D logo;

        private Titre[] titre;
        private int nbTitre;
        private int cptTitre;

        private Boolean end;

        public enum TypeTitre
        {
            image,grostitre,normal
        }

        private Vector2 position;

        private Rectangle rectDest;
        private Rectangle rectSource;

        public void init()
        {
            end = false;
            timer = 0;
        }

        Boolean afficheLogo=true;

        public Generique(Game g,int nb,Boolean img)
        {
            game = g;
            // Draw reads every one of the nb slots; filling them falls to addTitre and
            // addSignature.
            titre = new Titre[nb];
            nbTitre = nb;
            cptTitre = 0;
            afficheLogo = img;
        }
        public void LoadContent(Texture2D t)
        {
            normal = game.Content.Load<SpriteFont>("Generique/normal");
            logo = t;

            rectDest = new Rectangle(480, 100, 320, 65);
            rectSource = new Rectangle(236, 440, 320, 65);
            
            position.Y = 200;
            position.X = 480;
        }

        public void addTitre(String s)
        {
            titre[cptTitre] = new Titre(s, true);
            // The first title goes 60 pixels below the logo (100 + 65 + 60 = 225), or at 72
            // without a logo; each later title sits 40 pixels below the previous one.
            if (cptTitre == 0)
            {
                if (afficheLogo == true)
                {
                    titre[cptTitre].position.Y = rectDest.Y + rectSource.Height + 60;
                }
                else
                {
                    titre[cptTitre].position.Y = 72;
                }
            }
            else
            {
                titre[cptTitre].position.Y = titre[cptTitre - 1].position.Y + 40;
            }
            // Centers horizontally: a 300-pixel-wide string starts at (1280 - 300) / 2 = 490.
            titre[cptTitre].position.X = (1280 - normal.MeasureString(s).X)/2;
            cptTitre++;
        }

        public void addSignature(String s)
        {
            // Writes into the current slot without advancing cptTitre, so a later addTitre
            // replaces it; the text is right-aligned 128 pixels from the edge at y 648.
            titre[cptTitre] = new Titre(s, true);
            titre[cptTitre].position.Y = 648;
            titre[cptTitre].position.X = 1280-normal.MeasureString(s).X-128;
        }

        public void Update(GamePadState keys, GamePadState previousG)
        {
            // Only a Start press that was released on the previous frame counts, so a button still
            // held from an earlier screen does not end the credits.
            if (keys.Buttons.Start == ButtonState.Pressed)
            {
                if (previousG.Buttons.Start == ButtonState.Released)
                {
                    end = true;
                }
            }
            if (timer > 3000)
            {
                end = true;
            }
            timer++;
        }

        public Boolean End()
        {
            return end;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            if (afficheLogo)
            {
                spriteBatch.Draw(logo, rectDest, rectSource, Color.White);
            }
            for(int i=0;i<nbTitre;i++)
            {
                spriteBatch.DrawString(normal, titre[i].texte, titre[i].position, Color.White);
            }
            
            spriteBatch.End();
        }
    }
}
