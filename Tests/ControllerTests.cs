/*
 * Drives zone 1's hero by handing made-up pad states straight to MyControllerManager.UpdateJoueur,
 * then advancing the hero with Joueur.Update against its collision manager's level. xUnit builds
 * the class anew for each test, so before every test the constructor resets zone 1 on the shared
 * game and reads the private hero and controller manager from Jeu. Each pad state given is
 * compared with the one the previous call left in Joueur.previousG.
 */
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using persoLib;
using Xunit;

namespace MABS3.Tests
{
    /// <summary>
    /// The hero of zone 1 as Jeu builds it, driven through MyControllerManager.UpdateJoueur.
    /// </summary>
    [Collection("game")]
    public class ControllerTests
    {
        readonly Joueur p;
        readonly MyControllerManager mcm;

        public ControllerTests(GameFixture fixture)
        {
            Jeu jeu = fixture.Game.jeu;
            jeu.resetZone1();
            // Jeu keeps the hero and the controller manager private.
            p = (Joueur)typeof(Jeu).GetField("p", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(jeu);
            mcm = (MyControllerManager)typeof(Jeu).GetField("mcm", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(jeu);
        }

        [Fact]
        public void StickMovesTheHero()
        {
            float x = p.position.X;
            // X of 1 passes the 0.5 threshold, so the hero turns right and starts the walk; the
            // step itself happens in Joueur.Update.
            mcm.UpdateJoueur(p, Pad.Stick(1f, 0f));
            p.Update(p.myColm.level);
            Assert.Equal(Perso.Position.marche, p.currentPosition);
            Assert.True(p.position.X > x);
        }

        [Fact]
        public void PunchPressQueuesAMoveThatUpdateStarts()
        {
            // A fresh X only queues a punch into the combo; the position changes when Update plays
            // it.
            mcm.UpdateJoueur(p, Pad.Press(Buttons.X));
            Assert.True(p.combos.hasNext());
            p.Update(p.myColm.level);
            Assert.Equal(Perso.Position.jab, p.currentPosition);
        }

        [Fact]
        public void HeldBlockStartsAndReleaseEndsIt()
        {
            mcm.UpdateJoueur(p, Pad.Press(Buttons.RightShoulder));
            mcm.UpdateJoueur(p, Pad.Press(Buttons.RightShoulder));
            Assert.Equal(Perso.Position.parade, p.currentPosition);
            // The first idle state after the held trigger is a release, which calls
            // parametresFinParade; Update is then given ten frames to reach guard.
            mcm.UpdateJoueur(p, Pad.Idle);
            for (int i = 0; i < 10; i++)
                p.Update(p.myColm.level);
            Assert.Equal(Perso.Position.enGarde, p.currentPosition);
        }

        [Fact]
        public void GrabFollowUpNeedsAHold()
        {
            mcm.UpdateJoueur(p, Pad.Press(Buttons.Y));
            // This A, sent before the hold is set, is checked to leave the grab position as it is.
            mcm.UpdateJoueur(p, Pad.Press(Buttons.A));
            Assert.Equal(Perso.Position.attrapeur, p.currentPosition);
            // What MyCollisionManager sets once an enemy is in reach.
            p.attrapeur = true;
            // An idle frame between, so the next A is a fresh press against previousG.
            mcm.UpdateJoueur(p, Pad.Idle);
            mcm.UpdateJoueur(p, Pad.Press(Buttons.A));
            Assert.Equal(Perso.Position.genou, p.currentPosition);
        }
    }
}
