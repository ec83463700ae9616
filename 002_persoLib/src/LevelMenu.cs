/*
 * Runs a chapter-selection screen with five entries, three on a top row and two on a bottom row.
 * Update reads gamepad edges to move a cursor from 1 to 5, and sets choix to the chosen entry or
 * to 99 for going back, with 0 meaning nothing chosen yet; the caller polls getChoix. Draw shows
 * all five titles plus the preview image and description for the entry under the cursor.
 * LoadContent must run before Update or Draw, because it fills the titles, descriptions and source
 * rectangles that both of them read.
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
    public class LevelMenu
    {
        /// <summary>
        /// Selected entry, from 1 to 5. The arrays are indexed with cursor - 1.
        /// </summary>
        private int cursor;
        /// <summary>
        /// Holds 0 while nothing is chosen, 1 to 5 after A, and 99 after B or Back.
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

        private Texture2D[] textures;
        private IconeLevel[] icones;

        private MenuTitreImg[] titres;

        Vector2 positionLettreA;
        Vector2 positionLettreB;
        Vector2 positionOption1;
        Vector2 positionOption2;
        Vector2 positionOption3;
        Vector2 positionOption4;
        Vector2 positionOption5;
        Vector2 positionOption6;
        Langage langage;
        Texture2D texture;
        Texture2D lettreA, lettreB;

        ChapterDescription[] chapters;

        Rectangle rectDest;
        Rectangle[] rectSource;

        public LevelMenu(Langage l)
        {
            // init runs first, so a new menu starts on entry 1 with nothing chosen.
            init();
            positionLettreB = new Vector2(128, 603);
            icones = new IconeLevel[6];
            langage = l;
            titres = new MenuTitreImg[5];
            chapters = new ChapterDescription[5];

        }
        public void LoadContent(SpriteFont normal, SpriteFont bold, SpriteBatch spriteBatch)
        {
            this.normal = normal;
            this.bold = bold;


            this.spriteBatch = spriteBatch;

            // Each title's position is its layout corner plus its origin. Indices 0 to 2 sit on
            // the top row at y 450 and indices 3 to 4 on the bottom row at y 592, which is the
            // grid the cursor moves in Update follow.
            titres[0] = new MenuTitreImg(langage.MenuImages(), new Rectangle(186,72,252,56),1);
            titres[0].position.X = 128 + titres[0].origin.X;
            titres[0].position.Y = 450 + titres[0].origin.Y;
            
            titres[1] = new MenuTitreImg(langage.MenuImages(), new Rectangle(451,81,135,44),1);
            titres[1].position.X = 554 + titres[1].origin.X;
            titres[1].position.Y = 450 + titres[1].origin.Y;

            titres[2] = new MenuTitreImg(langage.MenuImages(), new Rectangle(769,81,141,44),1);
            titres[2].position.X = 980 + titres[2].origin.X;
            titres[2].position.Y = 450 + titres[2].origin.Y;

            titres[3] = new MenuTitreImg(langage.MenuImages(), new Rectangle(607,80,141,44),1);
            titres[3].position.X = 294 + titres[3].origin.X;
            titres[3].position.Y = 592 + titres[3].origin.Y;

            titres[4] = new MenuTitreImg(langage.MenuImages(), new Rectangle(6,133,244,44),1);
            titres[4].position.X = 741 + titres[4].origin.X;
            titres[4].position.Y = 592 + titres[4].origin.Y;

            chapters[0] = new ChapterDescription(langage.CD_P());
            chapters[1] = new ChapterDescription(langage.CD_A1());
            chapters[2] = new ChapterDescription(langage.CD_A2());
            chapters[3] = new ChapterDescription(langage.CD_A3());
            chapters[4] = new ChapterDescription(langage.CD_FA());

            // Every source rectangle is 533 by 300, the same size as rectDest, so the preview is
            // drawn without scaling. Each one picks a different band further down the same sheet
            // returned by MenuImages.
            rectDest = new Rectangle(373, 114, 533, 300);
            rectSource = new Rectangle[5];

            rectSource[0] = new Rectangle(29, 510+8, 533, 300);
            rectSource[1] = new Rectangle(29, 818 + 8, 533, 300);
            rectSource[2] = new Rectangle(27, 1128 + 8, 533, 300);
            rectSource[3] = new Rectangle(20, 1433 + 8, 533, 300);
            rectSource[4] = new Rectangle(21, 1738 + 8, 533, 300);

        }
        public int getChoix()
        {
            return choix;
        }

        public void init()
        {
            cursor = 1;
            choix = 0;
        }
        public void Update(GamePadState keys, GamePadState previousGS)
        {
            // Each input compares this frame with the previous one, so a held button or stick
            // fires only once. The stick counts only on the frame it crosses 0.5.
            if (keys.Buttons.B == ButtonState.Pressed && previousGS.Buttons.B == ButtonState.Released || keys.Buttons.Back == ButtonState.Pressed && previousGS.Buttons.Back == ButtonState.Released)
                choix = 99;

            // Runs after the B check, so if A and B are pressed on the same frame, choix ends up
            // as the cursor value.
            if (keys.Buttons.A == ButtonState.Pressed)
            {
                if (previousGS.Buttons.A == ButtonState.Released)
                {
                    choix = cursor;
                }
            }
            if (keys.ThumbSticks.Left.Y > 0.5f && previousGS.ThumbSticks.Left.Y < 0.5f || (keys.DPad.Up == ButtonState.Pressed && previousGS.DPad.Up == ButtonState.Released))
            {
                // Up only leaves the bottom row: 4 goes to 1 and 5 goes to 3. On the top row it
                // does nothing.
                if (cursor == 4) cursor = 1;
                else if (cursor == 5) cursor = 3;
            }
            if (keys.ThumbSticks.Left.X > 0.5f && previousGS.ThumbSticks.Left.X < 0.5f || (keys.DPad.Right == ButtonState.Pressed && previousGS.DPad.Right == ButtonState.Released))
            {
                // Left and right step through 1 to 5 as a single line, so right from 3 moves onto
                // the bottom row at 4, and left from 4 returns to 3.
                if (cursor < 5)
                    cursor++;
            }
            if (keys.ThumbSticks.Left.X < -0.5f && previousGS.ThumbSticks.Left.X > -0.5f || (keys.DPad.Left == ButtonState.Pressed && previousGS.DPad.Left == ButtonState.Released))
            {
                if (cursor > 1)
                    cursor--;
            }
            if (keys.ThumbSticks.Left.Y < -0.5f && previousGS.ThumbSticks.Left.Y > -0.5f || keys.DPad.Down == ButtonState.Pressed && previousGS.DPad.Down == ButtonState.Released)
            {
                // Down maps 1 to 4 and maps both 2 and 3 to 5, since the bottom row has only two
                // entries.
                if (cursor == 1) cursor = 4;
                else if (cursor == 2) cursor = 5;
                else if (cursor == 3) cursor = 5;
            }


            for (int i = 0; i < 5; i++)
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
            // For cursor 2 this copies rectSource[1], which starts at y 826, into rectDest.
            spriteBatch.Draw(langage.MenuImages(), rectDest, rectSource[cursor - 1], Color.White);
            for (int i = 0; i < 5; i++)
            {
                titres[i].Draw(spriteBatch);
            }
            chapters[cursor - 1].Draw(spriteBatch, normal, bold);

            spriteBatch.End();
        }
    }
}
