/*
 * Plays the game's audio through XACT. LoadContent receives a SoundBank and a WaveBank and fetches
 * one Cue for each music track and for the rain ambience. The public methods then play, pause,
 * resume or stop those stored cues. Each stop method also fetches a new Cue with the same name, so
 * the track can be started again later. Hit sounds are fired as one-shot cues straight from the
 * sound bank, and a Hashtable registers players and enemies with an initial paused sound state.
 */
using System.Collections;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace persoLib
{
    public class MySoundManager
    {
        string soundnameTouche = "touche";
        string soundnameHitting = "hitting";
        SoundEffect soundHitting;
        SoundEffect soundTouche;
        SoundEffectInstance se;
        SoundBank soundBank;
        WaveBank waveBank;

        /// <summary>
        /// Public cue fields hold the current Cue for each track. A stop method swaps in a new
        /// instance, so callers should not keep their own reference across a stop.
        /// </summary>
        public Cue mZ1_1, mZ1Boss;
        public Cue mZ2_1, mZ2_2, mZ2Boss;
        public Cue mZ3_1, mZ3_2, mZ3Boss;
        public Cue mZ4_1, mZ4_2;
        public Cue mZ5;
        public Cue pluieZ1, tonnerreZ1;

        /// <summary>
        /// Keys are the player and enemy objects themselves, and each value starts as
        /// SoundState.Paused. The same object can therefore be registered only once.
        /// </summary>
        Hashtable listePersos;
        private Level level;

        private float diff;
        bool touche;
        bool hitting;

        public MySoundManager()
        {
            listePersos = new Hashtable();
        }

        public void addJoueur(Joueur j)
        {
            // Hashtable.Add throws ArgumentException if j is already a key, so registering the
            // same player twice fails instead of overwriting the entry.
            listePersos.Add(j, SoundState.Paused);
        }

        public void addEnnemi(Ennemi e)
        {
            listePersos.Add(e, SoundState.Paused);
        }
        public void addGroup(Group g)
        {
            // Each enemy goes through addEnnemi. If one is already registered, Add throws partway
            // through the loop, and the enemies before it stay registered.
            foreach (Ennemi e in g.ennemi)
            {
                addEnnemi(e);
            }
        }

        /// <summary>
        /// This must run before any play, pause, resume or stop method, because every cue field is
        /// null until it is assigned here. Each GetCue call returns its own Cue. Fields that share
        /// a cue name (mZ3_1 and mZ3_2 on "act2", mZ4_1 and mZ4_2 on "act3", mZ1Boss and mZ3Boss on
        /// "act2(boss)") can therefore be controlled independently.
        /// </summary>
        public void LoadContent(ContentManager Content, SoundBank sb, WaveBank wb)
        {
            soundBank = sb;
            waveBank = wb;
            pluieZ1 = soundBank.GetCue("pluie");
            mZ3_2 = soundBank.GetCue("act2");
            mZ3_1 = soundBank.GetCue("act2");
            mZ2_1 = soundBank.GetCue("act1_1");
            mZ2_2 = soundBank.GetCue("act1_2");

            mZ1_1 = soundBank.GetCue("prologue");
            mZ1Boss = soundBank.GetCue("act2(boss)");
            mZ2Boss = soundBank.GetCue("act1(boss)");
            mZ3Boss = soundBank.GetCue("act2(boss)");
            mZ4_1 = soundBank.GetCue("act3");
            mZ4_2 = soundBank.GetCue("act3");
            mZ5 = soundBank.GetCue("finalAct");
        }

        #region Sound
        
        public void playHitting()
        {
            // PlayCue fires the cue without returning a handle, so this sound cannot be paused or
            // stopped later, and repeated calls overlap.
            soundBank.PlayCue("coup");
        }
        public void playTouche()
        {
            soundBank.PlayCue("touche");
        }
        #endregion

        #region Z1
            /// <summary>
            /// Rain uses the same play, pause and resume pattern as the music, but stopPluie stops
            /// it with Immediate instead of AsAuthored.
            /// </summary>
            public void playPluie()
            {
                pluieZ1.Play();
            }
            public void pausePluie()
            {
                pluieZ1.Pause();
            }
            public void resumePluie()
            {
                pluieZ1.Resume();
            }

            public void playMZ1_1()
            {
                // Play starts a cue that has not yet been played. After a stop, the stop method
                // has already replaced the cue, so this starts the track from the beginning.
                mZ1_1.Play();
            }
            public void pauseMZ1_1()
            {
                // Pause keeps the playback position so that the matching resume method continues
                // from the same point.
                mZ1_1.Pause();
            }
            public void resumeMZ1_1()
            {
                mZ1_1.Resume();
            }
            public void stopMZ1_1()
            {
                // A stopped XACT Cue cannot be played again. AsAuthored lets the cue's authored
                // release or fade run before it ends.
                mZ1_1.Stop(AudioStopOptions.AsAuthored);
                // The name here must match the one used in LoadContent, so that the fresh cue is
                // the same track for the next playMZ1_1.
                mZ1_1 = soundBank.GetCue("prologue");
            }

            public void playMZ1Boss()
            {
                mZ1Boss.Play();
            }
            public void pauseMZ1Boss()
            {
                mZ1Boss.Pause();
            }
            public void resumeMZ1Boss()
            {
                mZ1Boss.Resume();
            }
            public void stopMZ1Boss()
            {
                mZ1Boss.Stop(AudioStopOptions.AsAuthored);
                // This re-fetches "act2(boss)", the same cue name as mZ3Boss, so the two fields
                // hold separate instances of one track.
                mZ1Boss = soundBank.GetCue("act2(boss)");
            }
        #endregion
        #region Z2
            public void playMZ2_1()
            {
                mZ2_1.Play();
            }
            public void pauseMZ2_1()
            {
                mZ2_1.Pause();
            }
            public void resumeMZ2_1()
            {
                mZ2_1.Resume();
            }
            public void stopMZ2_1()
            {
                mZ2_1.Stop(AudioStopOptions.AsAuthored);
                // Each stop method follows the same stop-then-refetch order. Without the GetCue
                // call, a later play on the stopped cue would fail.
                mZ2_1 = soundBank.GetCue("act1_1");
            }

            public void playMZ2_2()
            {
                mZ2_2.Play();
            }
            public void pauseMZ2_2()
            {
                mZ2_2.Pause();
            }
            public void resumeMZ2_2()
            {
                mZ2_2.Resume();
            }
            public void stopMZ2_2()
            {
                mZ2_2.Stop(AudioStopOptions.AsAuthored);
                mZ2_2 = soundBank.GetCue("act1_2");
            }

            public void playMZ2Boss()
            {
                mZ2Boss.Play();
            }
            public void pauseMZ2Boss()
            {
                mZ2Boss.Pause();
            }
            public void resumeMZ2Boss()
            {
                mZ2Boss.Resume();
            }
            public void stopMZ2Boss()
            {
                mZ2Boss.Stop(AudioStopOptions.AsAuthored);
                mZ2Boss = soundBank.GetCue("act1(boss)");
            }
        #endregion
        #region Z3
            public void playMZ3_1()
            {
                mZ3_1.Play();
            }
            public void pauseMZ3_1()
            {
                mZ3_1.Pause();
            }
            public void resumeMZ3_1()
            {
                mZ3_1.Resume();
            }
            public void stopMZ3_1()
            {
                mZ3_1.Stop(AudioStopOptions.AsAuthored);
                // mZ3_1 and mZ3_2 both use "act2". Stopping one replaces only that field, and the
                // other instance keeps playing.
                mZ3_1 = soundBank.GetCue("act2");
            }

            public void playMZ3_2()
            {
                mZ3_2.Play();
            }
            public void pauseMZ3_2()
            {
                mZ3_2.Pause();
            }
            public void resumeMZ3_2()
            {
                mZ3_2.Resume();
            }
            public void stopMZ3_2()
            {
                mZ3_2.Stop(AudioStopOptions.AsAuthored);
                mZ3_2 = soundBank.GetCue("act2");
            }

            public void playMZ3Boss()
            {
                mZ3Boss.Play();
            }
            public void pauseMZ3Boss()
            {
                mZ3Boss.Pause();
            }
            public void resumeMZ3Boss()
            {
                mZ3Boss.Resume();
            }
            public void stopMZ3Boss()
            {
                mZ3Boss.Stop(AudioStopOptions.AsAuthored);
                mZ3Boss = soundBank.GetCue("act2(boss)");
            }
        #endregion
        #region Z4
            public void playMZ4_1()
            {
                mZ4_1.Play();
            }
            public void pauseMZ4_1()
            {
                mZ4_1.Pause();
            }
            public void resumeMZ4_1()
            {
                mZ4_1.Resume();
            }
            public void stopMZ4_1()
            {
                mZ4_1.Stop(AudioStopOptions.AsAuthored);
                // mZ4_1 and mZ4_2 both re-fetch "act3", so each zone-4 slot gets its own fresh cue
                // after a stop.
                mZ4_1 = soundBank.GetCue("act3");
            }

            public void playMZ4_2()
            {
                mZ4_2.Play();
            }
            public void pauseMZ4_2()
            {
                mZ4_2.Pause();
            }
            public void resumeMZ4_2()
            {
                mZ4_2.Resume();
            }
            public void stopMZ4_2()
            {
                mZ4_2.Stop(AudioStopOptions.AsAuthored);
                mZ4_2 = soundBank.GetCue("act3");
            }
        #endregion
        #region Z5
            public void playMZ5()
            {
                mZ5.Play();
            }
            public void pauseMZ5()
            {
                mZ5.Pause();
            }
            public void resumeMZ5()
            {
                mZ5.Resume();
            }
            public void stopMZ5()
            {
                mZ5.Stop(AudioStopOptions.AsAuthored);
                // After this, mZ5 refers to a new "finalAct" cue that has not started, ready for
                // the next playMZ5.
                mZ5 = soundBank.GetCue("finalAct");
            }
        #endregion

        public void stopPluie()
        {
            // Immediate cuts the rain off at once without an authored release. The cue is then
            // replaced so that playPluie can start it again.
            pluieZ1.Stop(AudioStopOptions.Immediate);
            pluieZ1 = soundBank.GetCue("pluie");
        }
    }
}
