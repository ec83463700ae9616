/*
 * Runs a quit-confirmation screen from gamepad input. Update compares the current and previous
 * gamepad states, moves a cursor over three title images and records the decision in choix, which
 * the caller polls through getChoix. Draw shows the titles and text. LoadContent must run before
 * Update or Draw because the titres entries are null until then. Cursor values 1 to 3 point at
 * titres[cursor - 1], and choix keeps its value across frames until init resets it.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace persoLib
{
    class QuitScreen
    {
        private int cursor;
        /// <summary>
        /// choix is 0 while undecided. It takes the cursor value on A, 1 on Back, 3 on B, and 777
        /// on X when the game is in trial mode and the account can buy.
        /// </summary>
        private int choix;
        private SpriteFont normal;
        private SpriteFont bold;
        private SpriteFont option1;
        private SpriteFont option2;
        private SpriteFont option3;
        private SpriteFont option4;
        private SpriteFont option5;
        private SpriteFont option6;

        private SpriteBatch spriteBatch;

        private Texture2D lettreA;
        private Texture2D lettreB;
        private Texture2D fond;
        private Texture2D exit;
        private Texture2D back;
        private Texture2D buy;
        private Texture2D gb;

        private Vector2 positionLettreA;
        private Vector2 positionLettreB;

        private Langage langage;
        MenuTitreImg[] titres;
        bool isBuy;
        protected string question = "Quit game?";

        public QuitScreen(Langage l)
        {
            this.init();
            positionLettreB = new Vector2(128, 603);
            langage = l;
            titres = new MenuTitreImg[3];
        }

        /// <summary>
        /// Cuts the three titles from the menuImages sheet, each shifted by its own origin. Titles
        /// 0 and 2 sit side by side on the row at y 450, and title 1, drawn only in trial mode,
        /// sits below them at y 528.
        /// </summary>
        public void LoadContent(SpriteFont normal,SpriteFont bold,Texture2D menuImages,SpriteBatch spriteBatch)
        {
            this.normal = normal;
            this.bold = bold;
            this.spriteBatch = spriteBatch;
            titres[0] = new MenuTitreImg(menuImages, new Rectangle(0, 69, 102, 48), 1);
            titres[0].position.X = 333+titres[0].origin.X;
            titres[0].position.Y = 450 + titres[0].origin.Y;

            titres[1] = new MenuTitreImg(menuImages, new Rectangle(484, 12, 350, 57), 1);
            titres[1].position.X = 465+titres[1].origin.X;
            titres[1].position.Y = 528 + titres[1].origin.Y;


            titres[2] = new MenuTitreImg(menuImages, new Rectangle(106, 69, 75, 48), 1);
            titres[2].position.X = 858+titres[2].origin.X;
            titres[2].position.Y = 450 + titres[2].origin.Y;
        }

        public int getChoix()
        {
            return choix;
        }

        public void init()
        {
            cursor = 3;
            choix = 0;
        }

        public void Update(GamePadState keys,GamePadState previousGS,bool b)
        {
            isBuy = b;

            // Each check compares against previousGS, so a held button fires only once. The checks
            // run in this order, so when several fire in one frame the later one wins: X over B
            // over Back over A.
            if (keys.Buttons.A == ButtonState.Pressed &&
                        previousGS.Buttons.A == ButtonState.Released)
            {
                choix = cursor;
                // Picking the middle title when the account cannot buy gives no decision.
                if (choix == 2 && !isBuy)
                    choix = 0;
            }

            if (keys.Buttons.Back == ButtonState.Pressed &&
                            previousGS.Buttons.Back == ButtonState.Released)
            {
                choix = 1;
            }


            if (keys.Buttons.B == ButtonState.Pressed &&
                            previousGS.Buttons.B == ButtonState.Released)
            {
                choix = 3;
            }

            if (keys.Buttons.X == ButtonState.Pressed &&
                previousGS.Buttons.X == ButtonState.Released && 
                Guide.IsTrialMode && isBuy)
            {
                choix = 777;
            }

            // The stick counts only on the frame it crosses the threshold: previous 0.3 and
            // current 0.8 fires, but the next frame, with previous 0.8, does not.
            if ((keys.ThumbSticks.Left.Y > 0.5f &&
                            previousGS.ThumbSticks.Left.Y < 0.5f) ||
                            (keys.DPad.Up == ButtonState.Pressed &&
                            previousGS.DPad.Up == ButtonState.Released))
            {
                if (Guide.IsTrialMode)
                    cursor = 3;
            }

            if ((keys.ThumbSticks.Left.Y < -0.5f &&
                            previousGS.ThumbSticks.Left.Y > -0.5f) ||
                            (keys.DPad.Down == ButtonState.Pressed &&
                            previousGS.DPad.Down == ButtonState.Released))
            {
                if (Guide.IsTrialMode)
                    cursor = 2;
            }

            if ((keys.ThumbSticks.Left.X < -0.5f &&
                            previousGS.ThumbSticks.Left.X > -0.5f)||
                            (keys.DPad.Left == ButtonState.Pressed &&
                            previousGS.DPad.Left == ButtonState.Released))
            {
                // In trial mode, left and right step through 1 to 3 and up or down jump to 3 or 2.
                // In the full game, left and right only switch between 1 and 3, skipping the
                // middle title, which is not drawn then.
                if (Guide.IsTrialMode)
                {
                    if (cursor > 1)
                        cursor--;
                }
                else
                {
                    if (cursor == 3)
                        cursor = 1;
                }
            }

            if ((keys.ThumbSticks.Left.X > 0.5f &&
                            previousGS.ThumbSticks.Left.X < 0.5f) ||
                            (keys.DPad.Right == ButtonState.Pressed &&
                            previousGS.DPad.Right == ButtonState.Released))
            {
                if (Guide.IsTrialMode)
                {
                    if (cursor < 3)
                        cursor++;
                }
                else
                {
                    if (cursor == 1)
                        cursor = 3;
                }
            }
            // Highlights only the title under the cursor.
            for (int i = 0; i < 3; i++)
            {
                if (i == cursor - 1)
                    titres[i].Update(true);
                else
                    titres[i].Update(false);
            }
        }

        public void Draw()
        {
            spriteBatch.Begin();
            titres[0].Draw(spriteBatch);
            titres[2].Draw(spriteBatch);

            if (Guide.IsTrialMode)
            {
                titres[1].Draw(spriteBatch);
                if(!isBuy)
                    spriteBatch.DrawString(bold, "Your account can't purchase this game!", new Vector2(408, 590), Color.Red);
            }
            // Centres text on a 1280-pixel-wide screen, so a 200-pixel-wide question starts at x
            // 540.
            spriteBatch.DrawString(normal, question, new Vector2((1280 - normal.MeasureString(question).X) / 2, 370), Color.White);
            spriteBatch.DrawString(bold, "Visit us at http://blog.gamestudio.example", new Vector2((1280 - bold.MeasureString("Visit us at http://blog.gamestudio.example").X) / 2, 650), Color.White);
            spriteBatch.End();
        }
    }
}
