/*
 * Runs a three-item sound menu, music volume, effect volume and validate, driven by the left stick
 * and the A, B and Back buttons. Update moves a cursor between 1 and 3, stores the chosen item or
 * a cancel code in choix for the caller to read through getChoix, and then sets which font and
 * position each item uses. Draw only renders that layout, so Update must run at least once after
 * LoadContent before Draw, because the item fonts are assigned nowhere else.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;

namespace persoLib
{
    class SoundOption
    {
        int cursor, choix;
        SpriteFont normal, bold, option1, option2, option3;
        SpriteBatch spriteBatch;
        Texture2D lettreA, lettreB;
        Vector2 positionLettreA, positionOption1, positionOption2, positionOption3;
        Langage langage;
        public SoundOption(Langage l)
        {
            init();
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

        public void init()
        {
            cursor = 1;
            initChoix();
        }

        /// <summary>
        /// Clears only the choice, leaving the cursor where it was so the menu reopens on the same
        /// item.
        /// </summary>
        public void initChoix()
        {
            choix = 0;
        }


        public void Update(GamePadState keys, GamePadState previousGS)
        {
            if (keys.Buttons.A == ButtonState.Pressed && previousGS.Buttons.A == ButtonState.Released)
            {
                // The choice takes the cursor as it stands before this frame's stick movement is
                // applied below.
                this.choix = this.cursor;
            }
            // && binds tighter than ||, so either a fresh B or a fresh Back press gives 99, and
            // being checked after A it overrides a same-frame A choice.
            if (keys.Buttons.B == ButtonState.Pressed && previousGS.Buttons.B == ButtonState.Released ||
                keys.Buttons.Back == ButtonState.Pressed && previousGS.Buttons.Back == ButtonState.Released)
            {
                this.choix = 99;
            }
            // A move counts only when the stick crosses 0.5 this frame; pushing up lowers the
            // cursor toward item 1 and stops there.
            if (keys.ThumbSticks.Left.Y > 0.5f && previousGS.ThumbSticks.Left.Y < 0.5f)
            {
                if (this.cursor > 1)
                    this.cursor--;
            }
            // Pushing down past -0.5 moves toward item 3, the last one.
            if ((keys.ThumbSticks.Left.Y < -0.5f && previousGS.ThumbSticks.Left.Y > -0.5f))
            {
                if (this.cursor < 3)
                    this.cursor++;
            }
            // The highlighted item gets the bold font and is raised 2 pixels, and the A icon sits
            // at x 256, 5 pixels below that item; e.g. cursor 2 puts option 2 at y 428 and the
            // icon at 433.
            switch (this.cursor)
            {
                case 1:
                    this.option1 = this.bold;
                    this.positionOption1.X = 300;
                    this.positionOption1.Y = 398;

                    this.positionOption2.X = 300;
                    this.positionOption2.Y = 430;
                    
                    this.positionOption3.X = 300;
                    this.positionOption3.Y = 460;
                    this.option2 = this.normal;
                    this.option3 = this.normal;
                    this.positionLettreA.X = 256;
                    this.positionLettreA.Y = 403;
                    break;
                case 2:
                    this.option1 = this.normal;
                    this.option2 = this.bold;
                    this.option3 = this.normal;
                    this.positionOption1.X = 300;
                    this.positionOption1.Y = 400;

                    this.positionOption2.X = 300;
                    this.positionOption2.Y = 428;

                    this.positionOption3.X = 300;
                    this.positionOption3.Y = 460;
                    this.positionLettreA.X = 256;
                    this.positionLettreA.Y = 433;
                    break;
                case 3:
                    this.option1 = this.normal;
                    this.option2 = this.normal;
                    this.option3 = this.bold;
                    this.positionOption1.X = 300;
                    this.positionOption1.Y = 400;

                    this.positionOption2.X = 300;
                    this.positionOption2.Y = 430;

                    this.positionOption3.X = 300;
                    this.positionOption3.Y = 458;
                    this.positionLettreA.X = 256;
                    this.positionLettreA.Y = 463;
                    break;
                // Not reached while the cursor stays within 1 to 3, as init and the clamps above
                // keep it.
                default:

                    break;
            }
        }

        public void Draw()
        {
            spriteBatch.Begin();
            spriteBatch.DrawString(option1, "Volume Musique", positionOption1, Color.White);
            spriteBatch.DrawString(option2, "Volume Effet sonore", positionOption2, Color.White);
            spriteBatch.DrawString(option3, "Valider", positionOption3, Color.White);
            spriteBatch.Draw(lettreA, positionLettreA, Color.WhiteSmoke);


            spriteBatch.End();
        }

    }
}
