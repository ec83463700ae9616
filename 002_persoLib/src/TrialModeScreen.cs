/*
 * Shows the end-of-trial screen with two image buttons side by side and turns gamepad input into a
 * choice code that the caller reads through getChoix. LoadContent must run before Update and Draw,
 * because it creates the two title images they use. Update receives each frame whether the account
 * can purchase, which gates the buy choices and a red warning in Draw. Codes are 0 for none, 1
 * from the left button, B or Back, 2 from A on the right button, and 777 from X.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace persoLib
{
    public class TrialModeScreen
    {
        int cursor;
        int choix;
        SpriteFont normal, bold;
        SpriteBatch spriteBatch;
        Vector2 positionLettreA, positionLettreB;
        Langage langage;
        /// <summary>
        /// Holds three slots, but only indexes 0 and 1 are filled by LoadContent.
        /// </summary>
        MenuTitreImg[] titres;

        bool isBuy;
        
        public TrialModeScreen(Langage l)
        {
            init();
            this.positionLettreB = new Vector2(128, 603);
            this.langage = l;
            this.titres = new MenuTitreImg[3];
        }
        
        public void LoadContent(SpriteFont normal, SpriteFont bold, Texture2D menuImages, SpriteBatch spriteBatch)
        {
            this.normal = normal;
            this.bold = bold;

            this.spriteBatch = spriteBatch;

            // Adding the origin offsets the centred draw so the image's top-left lands at (233,
            // 450); with a 391-wide source, origin.X is 195 and position.X is 428.
            this.titres[0] = new MenuTitreImg(menuImages, new Rectangle(974, 16, 391, 57), 1);
            this.titres[0].position.X = 233 + this.titres[0].origin.X;
            this.titres[0].position.Y = 450 + this.titres[0].origin.Y;

            this.titres[1] = new MenuTitreImg(menuImages, new Rectangle(484, 12, 350, 57), 1);
            this.titres[1].position.X = 658 + this.titres[1].origin.X;
            this.titres[1].position.Y = 450 + this.titres[1].origin.Y;
        }
        
        public int getChoix()
        {
            return choix;
        }
        
        public void init()
        {
            // The cursor starts on 2, the right-hand button.
            cursor = 2;
            choix = 0;
        }
        
        public void Update(GamePadState keys, GamePadState previousGS, bool b)
        {
            this.isBuy = b;
            if (keys.Buttons.A == ButtonState.Pressed && previousGS.Buttons.A == ButtonState.Released)
            {
                this.choix = this.cursor;
                // Choosing button 2 on an account that cannot purchase falls back to 0, so nothing
                // happens.
                if (this.choix == 2)
                    if (!this.isBuy)
                        this.choix = 0;
            }
            // B and Back are checked after A, so they override a same-frame A choice with 1.
            if (keys.Buttons.Back == ButtonState.Pressed && previousGS.Buttons.Back == ButtonState.Released)
            {
                this.choix = 1;
            }
            if (keys.Buttons.B == ButtonState.Pressed && previousGS.Buttons.B == ButtonState.Released)
            {
                this.choix = 1;
            }
            // X gives 777 only on a fresh press while the game runs in Trial Mode and the account
            // can purchase.
            if (keys.Buttons.X == ButtonState.Pressed)
                if (previousGS.Buttons.X == ButtonState.Released)
                    if (Microsoft.Xna.Framework.GamerServices.Guide.IsTrialMode)
                        if (this.isBuy)
                            this.choix = 777;

            // Left, by the stick crossing -0.5 or a fresh D-pad press, moves from 2 to 1; right
            // moves back; the cursor never leaves 1 or 2.
            if ((keys.ThumbSticks.Left.X < -0.5f && previousGS.ThumbSticks.Left.X > -0.5f) || (keys.DPad.Left == ButtonState.Pressed && previousGS.DPad.Left == ButtonState.Released))
                {
                    if (this.cursor == 2)
                        this.cursor = 1;
                   
                }
                if ((keys.ThumbSticks.Left.X > 0.5f && previousGS.ThumbSticks.Left.X < 0.5f) || (keys.DPad.Right == ButtonState.Pressed && previousGS.DPad.Right == ButtonState.Released))
                {
                    if ( this.cursor == 1)
                        this.cursor = 2;
                 
                }
                // The bound Length - 1 limits the loop to the two filled slots; the title at
                // cursor - 1 pulses and the other resets to scale 1, e.g. cursor 2 pulses
                // titres[1].
                for (int i = 0; i < this.titres.Length - 1; i++)
                {
                    if (i == this.cursor - 1)
                        this.titres[i].Update(true);
                    else
                        this.titres[i].Update(false);
                }
        }
        
        public void Draw()
        {
            spriteBatch.Begin();

            // Background and decorations come from the texture langage.MenuImages returns, each
            // copied from a source rectangle; the 10-pixel strip at y 428 lies just above the
            // buttons at 450.
            spriteBatch.Draw(this.langage.MenuImages(), new Rectangle(0, 0, 1280, 720), new Rectangle(608, 1190, 1280, 720), Color.White);

            spriteBatch.Draw(this.langage.MenuImages(), new Rectangle(0, 428, 1280, 10), new Rectangle(0, 0, 1280, 10), Color.White);
            spriteBatch.Draw(this.langage.MenuImages(), new Rectangle(700, 80, 533, 300), new Rectangle(20, 1441, 533, 300), Color.White);
            this.titres[0].Draw(this.spriteBatch);
            this.titres[1].Draw(this.spriteBatch);

            if (!isBuy)
                spriteBatch.DrawString(bold, "Your account can't purchase this game!", new Vector2(408, 390), Color.Red);

            // Subtracting the measured width from 640 and halving centres each line in the left
            // 640-pixel half; the last line uses 1280 to centre across the full screen.
            spriteBatch.DrawString(bold, "You've finished the prologue.", new Vector2((640 - this.bold.MeasureString("You've finished the prologue.").X) / 2, 100), Color.White);
            spriteBatch.DrawString(bold, "Unfortunately, this is the only level", new Vector2((640 - this.bold.MeasureString("Unfortunately, this is the only level").X) / 2, 130), Color.White);
            spriteBatch.DrawString(bold, "you are allowed to play in Trial Mode.", new Vector2((640 - this.bold.MeasureString("you are allowed to play in Trial Mode.").X) / 2, 160), Color.White);
            spriteBatch.DrawString(bold, "Buy the Full Game if you wish to continue.", new Vector2((640 - this.bold.MeasureString("Buy the Full Game if you wish to continue.").X) / 2, 190), Color.White);
            spriteBatch.DrawString(bold, "It's only 80 MS Points!", new Vector2((640 - this.bold.MeasureString("It's only 80 MS Points!").X) / 2, 250), new Color(236, 230, 70));
            spriteBatch.DrawString(bold, "From now on, you'll play as John Adams,", new Vector2((640 - this.bold.MeasureString("From now on, you'll play as John Adams,").X) / 2, 310), Color.White);
            spriteBatch.DrawString(bold, "a Special Agent sent to fight crime in the city.", new Vector2((640 - this.bold.MeasureString("a Special Agent sent to fight crime in the city.").X) / 2, 340), Color.White);
            spriteBatch.DrawString(bold, "Visit us at http://blog.studio.example", new Vector2((1280 - this.bold.MeasureString("Visit us at http://blog.studio.example").X) / 2, 650), Color.White);

            spriteBatch.End();
        }

    }

}
