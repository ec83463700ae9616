/*
 * Checks the chapter screen's three ways to end on a standalone IntroductionLevel, then checks
 * through Game1.Step that a fresh A on zone 1's introduction moves the stage on. Both tests use
 * the one Game1 shared by the test collection.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using persoLib;
using Xunit;

namespace MABS3.Tests
{
    /// <summary>
    /// The chapter screen ends on a fresh A or Start, or after its count of updates, and its end
    /// starts the fade into the fight.
    /// </summary>
    [Collection("game")]
    public class IntroductionLevelTests
    {
        // IntroductionLevel's count: 300 updates, 5 seconds at 60 updates a second.
        private const int Duree = 300;

        private readonly GameFixture fixture;

        public IntroductionLevelTests(GameFixture fixture)
        {
            this.fixture = fixture;
        }

        [Fact]
        public void EndsOnFreshAOrStartOrAfterItsCount()
        {
            Game1 game = fixture.Game;
            SpriteFont introText = game.Content.Load<SpriteFont>("Font/introText");
            SpriteFont b = game.Content.Load<SpriteFont>("buttons/bold");
            // Fills the static chapter titles that initZone1 reads; without it initChapitre would
            // read them from a null Langue.
            IntroductionLevel.LoadContent(game.Content);
            IntroductionLevel intro = new IntroductionLevel(game, 20, Color.White, b);

            intro.initZone1(game, Color.Black, introText);
            // 299 updates leave the timer one short of 300.
            for (int i = 0; i < Duree - 1; i++)
            {
                intro.Update(Pad.Idle, Pad.Idle);
            }
            Assert.False(intro.End());
            // A held since the previous update is not a fresh press.
            intro.initZone1(game, Color.Black, introText);
            intro.Update(Pad.Press(Buttons.A), Pad.Press(Buttons.A));
            Assert.False(intro.End());
            intro.Update(Pad.Press(Buttons.A), Pad.Idle);
            Assert.True(intro.End());

            intro.initZone1(game, Color.Black, introText);
            Assert.False(intro.End());
            intro.Update(Pad.Press(Buttons.Start), Pad.Idle);
            Assert.True(intro.End());

            intro.initZone1(game, Color.Black, introText);
            // End is checked before each update: after i updates the timer is i, and only the
            // 300th update takes it to 300.
            for (int i = 0; i < Duree; i++)
            {
                Assert.False(intro.End());
                intro.Update(Pad.Idle, Pad.Idle);
            }
            Assert.True(intro.End());
        }

        [Fact]
        public void FreshAEndsTheIntroductionIntoTransitionFight()
        {
            Game1 game = fixture.Game;
            game.jeu.resetZone1();
            // Outside the menu, Step hands the pad to jeu.Update.
            game.inMenu = false;
            Assert.Equal(Jeu.NiveauState.introduction, game.jeu.niveauState);

            // The idle step also leaves Game1's previous pad idle, so the next A counts as fresh.
            game.Step(Pad.Idle);
            Assert.Equal(Jeu.NiveauState.introduction, game.jeu.niveauState);
            game.Step(Pad.Press(Buttons.A));
            Assert.Equal(Jeu.NiveauState.transitionFight, game.jeu.niveauState);
        }
    }
}
