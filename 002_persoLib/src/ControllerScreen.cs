/*
 * Runs a gamepad-driven help screen with four titled tabs along the bottom and one page image
 * above them. LoadContent must run before Update or Draw, because it fills the title array that
 * both of them use. Update compares this frame's gamepad state with the last one to move a 1-based
 * cursor over the four titles and to set choix. Draw chooses the page image from the cursor.
 * getChoix returns 1 after B, Back, or A on the first tab, and 0 otherwise.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace persoLib
{
    public class ControllerScreen
    {
        /// <summary>
        /// One-based tab index, kept between 1 and 4 by Update; titres[cursor - 1] is the
        /// highlighted title.
        /// </summary>
        int cursor;
        int choix;

        SpriteFont normal;
        SpriteFont bold;

        SpriteBatch spriteBatch;

        Vector2 positionLettreA;
        Vector2 positionLettreB;  //x = 128, y = 603

        Langage langage;
        MenuTitreImg[] titres;

        bool isBuy;

        public ControllerScreen(Langage l)
        {
            // A new screen starts with cursor 2 and choix 0.
            init();
            positionLettreB = new Vector2(128, 603);
            langage = l;
            // Only the slots are allocated here; the titles themselves are created in LoadContent.
            titres = new MenuTitreImg[4];
        }

        public void LoadContent(SpriteFont normal, SpriteFont bold, Texture2D menuImages, SpriteBatch spriteBatch)
        {
            this.normal = normal;
            this.bold = bold;
            this.spriteBatch = spriteBatch;

            //Controller
            titres[0] = new MenuTitreImg(menuImages, new Rectangle(972, 78, 148, 47), 1);
            // Each title's position is a screen offset plus the title's own origin.
            titres[0].position.X = 80 + titres[0].origin.X;
            titres[0].position.Y = 600 + titres[0].origin.Y;

            //Basic moves
            titres[1] = new MenuTitreImg(menuImages, new Rectangle(1144, 1917, 251, 47), 1);
            titres[1].position.X = 320 + titres[1].origin.X;
            titres[1].position.Y = 600 + titres[1].origin.Y;

            //Jump moves
            titres[2] = new MenuTitreImg(menuImages, new Rectangle(889, 1920, 167, 47), 1);
            titres[2].position.X = 695 + titres[0].origin.X;
            titres[2].position.Y = 600 + titres[0].origin.Y;

            //John Moves
            titres[3] = new MenuTitreImg(menuImages, new Rectangle(612, 1917, 209, 47), 1);
            titres[3].position.X = 982 + titres[0].origin.X;
            titres[3].position.Y = 600 + titres[0].origin.Y;
        }

        public int getChoix()
        {
            return choix;
        }

        public void init()
        {
            cursor = 2;
            choix = 0;
        }

        public void Update(GamePadState keys, GamePadState previousGS)
        {
            // A press counts only on the frame the button goes from Released to Pressed, so
            // holding A does not repeat it.
            if (keys.Buttons.A == ButtonState.Pressed && previousGS.Buttons.A == ButtonState.Released)
            {
                // A sets choix to 1 only on the first tab; on any other tab it resets choix to 0.
                if (cursor == 1)
                {
                    choix = 1;
                }
                else
                {
                    choix = 0;
                }
            }

            if (keys.Buttons.Back == ButtonState.Pressed && previousGS.Buttons.Back == ButtonState.Released)
            {
                choix = 1;
            }

            if (keys.Buttons.B == ButtonState.Pressed)
            {
                if (previousGS.Buttons.B == ButtonState.Released)
                {
                    choix = 1;
                }
            }

            // && binds tighter than ||, so either the stick crossing below -0.5 this frame or a
            // fresh D-pad press moves the cursor. For example, cursor 2 becomes 1, and cursor 1
            // stays at 1.
            if (keys.ThumbSticks.Left.X < -0.5f && previousGS.ThumbSticks.Left.X > -0.5f
                || keys.DPad.Left == ButtonState.Pressed && previousGS.DPad.Left == ButtonState.Released)
            {
                if (cursor > 1)
                {
                    cursor -= 1;
                }
            }

            if (keys.ThumbSticks.Left.X > 0.5f && previousGS.ThumbSticks.Left.X < 0.5f
                || keys.DPad.Right == ButtonState.Pressed && previousGS.DPad.Right == ButtonState.Released)
            {
                if (cursor < 4)
                {
                    cursor += 1;
                }
            }

            // Exactly one title gets true; for example, cursor 3 highlights titres[2].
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
        }

        public void Draw()
        {
            spriteBatch.Begin();
            // Fills the full 1280x720 screen with a background region of the menu sheet, then
            // draws a 10-pixel strip at y 580 above the titles.
            spriteBatch.Draw(langage.MenuImages(), new Rectangle(0, 0, 1280, 720), new Rectangle(608, 1190, 1280, 720), Color.White);
            spriteBatch.Draw(langage.MenuImages(), new Rectangle(0, 580, 1280, 10), new Rectangle(0, 0, 1280, 10), Color.White);
            // Cursor 1 and cursor 2 both show the controller image, drawn 344 pixels tall starting
            // at y 150.
            if (cursor == 1 || cursor == 2)
            {
                spriteBatch.Draw(langage.Controller(), new Rectangle(0, 150, 1280, 344), new Rectangle(0, 0, 1280, 344), Color.White);
            }
            else if (cursor == 4)
            {
                spriteBatch.Draw(langage.JohnMoves(), new Rectangle(0, 0, 1280, 580), new Rectangle(0, 0, 1280, 580), Color.White);
            }
            else if (cursor == 3)
            {
                spriteBatch.Draw(langage.BasicMoves(), new Rectangle(0, 0, 1280, 580), new Rectangle(0, 0, 1280, 580), Color.White);
            }

            // The titles are drawn last so they sit on top of the page images.
            for (int i = 0; i < 4; i++)
            {
                titres[i].Draw(spriteBatch);
            }
            spriteBatch.End();
        }
    }
}
