/*
 * Drives the main menu through Game1.Step as a player would, two frames per button, and checks
 * what it draws by rendering into an off-screen target and comparing pixels with the menu textures
 * or searching bands of rows for a colour. The level menu is also built alone to map its grid from
 * presses to choices. All tests share the one Game1 and its trial setting, so each begins from a
 * reset menu and the test that switches trial mode off restores it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using persoLib;
using Xunit;
using State = persoLib.MainMenu.MainMenuState;

namespace MABS3.Tests
{
    /// <summary>
    /// The main menu and its screens as Game1 runs them (trial mode unless a test switches it off),
    /// then the level menu's grid. TrialTests uses the helpers here.
    /// </summary>
    [Collection("game")]
    public class MenuTests
    {
        readonly Game1 game;

        public MenuTests(GameFixture fixture)
        {
            game = fixture.Game;
            // Runs before every test, since xUnit builds the class anew for each.
            Menu();
        }

        void Menu()
        {
            game.mainMenu.init();
            game.inMenu = true;
            // One idle frame so Game1's previous pad is idle and the first press is fresh.
            game.Step(Pad.Idle);
        }

        void Press(params Buttons[] buttons) => Press(game, buttons);

        // A fresh press, then the frame on which the menu (or the stage) applies the choice it left.
        internal static void Press(Game1 game, params Buttons[] buttons)
        {
            foreach (Buttons b in buttons)
            {
                game.Step(Pad.Press(b));
                // After this idle Step, the next button in the list is again a fresh press.
                game.Step(Pad.Idle);
            }
        }

        /// <summary>
        /// Draws into a 1280 by 720 target, the back buffer size Game1 asks for, and returns its
        /// pixels row by row, so screen point (x, y) is px[y * 1280 + x].
        /// </summary>
        internal static Color[] Render(Game1 game, Action draw)
        {
            GraphicsDevice gd = game.GraphicsDevice;
            using RenderTarget2D rt = new RenderTarget2D(gd, 1280, 720);
            gd.SetRenderTarget(rt);
            draw();
            gd.SetRenderTarget(null);
            Color[] px = new Color[1280 * 720];
            rt.GetData(px);
            return px;
        }

        internal static bool Any(Color[] px, Color c, int y0, int y1)
        {
            // Searches rows y0 up to but not including y1 for an exact colour: Any(px, c, 385,
            // 425) looks through indices 492800 to 543999.
            return Array.IndexOf(px, c, y0 * 1280, (y1 - y0) * 1280) >= 0;
        }

        static Color Tex(Texture2D t, int x, int y)
        {
            Color[] c = new Color[1];
            // Reads one texel from mip level 0 of the texture.
            t.GetData(0, new Rectangle(x, y, 1, 1), c, 0, 1);
            return c[0];
        }

        Texture2D MenuImages => game.langage.MenuImages();

        [Fact]
        public void MainMenuShowsLogoEntriesExplanationAndTrialLine()
        {
            Color[] px = Render(game, game.mainMenu.Draw);
            Assert.Equal(Tex(MenuImages, 18 + 467, 240 + 95), px[220 * 1280 + 640]);
            Assert.Equal(Tex(MenuImages, 118 + 126, 11 + 28), px[478 * 1280 + 471]);
            Assert.True(Any(px, new Color(236, 230, 70), 385, 425));
            Assert.True(Any(px, Color.Red, 615, 645));
        }

        [Fact]
        public void MainMenuAStartsZoneOneRightMovesAndBackAsksToQuit()
        {
            // Where a stage leaves jeu when it hands back to the menu.
            game.jeu.jeuState = Jeu.JeuState.backMM;
            Press(Buttons.A);
            Assert.False(game.inMenu);
            Assert.Equal(Jeu.JeuState.zone1, game.jeu.jeuState);
            Assert.Equal(Jeu.NiveauState.introduction, game.jeu.niveauState);

            Menu();
            // Two Rights reach the entry that opens the controller menu.
            Press(Buttons.DPadRight, Buttons.DPadRight, Buttons.A);
            Assert.Equal(State.controllermenu, game.mainMenu.getState());

            Menu();
            Press(Buttons.Back);
            Assert.Equal(State.quitscreen, game.mainMenu.getState());
        }

        [Fact]
        public void QuitScreenNoReturnsAndYesExits()
        {
            // Back opens the quit screen and B leaves it.
            Press(Buttons.Back, Buttons.B);
            Assert.Equal(State.mainscreen, game.mainMenu.getState());
            // The cursor opens on "no".
            Press(Buttons.Back, Buttons.A);
            Assert.Equal(State.mainscreen, game.mainMenu.getState());

            // Left twice crosses the trial mode's buy entry to "yes". The frame that applies the
            // choice is run on the menu alone: Game1 would call Exit() on the shared game.
            Press(Buttons.Back, Buttons.DPadLeft, Buttons.DPadLeft);
            game.Step(Pad.Press(Buttons.A));
            game.mainMenu.Update(Pad.Idle, Pad.Press(Buttons.A));
            Assert.Equal(State.exit, game.mainMenu.getState());
            // Puts the shared menu back off the exit state, which any later Game1.Step would turn
            // into Exit().
            game.mainMenu.init();
        }

        [Fact]
        public void ControlSchemeTabsShowTheirPicturesAndBReturns()
        {
            Press(Buttons.DPadRight, Buttons.DPadRight, Buttons.A);
            Assert.Equal(State.controllermenu, game.mainMenu.getState());
            // Each tab is checked by one screen pixel against one texel of its picture.
            Assert.Equal(Tex(game.langage.Controller(), 640, 150), Render(game, game.mainMenu.Draw)[300 * 1280 + 640]);
            Press(Buttons.DPadRight);
            Assert.Equal(Tex(game.langage.BasicMoves(), 640, 100), Render(game, game.mainMenu.Draw)[100 * 1280 + 640]);
            Press(Buttons.DPadRight);
            Assert.Equal(Tex(game.langage.JohnMoves(), 640, 100), Render(game, game.mainMenu.Draw)[100 * 1280 + 640]);
            // Four tabs: a fifth Right stays on the last, three Lefts reach the first, where A
            // leaves like B and Back.
            Press(Buttons.DPadRight, Buttons.DPadLeft, Buttons.DPadLeft, Buttons.DPadLeft, Buttons.A);
            Assert.Equal(State.mainscreen, game.mainMenu.getState());

            // B also leaves the controller menu.
            Press(Buttons.DPadRight, Buttons.DPadRight, Buttons.A, Buttons.B);
            Assert.Equal(State.mainscreen, game.mainMenu.getState());
        }

        [Fact]
        public void LevelSelectIsClosedInTrialModeAndStartsEachZoneInTheFullGame()
        {
            // In trial mode the level entry leaves the menu on its main screen.
            Press(Buttons.DPadRight, Buttons.A);
            Assert.Equal(State.mainscreen, game.mainMenu.getState());
            // Trial mode is off only inside try; finally restores it for the other tests on the
            // shared game.
            Guide.SimulateTrialMode = false;
            try
            {
                Jeu.JeuState[] zones = { Jeu.JeuState.zone1, Jeu.JeuState.zone2, Jeu.JeuState.zone3, Jeu.JeuState.zone4, Jeu.JeuState.zone5 };
                for (int n = 0; n < 5; n++)
                {
                    Menu();
                    Press(Buttons.DPadRight, Buttons.A);
                    Assert.Equal(State.levelmenu, game.mainMenu.getState());
                    // n Rights move the cursor from chapter 1 to chapter n + 1: for n = 2, two
                    // Rights and A start zone3.
                    for (int i = 0; i < n; i++)
                        Press(Buttons.DPadRight);
                    // The chapter's line, in white over its preview.
                    Assert.True(Any(Render(game, game.mainMenu.Draw), Color.White, 70, 100));
                    Press(Buttons.A);
                    Assert.False(game.inMenu);
                    Assert.Equal(zones[n], game.jeu.jeuState);
                }
                Menu();
                // B from the level menu goes back to the main screen.
                Press(Buttons.DPadRight, Buttons.A, Buttons.B);
                Assert.Equal(State.mainscreen, game.mainMenu.getState());
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
        }

        [Fact]
        public void LevelMenuGridHasThreeChaptersAboveTwo()
        {
            // A separate LevelMenu, driven by its own Update rather than by Game1.
            LevelMenu m = new LevelMenu(game.langage);
            m.LoadContent(game.mainMenu.normal, game.Content.Load<SpriteFont>("buttons/bold"), new SpriteBatch(game.GraphicsDevice));
            int Choice(params Buttons[] presses)
            {
                // init resets the cursor on each call, and every press comes with an idle previous
                // state so each counts as fresh.
                m.init();
                foreach (Buttons b in presses)
                    m.Update(Pad.Press(b), Pad.Idle);
                return m.getChoix();
            }
            const Buttons R = Buttons.DPadRight, U = Buttons.DPadUp, D = Buttons.DPadDown, A = Buttons.A;

            // Read from the asserts: Down from 1 reaches 4 and a second Down stays there, Right
            // from 3 goes on to 4, Right stops at 5, Left stops at 1, and B or Back gives 99.
            Assert.Equal(4, Choice(D, D, A));
            Assert.Equal(1, Choice(D, U, A));
            Assert.Equal(5, Choice(R, D, A));
            Assert.Equal(3, Choice(R, R, D, U, A));
            Assert.Equal(4, Choice(R, R, R, A));
            Assert.Equal(5, Choice(R, R, R, R, R, A));
            Assert.Equal(1, Choice(Buttons.DPadLeft, A));
            Assert.Equal(99, Choice(Buttons.B));
            Assert.Equal(99, Choice(Buttons.Back));
        }
    }
}
