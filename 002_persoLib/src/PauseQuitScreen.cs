/*
 * Shows a quit-confirmation overlay and turns gamepad presses into a numeric choice that the
 * caller reads through getChoix. LoadContent must run before Draw, since it supplies the fonts and
 * the sprite batch; Draw writes four fixed text lines. Choice 0 means nothing chosen yet, 1 comes
 * from A and 999 from Back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace persoLib
{
    class PauseQuitScreen
    {
        int cursor, choix;
        SpriteFont normal, bold, option1, option2, option3, option4, option5, option6;
        SpriteBatch spriteBatch;
        Texture2D lettreA, lettreB, fond;
        Vector2 positionLettreA, positionLettreB;
        Langage langage;
        public PauseQuitScreen(Langage l)
        {
            init();
            this.positionLettreB = new Vector2(128, 603);
            this.langage = l;
        }

        public void LoadContent(SpriteFont normal, SpriteFont bold, Texture2D lettreA, Texture2D lettreB, SpriteBatch spriteBatch)
        {
            this.normal = normal;
            this.bold = bold;
            this.lettreA = lettreA;
            this.lettreB = lettreB;
            this.spriteBatch = spriteBatch;
        }

        public int getChoix()
        {
            return choix;
        }

        /// <summary>
        /// Resets the choice to 0 so a code from an earlier visit is not read again; the
        /// constructor calls it too.
        /// </summary>
        public void init()
        {
            cursor = 1;
            choix = 0;
        }


        public void Update(GamePadState keys, GamePadState previousGS)
        {
            // Each button counts only on the frame it goes from released to pressed, so holding it
            // does not repeat.
            if (keys.Buttons.Back == ButtonState.Pressed && previousGS.Buttons.Back == ButtonState.Released)
            {
                this.choix = 999;
            }
            // A is tested after Back, so if both go down in the same frame the choice ends as 1.
            if (keys.Buttons.A == ButtonState.Pressed)
                if (previousGS.Buttons.A == ButtonState.Released)
                    this.choix = 1;
        }


        public void Draw()
        {
            spriteBatch.Begin();
            spriteBatch.DrawString(bold, "Vous êtes sur le point de quitter quaviRia", new Vector2(300, 400), Color.White);
            spriteBatch.DrawString(normal, "X pour débloquer le jeu complet", new Vector2(300, 430), Color.White);
            spriteBatch.DrawString(normal, "A pour revenir", new Vector2(300, 460), Color.White);
            spriteBatch.DrawString(normal, "Back pour quitter le jeu", new Vector2(300, 490), Color.White);
            spriteBatch.End();
        }

    }
}
