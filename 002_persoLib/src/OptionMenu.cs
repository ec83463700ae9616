/*
 * Runs an options screen with four entries stacked in a right-aligned column and a red back label
 * at the bottom left. LoadContent measures each localized label to place the entries. Update moves
 * a cursor from 1 to 4 with the left stick, sets choix to the entry on A or to 99 on B or Back,
 * and moves the A icon beside the selected entry. Draw renders the entries, both button icons and
 * the back label. LoadContent must come before Update, which reads the titles and positions it
 * fills.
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
    class OptionMenu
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
        /// <summary>
        /// Top-left corners of the four entries, kept alongside the titles so Update can place the
        /// A icon next to the selected one.
        /// </summary>
        private Vector2 pos1, pos2, pos3, pos4;
        private MenuTitre back;

        public OptionMenu(Langage l)
        {
            init();
            langage = l;
            titres = new MenuTitre[4];
        }
        public void LoadContent(SpriteFont normal, SpriteFont bold, Texture2D lettreA, Texture2D lettreB, SpriteBatch spriteBatch)
        {
            this.normal = normal;
            this.bold = bold;
            this.lettreA = lettreA;
            this.lettreB = lettreB;

            this.spriteBatch = spriteBatch;

            // x = 1280 - (width + 128) right-aligns each entry so its right edge sits 128 pixels
            // left of x 1280. For example, a 300-pixel-wide label starts at x 852.
            pos4.X = 1280-(normal.MeasureString(langage.OptionMenu_L()).X + 128);
            pos3.X = 1280-(normal.MeasureString(langage.OptionMenu_SD()).X + 128);
            pos2.X = 1280 - (normal.MeasureString(langage.OptionMenu_S()).X + 128);
            pos1.X = 1280-(normal.MeasureString(langage.OptionMenu_SP()).X + 128);

            // The column is built upward from the bottom: entry 4 ends 200 pixels above y 720, and
            // each earlier entry sits 10 pixels above the next. With 30-pixel lines, y runs 370,
            // 410, 450 and 490 for entries 1 to 4.
            pos4.Y = 720 - (normal.MeasureString(langage.OptionMenu_L()).Y + 200);
            pos3.Y = pos4.Y-10-normal.MeasureString(langage.OptionMenu_SD()).Y;
            pos2.Y = pos3.Y - 10 -normal.MeasureString(langage.OptionMenu_S()).Y;
            pos1.Y = pos2.Y - 10 - normal.MeasureString(langage.OptionMenu_SP()).Y;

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

            back = new MenuTitre(langage.OptionMenu_B(), normal);
            back.position.X = 128+60;
            // Places the back label's bottom edge 72 pixels above y 720.
            back.position.Y = 720 - (normal.MeasureString(langage.OptionMenu_B()).Y + 72);
            back.color = Color.Red;

            // The B icon is drawn 60 pixels left of the back label and 10 pixels below its top.
            positionLettreB.X = back.position.X - 60;
            positionLettreB.Y = back.position.Y + 10;

        }
        public int getChoix()
        {
            return choix;
        }

        public void init()
        {
            cursor = 1;
            initChoix();

        }
        /// <summary>
        /// Clears only the selection and keeps the cursor, whereas init also returns the cursor to
        /// the first entry.
        /// </summary>
        public void initChoix()
        {
            choix = 0;
        }
        public void Update(GamePadState keys, GamePadState previousGS)
        {
            // Buttons count only on the frame they change, found by comparing with previousGS. A
            // is tested after B, so A wins when both are pressed together.
            if (keys.Buttons.B == ButtonState.Pressed && previousGS.Buttons.B == ButtonState.Released || keys.Buttons.Back == ButtonState.Pressed && previousGS.Buttons.Back == ButtonState.Released)
                choix = 99;

            if (keys.Buttons.A == ButtonState.Pressed)
            {
                if (previousGS.Buttons.A == ButtonState.Released)
                {
                    choix = cursor;
                }
            }
            // Only the left stick moves this menu. Up lowers the cursor toward entry 1 and down
            // raises it toward 4, clamped at both ends.
            if (keys.ThumbSticks.Left.Y > 0.5f && previousGS.ThumbSticks.Left.Y < 0.5f)
            {
                if (cursor > 1)
                    cursor--;
            }
            if (keys.ThumbSticks.Left.Y < -0.5f && previousGS.ThumbSticks.Left.Y > -0.5f)
            {
                if (cursor < 4)
                    cursor++;
            }
            for (int i = 0; i < 4; i++)
            {
                if (i == cursor - 1)
                {
                    titres[i].Update(true);
                }
                else
                {
                    titres[i].Update(false);
                }
            }
            // The A icon goes 50 pixels left of the selected entry and 15 pixels below its top. It
            // is only set here, so Draw shows it where the last Update put it.
            switch (cursor)
            {
                case 1:
                    positionLettreA.X = pos1.X -50;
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
                default:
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
            spriteBatch.Draw(lettreA, positionLettreA, Color.WhiteSmoke);
            spriteBatch.Draw(lettreB, positionLettreB, Color.WhiteSmoke);
            back.Draw(spriteBatch);
            spriteBatch.End();

        }
    }
}
