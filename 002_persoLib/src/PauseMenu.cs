/*
 * Drives the pause menu as a state machine over four sub-screens: main, back-to-main-menu,
 * controller and quit. Each Update first refreshes whether the signed-in player may buy content,
 * then lets updateChoix act on the choice the active screen recorded, and only then updates
 * whichever screen is now active. The states backjeu, backmm and exit are outcomes for the caller
 * to read through getState; nothing here leaves them except init. LoadContent must run before
 * Update or Draw, because it loads the fonts and hands the shared texture and sprite batch to
 * every sub-screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;

namespace persoLib
{
    public class PauseMenu
    {
        public SpriteFont normal;
        private SpriteFont bold;

        private Game game;

        private SpriteBatch spriteBatch;
        private Texture2D texture;
        /// <summary>
        /// Defaults to PlayerIndex.One, the enum's zero value, until setJoueur is called; it
        /// selects both the gamer profile and the player the marketplace opens for.
        /// </summary>
        private PlayerIndex joueur;

        private Rectangle rectDest;
        private Rectangle rectSource;

        private Langage langage;

        private BackMainMenu backMainMenu;
        private PauseMainScreen mainScreen;
        private QuitScreen quitScreen;
        private ControllerScreen controllerScreen;
        
        private SignedInGamer gamer;
        private Boolean buy;

        #region    Enumeration

        public enum PauseMenuState
        {
            mainscreen,
            bmmscreen,
            soundoption,
            controllerscreen,
            quitscreen,
            backmm,
            backjeu,
            exit
        }

        #endregion
        /// <summary>
        /// Starts at mainscreen and returns there through init.
        /// </summary>
        private PauseMenuState state;

        public PauseMenu(Game game,Langage l)
        {
            this.game = game;
            state = PauseMenuState.mainscreen;
            langage = l;
            mainScreen = new PauseMainScreen(langage);
            quitScreen = new QuitScreen(langage);
            controllerScreen = new ControllerScreen(langage);
            backMainMenu = new BackMainMenu(langage);
            // Cuts the 1280 by 720 background out of the menu sprite sheet at (608, 1190); the
            // destination has the same size, so nothing is stretched.
            rectSource = new Rectangle(608, 1190, 1280, 720);
            rectDest=new Rectangle(0,0,1280, 720);
        }

        public void setJoueur(PlayerIndex pi)
        {
            joueur = pi;
        }

        #region Init

        public PauseMenuState getState()
        {
            return state;
        }

        /// <summary>
        /// Call this before showing the menu again, so that a previous exit, backmm or backjeu
        /// state does not persist.
        /// </summary>
        public void init()
        {
            state = PauseMenuState.mainscreen;
            mainScreen.init();
        }
        #endregion

        public void LoadContent(Texture2D menuImages, SpriteBatch spriteBatch)
        {
            normal = game.Content.Load<SpriteFont>("buttons/normal");
            bold = game.Content.Load<SpriteFont>("buttons/bold");

            backMainMenu.LoadContent(normal,bold,menuImages,spriteBatch);
            mainScreen.LoadContent(normal,bold,menuImages,spriteBatch);
            controllerScreen.LoadContent(normal,bold,menuImages,spriteBatch);
            quitScreen.LoadContent(normal, bold, menuImages, spriteBatch);
            texture = menuImages;
            this.spriteBatch = spriteBatch;
        }

        public void Update(GamePadState keys, GamePadState previousGS)
        {
            //BUY
            gamer=SignedInGamer.SignedInGamers[joueur];
            if (gamer != null)
            {
                if (gamer.IsSignedInToLive == true)
                {
                    if (gamer.Privileges.AllowPurchaseContent == true)
                    {
                        buy = true;
                    }
                    else
                    {
                        buy = false;
                    }
                }
                else
                {
                    buy = false;
                }
            }
            else
            {
                buy = false;
            }

            // Choices are applied before the sub-screen update, so a choice recorded on one frame
            // takes effect at the start of the next Update.
            updateChoix();
            // The terminal states have no case here, so no screen reacts to input once one of them
            // is reached.
            switch (state)
            {
                case PauseMenuState.mainscreen:
                    mainScreen.Update(keys, previousGS, buy);
                    break;
                case PauseMenuState.controllerscreen:
                    controllerScreen.Update(keys, previousGS);
                    break;
                case PauseMenuState.bmmscreen:
                    backMainMenu.Update(keys, previousGS, buy);
                    break;
                case PauseMenuState.quitscreen:
                    quitScreen.Update(keys, previousGS, buy);
                    break;
            }
        }

        public void updateChoix()
        {
            int choix;
            switch (state)
            {
                case PauseMenuState.controllerscreen:
                    choix = controllerScreen.getChoix();
                    switch (choix)
                    {
                        // Choice 1 on the controller screen returns to the main screen and
                        // re-initializes it.
                        case 1:
                            state = PauseMenuState.mainscreen;
                            mainScreen.init();
                            break;
                    }
                    break;
                // Main screen choices: 1 resumes play, 2 to 4 initialize and open a sub-screen,
                // and 5 or 777 open the marketplace for this player, then re-initialize the main
                // screen in place.
                case PauseMenuState.mainscreen:
                    choix = mainScreen.getChoix();
                    switch (choix)
                    {
                        case 1:
                            state = PauseMenuState.backjeu;
                            break;
                        case 2:
                            state = PauseMenuState.bmmscreen;
                            backMainMenu.init();
                            break;
                        case 3:
                            state = PauseMenuState.controllerscreen;
                            controllerScreen.init();
                            break;
                        case 4:
                            state = PauseMenuState.quitscreen;
                            quitScreen.init();
                            break;
                        case 5:
                        case 777:
                            try
                            {
                                Guide.ShowMarketplace(joueur);
                            }
                            catch (Microsoft.Xna.Framework.GamerServices.GamerPrivilegeException) { }
                            mainScreen.init();
                            break;
                    }
                    break;
                // On the quit screen, 1 exits, 2 or 777 open the marketplace and then return to
                // the main screen, and 3 returns without quitting; both returns call only
                // initChoix on the main screen.
                case PauseMenuState.quitscreen:
                    choix = quitScreen.getChoix();
                    switch (choix)
                    {
                        case 3:
                            state = PauseMenuState.mainscreen;
                            mainScreen.initChoix();
                            break;
                        case 1:
                            state = PauseMenuState.exit;
                            break;
                        case 2:
                        case 777:
                            try
                            {
                                Guide.ShowMarketplace(joueur);
                            }
                            catch (Microsoft.Xna.Framework.GamerServices.GamerPrivilegeException) { }
                            state = PauseMenuState.mainscreen;
                            mainScreen.initChoix();
                            break;
                    }
                    break;
                // The back-to-main-menu screen mirrors the quit screen, with choice 1 leading to
                // backmm instead of exit.
                case PauseMenuState.bmmscreen:
                    choix = backMainMenu.getChoix();
                    switch (choix)
                    {
                        case 3:
                            state = PauseMenuState.mainscreen;
                            mainScreen.initChoix();
                            break;
                        case 1:
                            state = PauseMenuState.backmm;
                            break;
                        case 2:
                        case 777:
                            Guide.ShowMarketplace(joueur);
                            state = PauseMenuState.mainscreen;
                            mainScreen.initChoix();
                            break;
                    }
                    break;
            }
        }

        public void Draw()
        {
            // The full-screen background and a 10-pixel strip from the language sprite sheet at y
            // 428 are drawn in a batch that is closed before the active screen draws itself.
            game.GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin();
            spriteBatch.Draw(texture, rectDest, rectSource, Color.White);
            spriteBatch.Draw(langage.MenuImages(), new Rectangle(0,428,1280,10), new Rectangle(0, 0, 1280, 10), Color.White);
            spriteBatch.End();
            switch (state)
            {
                case PauseMenuState.mainscreen:
                    mainScreen.Draw();
                    break;
                case PauseMenuState.bmmscreen:
                    backMainMenu.Draw();
                    break;
                case PauseMenuState.controllerscreen:
                    controllerScreen.Draw();
                    break;
                case PauseMenuState.quitscreen:
                    quitScreen.Draw();
                    break;
            }
        }
    }
}
