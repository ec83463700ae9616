using persoLib;
using Xunit;

namespace MABS3.Tests
{
    [Collection("game")]
    public class SoundTests
    {
        readonly Game1 game;

        public SoundTests(GameFixture fixture)
        {
            game = fixture.Game;
        }

        [Fact]
        public void ZoneTrackPlaysPausesResumesAndPlaysAgainAfterAStop()
        {
            MySoundManager msm = new MySoundManager();
            msm.LoadContent(game.Content, game.soundBank, game.waveBank);

            msm.playMZ2_1();
            Assert.True(msm.mZ2_1.IsPlaying);
            msm.pauseMZ2_1();
            Assert.True(msm.mZ2_1.IsPaused);
            msm.resumeMZ2_1();
            Assert.False(msm.mZ2_1.IsPaused);
            Assert.True(msm.mZ2_1.IsPlaying);

            // Effects must not interrupt the zone track.
            msm.playHitting();
            msm.playTouche();
            Assert.True(msm.mZ2_1.IsPlaying);

            msm.stopMZ2_1();
            Assert.False(msm.mZ2_1.IsPlaying);
            // An XACT cue plays only once, so this passes only if playMZ2_1 fetches a fresh cue
            // into mZ2_1 after a stop.
            msm.playMZ2_1();
            Assert.True(msm.mZ2_1.IsPlaying);
            msm.stopMZ2_1();
        }
    }
}
