using System.Reflection;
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
    /// What trial mode and a buying account change: the trial screen after the prologue, then the
    /// buy and level-select rules of the main screen and the quit screen.
    /// </summary>
    [Collection("game")]
    public class TrialTests
    {
        readonly Game1 game;

        public TrialTests(GameFixture fixture)
        {
            game = fixture.Game;
        }

        void Press(params Buttons[] buttons) => MenuTests.Press(game, buttons);

        [Fact]
        public void PrologueEndsOnTheTrialScreenThatRefusesBuyingAndReturnsToTheMenu()
        {
            game.jeu.resetZone1();
            game.inMenu = false;
            // One step runs the freshly loaded stage before its state is forced.
            game.Step(Pad.Idle);
            // Where the prologue's end (boss beaten or game over) puts the stage.
            game.jeu.niveauState = Jeu.NiveauState.transition;
            for (int i = 0; i < 100 && game.jeu.jeuState != Jeu.JeuState.trialMode; i++)
                game.Step(Pad.Idle);
            Assert.Equal(Jeu.JeuState.trialMode, game.jeu.jeuState);
            Color[] px = MenuTests.Render(game, () => game.jeu.Draw(null));
            Assert.True(MenuTests.Any(px, Color.White, 100, 120));
            Assert.True(MenuTests.Any(px, Color.Red, 390, 410));

            // The cursor opens on buy, refused without a buying account.
            Press(Buttons.A);
            // Guide never signs in a gamer, so buying is refused and the trial screen stays.
            Assert.Equal(Jeu.JeuState.trialMode, game.jeu.jeuState);
            Press(Buttons.DPadLeft, Buttons.A);
            Assert.True(game.inMenu);
            Assert.Equal(State.mainscreen, game.mainMenu.getState());
        }

        [Fact]
        public void MainScreenCursorStopsAndCodesFollowTrialModeAndBuying()
        {
            MainScreen s = new MainScreen(game.langage);
            s.LoadContent(game.mainMenu.normal, game.Content.Load<SpriteFont>("buttons/bold"), game.langage.MenuImages(), new SpriteBatch(game.GraphicsDevice));
            int Choice(bool buy, params Buttons[] presses)
            {
                // init resets the cursor, so each sequence starts on the screen's opening entry.
                s.init();
                foreach (Buttons b in presses)
                    s.Update(Pad.Press(b), Pad.Idle, buy);
                return s.getChoix();
            }
            const Buttons R = Buttons.DPadRight, A = Buttons.A;

            // 0 means no choice: a refused entry, or X without a buying account. In trial mode X
            // gives the buy code 777 and five rights reach 5; without trial mode they stop on 4.
            Assert.Equal(5, Choice(true, R, R, R, R, R, A));
            Assert.Equal(0, Choice(false, R, R, R, R, A));
            Assert.Equal(0, Choice(true, R, A));
            Assert.Equal(1, Choice(true, Buttons.DPadLeft, A));
            Assert.Equal(5, Choice(true, Buttons.DPadDown, A));
            Assert.Equal(1, Choice(true, Buttons.DPadDown, Buttons.DPadUp, A));
            Assert.Equal(777, Choice(true, Buttons.X));
            Assert.Equal(0, Choice(false, Buttons.X));
            Assert.EndsWith("(Not available in Trial Mode)", s.explic[1]);
            // Guide is static and shared, so the finally puts trial mode back for later tests.
            Guide.SimulateTrialMode = false;
            try
            {
                Assert.Equal(4, Choice(true, R, R, R, R, R, A));
                Assert.Equal(2, Choice(true, R, A));
                Assert.Equal(1, Choice(true, Buttons.DPadDown, A));
                Assert.Equal(0, Choice(true, Buttons.X));
                Assert.Equal(game.langage.MainScreen_E1(), s.explic[1]);
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
        }

        [Fact]
        public void QuitScreenBuyEntryOnlyInTrialModeAndOnlyForABuyingAccount()
        {
            // QuitScreen is internal to persoLib and the stand-in never signs a buyer in.
            object q = typeof(MainMenu).GetField("quitScreen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.mainMenu);
            MethodInfo update = q.GetType().GetMethod("Update");
            int Choice(bool buy, params Buttons[] presses)
            {
                q.GetType().GetMethod("init").Invoke(q, null);
                foreach (Buttons b in presses)
                    update.Invoke(q, new object[] { Pad.Press(b), Pad.Idle, buy });
                // Same codes as MainScreen: 777 for buy, 0 for no choice.
                return (int)q.GetType().GetMethod("getChoix").Invoke(q, null);
            }
            const Buttons L = Buttons.DPadLeft, A = Buttons.A;

            // In trial mode left lands on an entry giving 2, refused without a buying account;
            // with trial mode off the same press gives 1.
            Assert.Equal(2, Choice(true, L, A));
            Assert.Equal(0, Choice(false, L, A));
            Assert.Equal(2, Choice(true, Buttons.DPadDown, A));
            Assert.Equal(3, Choice(true, Buttons.DPadDown, Buttons.DPadUp, A));
            Assert.Equal(777, Choice(true, Buttons.X));
            Assert.Equal(0, Choice(false, Buttons.X));
            Guide.SimulateTrialMode = false;
            try
            {
                Assert.Equal(1, Choice(true, L, A));
                Assert.Equal(3, Choice(true, L, Buttons.DPadRight, A));
                Assert.Equal(3, Choice(true, Buttons.DPadDown, A));
                Assert.Equal(0, Choice(true, Buttons.X));
            }
            finally
            {
                Guide.SimulateTrialMode = true;
            }
        }
    }
}
