/*
 * Shows four option labels stacked upward from the lower right, a cursor icon beside the selected
 * one and a red back label at the lower left, and reports the player's pick through getChoix.
 * Update reads edge-triggered gamepad input and moves a cursor between 1 and 4. It sets choix to
 * the cursor on A, or to 99 on B or Back. LoadContent must run before Update or Draw, because it
 * creates the labels and positions.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;

namespace persoLib
{
    class PauseOptionMenu
    {
        private int cursor;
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

        private Vector2 positionLettreA;
        private Vector2 positionLettreB;

        private Vector2 positionOption1;
        private Vector2 positionOption2;
        private Vector2 positionOption3;
        private Vector2 positionOption4;
        
        private Langage langage;

        private MenuTitre[] titres;
        private MenuTitre back;

        Vector2 pos1;
        Vector2 pos2;
        Vector2 pos3;
        Vector2 pos4;

        #region   Constructor
        /// <summary>
        /// init only touches cursor and choix, so it can run before titres exists.
        /// </summary>
        public PauseOptionMenu(Langage l)
        {
            init();
            langage = l;
            titres = new MenuTitre[4];
        }
        #endregion

        public void LoadContent(
            SpriteFont normal, 
            SpriteFont bold, 
            Texture2D lettreA,
            Texture2D lettreB,
            SpriteBatch spriteBatch)
        {
            this.normal = normal;
            this.bold = bold;
            this.lettreA = lettreA;
            this.lettreB = lettreB;
            this.spriteBatch = spriteBatch;

            // Each label is right-aligned with a 128-pixel margin from the 1280-pixel width.
            pos4.X = 1280 - (normal.MeasureString(langage.OptionMenu_L()).X + 128);
            pos3.X = 1280 - (normal.MeasureString(langage.OptionMenu_SD()).X + 128);
            pos2.X = 1280 - (normal.MeasureString(langage.OptionMenu_S()).X + 128);
            pos1.X = 1280 - (normal.MeasureString(langage.OptionMenu_SP()).X + 128);

            // Rows stack upward from the last one: with a 40-pixel line height, pos4.Y = 720 - 240
            // = 480, and pos3, pos2 and pos1 land at 430, 380 and 330, each 10 pixels above the
            // row below it.
            pos4.Y = 720 - (normal.MeasureString(langage.OptionMenu_L()).Y + 200);
            pos3.Y = pos4.Y - 10 - (normal.MeasureString(langage.OptionMenu_SD()).Y);
            pos2.Y = pos3.Y - 10 - (normal.MeasureString(langage.OptionMenu_S()).Y);
            pos1.Y = pos2.Y - 10 - (normal.MeasureString(langage.OptionMenu_SP()).Y);

            //SPEAKER
            titres[0] = new MenuTitre(langage.OptionMenu_SP(), normal);
            titres[0].position.X = 1280 - (normal.MeasureString(langage.OptionMenu_SP()).X + 128);
            titres[0].position.Y = pos1.Y;

            titres[1] = new MenuTitre(langage.OptionMenu_S(), normal);
            titres[1].position.X = 1280 - (normal.MeasureString(langage.OptionMenu_S()).X + 128);
            titres[1].position.Y = pos2.Y;

            titres[2] = new MenuTitre(langage.OptionMenu_SD(), normal);
            titres[2].position.X = 1280 - (normal.MeasureString(langage.OptionMenu_SD()).X + 128);
            titres[2].position.Y = pos3.Y;

            titres[3] = new MenuTitre(langage.OptionMenu_L(), normal);
            titres[3].position.X = 1280 - (normal.MeasureString(langage.OptionMenu_L()).X + 128);
            titres[3].position.Y = pos4.Y;

            //Back
            back = new MenuTitre(langage.OptionMenu_B(), normal);
            back.position.X = 188;
            back.position.Y = 720 - (normal.MeasureString(langage.OptionMenu_B()).Y + 72);
            back.color = Color.Red;

            // The B icon sits 60 pixels left of the back label and 10 pixels lower.
            positionLettreB.X = back.position.X - 60;
            positionLettreB.Y = back.position.Y + 10;
        }
        
        public int getChoix()
        {
            return choix;
        }

        #region    Init
        /// <summary>
        /// The cursor is 1-based: values 1 to 4 map onto titres[0] to titres[3].
        /// </summary>
        public void init()
        {
            cursor = 1;
            initChoix();
        }

        public void initChoix()
        {
            // Zero means no choice is pending.
            choix = 0;
        }
        #endregion

        public void Update(GamePadState keys, GamePadState previousGS)
        {
            // A button counts only on the frame it goes from Released to Pressed, so a held button
            // is not read again on every frame.
            if ((keys.Buttons.B == ButtonState.Pressed && previousGS.Buttons.B == ButtonState.Released) || (keys.Buttons.Back == ButtonState.Pressed && previousGS.Buttons.Back == ButtonState.Released))
            {
                choix = 99;
            }
            // A is checked after B, so if both are newly pressed on the same frame, the cursor
            // value replaces 99.
            if (keys.Buttons.A == ButtonState.Pressed)
            {
                if (previousGS.Buttons.A == ButtonState.Released)
                {
                    choix = cursor;
                }
            }
            // Moving the stick past 0.5 or -0.5 steps the cursor once per crossing, and the bounds
            // checks stop it at 1 and 4 without wrapping.
            if (keys.ThumbSticks.Left.Y > 0.5f && previousGS.ThumbSticks.Left.Y < 0.5f && cursor > 1)
            {
                cursor--;
            }
            if (keys.ThumbSticks.Left.Y < -0.5f && previousGS.ThumbSticks.Left.Y > -0.5f && cursor < 4)
            {
                cursor++;
            }

            // Only the label at index cursor - 1 is updated as highlighted.
            for (int i = 0; i < 4; i++)
            {
                if (i == cursor-1)
                {
                    titres[i].Update(true);
                }
                else
                {
                    titres[i].Update(false);
                }
            }
            // The A icon is placed 50 pixels left of and 15 pixels below the selected row's
            // anchor.
            switch (cursor)
            {
                case 1:
                    positionLettreA.X = pos1.X - 50;
                    positionLettreA.Y = pos1.Y + 15;
                    break;
                case 2:
                    positionLettreA.X = pos2.X - 50;
                    positionLettreA.Y = pos2.Y + 15;
                    break;
                case 3:
                    positionLettreA.X = pos3.X - 50;
                    positionLettreA.Y = pos3.Y + 15;
                    break;
                case 4:
                    positionLettreA.X = pos4.X - 50;
                    positionLettreA.Y = pos4.Y + 15;
                    break;
            }
        }

        public void Draw()
        {
            spriteBatch.Begin();
            for (int i = 0; i < 4; i++)
            {
                titres[i].Draw(spriteBatch);
            }
                // The icons are drawn after the labels in the same batch, so they appear on top.
                spriteBatch.Draw(lettreA, positionLettreA,Color.WhiteSmoke);
            spriteBatch.Draw(lettreB, positionLettreB,Color.WhiteSmoke);
            back.Draw(spriteBatch);
            spriteBatch.End();
        }

    }
}
