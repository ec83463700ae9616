using System;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using persoLib;
using Xunit;

namespace MABS3.Tests;

/// <summary>
/// The stages as Game1 runs them: a stage is loaded as the menu does (jeu.resetZoneN, inMenu
/// false) and played with game.Step. Jeu keeps the hero, level and sounds private.
/// </summary>
[Collection("game")]
public class StageTests
{
    readonly Game1 game;
    readonly Jeu jeu;

    public StageTests(GameFixture fixture)
    {
        game = fixture.Game;
        jeu = game.jeu;
        // A stage left running by an earlier test keeps its tracks playing.
        foreach (MethodInfo stop in typeof(MySoundManager).GetMethods())
            if (stop.Name.StartsWith("stop"))
                stop.Invoke(Msm, null);
    }

    T Field<T>(string name) => (T)typeof(Jeu).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(jeu);

    Joueur Hero => Field<Joueur>("p");
    Level Bg => Field<Level>("bg");
    MySoundManager Msm => Field<MySoundManager>("msm");
    Ennemi FirstFoe => Bg.parties[0].etapes[0].vague[0].ennemis[1];

    void Press(params Buttons[] buttons)
    {
        foreach (Buttons b in buttons)
        {
            game.Step(Pad.Press(b));
            // The idle step releases the button, so repeated presses of one button count as
            // separate presses, not one held.
            game.Step(Pad.Idle);
        }
    }

    void Steps(int n)
    {
        for (int i = 0; i < n; i++)
            game.Step(Pad.Idle);
    }

    void StepUntil(Func<bool> done, int max = 1000)
    {
        for (int i = 0; i < max && !done(); i++)
            game.Step(Pad.Idle);
        Assert.True(done());
    }

    /// <summary>Loads a stage, skips its chapter screen and waits out the fade.</summary>
    void Fight(Action reset)
    {
        reset();
        game.inMenu = false;
        Press(Buttons.A);
        StepUntil(() => jeu.niveauState == Jeu.NiveauState.fight);
    }

    static void Kill(Perso e) => e.energyBar.setDamages(e.energyBar.energie);

    /// <summary>The hero walks on to each stage of the part and beats its waves.</summary>
    void BeatWaves(Func<bool> done)
    {
        for (int i = 0; i < 2000 && !done(); i++)
        {
            Etape etape = Bg.getEtape();
            // Putting the hero 100 px past xDebut starts the stage; once started, the current wave
            // is killed on every step, so waves go by until done holds or 2000 steps pass.
            if (!etape.start)
                Hero.position.X = etape.xDebut + 100;
            else
                foreach (Ennemi e in etape.vague[etape.currentVague].ennemis)
                    Kill(e);
            game.Step(Pad.Idle);
        }
        Assert.True(done());
    }

    [Fact]
    public void PrologueFadesIntoTheRainThenStoryLinesAndTheBossCome()
    {
        jeu.resetZone1();
        game.inMenu = false;
        Press(Buttons.A);
        Assert.Equal(Jeu.NiveauState.transitionFight, jeu.niveauState);
        // Before the fight only the rain plays; the zone track starts with the fight.
        Assert.True(Msm.pluieZ1.IsPlaying && !Msm.mZ1_1.IsPlaying);
        StepUntil(() => jeu.niveauState == Jeu.NiveauState.fight, 110);
        Assert.True(Msm.mZ1_1.IsPlaying);

        // In the prologue the boss brings mZ3Boss, the same cue as zone three's boss, and it
        // replaces mZ1_1.
        BeatWaves(() => Msm.mZ3Boss.IsPlaying);
        Assert.False(Msm.mZ1_1.IsPlaying);
        Assert.True(Field<bool>("afficheZ1T1") && Field<bool>("afficheZ1T2"));
    }

    [Fact]
    public void TheWaveStartsAsTheHeroMovesOnAndItsEnemiesCome()
    {
        Fight(jeu.resetZone1);
        Ennemi e = FirstFoe;
        game.Step(Pad.Idle);
        Assert.False(e.actif);
        Hero.position.X = 600;
        game.Step(Pad.Idle);
        Assert.True(Bg.parties[0].etapes[0].start && e.actif);
        float gap = Math.Abs(e.position.X - Hero.position.X);
        Steps(200);
        // In 200 steps the enemy closes more than 300 px of the gap on its own.
        Assert.True(Math.Abs(e.position.X - Hero.position.X) < gap - 300);
        // A beaten enemy falls and is gone once its blinking ends.
        Kill(e);
        StepUntil(() => !e.actif, 300);
    }

    [Fact]
    public void HitsCostEnergyThenLivesAndAPrologueGameOverOpensTheTrialScreen()
    {
        Fight(jeu.resetZone1);
        Joueur hero = Hero;
        hero.position.X = 600;
        Ennemi e = FirstFoe;
        StepUntil(() => e.currentPosition == Perso.Position.enGarde && Math.Abs(e.position.X - hero.position.X) < 100);
        // The hero steps in to punching distance and waits for the enemy's blow.
        hero.position.X = e.position.X - 80;
        hero.position.Y = e.position.Y;
        StepUntil(() => hero.energyBar.energie < 20);
        // nbVie starts at 3 here: kills leave 2, 1 and 0 lives with the hero still alive; the
        // fourth kill ends it.
        for (int lives = 2; lives >= 0; lives--)
        {
            Kill(hero);
            Assert.Equal(lives, hero.energyBar.nbVie);
            Assert.True(hero.isAlive());
        }
        Kill(hero);

        // With Guide in trial mode, a prologue game over leads to the trial screen.
        StepUntil(() => jeu.jeuState == Jeu.JeuState.trialMode, 500);
        Assert.False(Msm.pluieZ1.IsPlaying);
    }

    [Fact]
    public void StartFreezesTheStageAndItsMusicUntilPressedAgain()
    {
        Fight(jeu.resetZone1);
        Hero.position.X = 600;
        game.Step(Pad.Idle);
        Ennemi e = FirstFoe;
        Press(Buttons.Start);
        float x = e.position.X;
        Steps(30);
        Assert.Equal(x, e.position.X);
        Assert.True(Msm.mZ1_1.IsPaused && Msm.pluieZ1.IsPaused);

        Press(Buttons.Start);
        // The steps of the second press already move the enemy again.
        Assert.NotEqual(x, e.position.X);
        Assert.True(Msm.mZ1_1.IsPlaying && !Msm.mZ1_1.IsPaused);
    }

    [Fact]
    public void PauseMenuLeadsBackToTheGameItsScreensOrTheMenuOnceConfirmed()
    {
        Fight(jeu.resetZone1);
        PauseMenu menu = Field<PauseMenu>("pauseMenu");
        Press(Buttons.Back);
        Assert.True(Field<bool>("paused") && Msm.mZ1_1.IsPaused);
        Press(Buttons.A);
        game.Step(Pad.Idle);
        Assert.False(Field<bool>("paused"));

        Press(Buttons.Back, Buttons.DPadRight, Buttons.DPadRight, Buttons.A);
        Assert.Equal(PauseMenu.PauseMenuState.controllerscreen, menu.getState());
        Press(Buttons.B, Buttons.DPadRight, Buttons.DPadRight, Buttons.DPadRight, Buttons.A);
        Assert.Equal(PauseMenu.PauseMenuState.quitscreen, menu.getState());
        // "No" to quitting; unlocking is refused without a buying account.
        Press(Buttons.B, Buttons.DPadDown, Buttons.A);
        Assert.Equal(PauseMenu.PauseMenuState.mainscreen, menu.getState());
        Press(Buttons.DPadUp, Buttons.DPadRight, Buttons.A);
        Assert.Equal(PauseMenu.PauseMenuState.bmmscreen, menu.getState());
        // The confirmation opens on "no".
        Press(Buttons.A);
        Assert.Equal(PauseMenu.PauseMenuState.mainscreen, menu.getState());
        Press(Buttons.DPadRight, Buttons.A, Buttons.DPadLeft, Buttons.DPadLeft, Buttons.A);
        game.Step(Pad.Idle);
        Assert.True(game.inMenu);
        Assert.False(Msm.mZ1_1.IsPlaying);
    }

    [Fact]
    public void EachZoneEndLoadsTheNextWithItsMusic()
    {
        // Guide is static and shared by all tests, so trial mode is off only here and restored in
        // finally; with it on, the prologue's end opens the trial screen instead of zone two.
        Guide.SimulateTrialMode = false;
        try
        {
            Fight(jeu.resetZone1);
            Func<MySoundManager, Cue>[] music = { m => m.mZ2_1, m => m.mZ3_1, m => m.mZ4_1, m => m.mZ5 };
            for (int n = 1; n <= 4; n++)
            {
                Bg.bossBattu = true;
                // Relies on JeuState values 1 to 4 being zones two to five in order; reordering
                // the enum breaks this loop.
                StepUntil(() => (int)jeu.jeuState == n, 500);
                Press(Buttons.A);
                StepUntil(() => jeu.niveauState == Jeu.NiveauState.fight, 110);
                Assert.True(music[n - 1](Msm).IsPlaying);
            }
            // After the prologue, GAME OVER shows, then the main menu.
            for (int i = 0; i < 4; i++)
                Kill(Hero);
            StepUntil(() => Field<bool>("drawGO"), 200);
            StepUntil(() => game.inMenu, 300);
            Assert.False(Msm.mZ5.IsPlaying);
        }
        finally
        {
            Guide.SimulateTrialMode = true;
        }
    }

    [Fact]
    public void ZoneThreeTradesItsTrackForTheBossTrackOnItsLastPart()
    {
        Fight(jeu.resetZone3);
        for (int part = 0; part < 2; part++)
        {
            BeatWaves(() => Bg.getEtape() == Bg.parties[part].etapes[1] && Bg.getEtape().End());
            Assert.True(Msm.mZ3_1.IsPlaying);
            // The exit of both parts is at the top right.
            Hero.position = new Vector2(3600, 300);
            Press(Buttons.Y);
        }
        Assert.Equal(2, Bg.currentPartie);
        Assert.True(Msm.mZ3Boss.IsPlaying);
        Assert.False(Msm.mZ3_1.IsPlaying);
    }

    [Fact]
    public void BeatingTheLastBossLeadsToTheConclusionTheCreditsAndTheMenu()
    {
        Fight(jeu.resetZone5);
        Ennemi boss = Bg.parties[0].etapes[0].vague[0].ennemis[0];
        Kill(boss);
        StepUntil(() => jeu.jeuState == Jeu.JeuState.conclusion, 500);
        Assert.False(Msm.mZ5.IsPlaying);
        Press(Buttons.A);
        Assert.Equal(Jeu.JeuState.generique, jeu.jeuState);
        Press(Buttons.Start);
        Assert.True(game.inMenu);
    }

    [Fact]
    public void TheBonusLevelEndsInItsCreditsThenTheMenu()
    {
        // The bonus level has no stage of its own: it plays on the one last loaded.
        jeu.resetZone5();
        for (int run = 0; run < 2; run++)
        {
            jeu.resetSoviet();
            game.inMenu = false;
            Bg.bossBattu = true;
            StepUntil(() => jeu.jeuState == Jeu.JeuState.generique2, 500);
            game.Step(Pad.Idle);
            Assert.Equal(Jeu.JeuState.generique2, jeu.jeuState);
            Press(Buttons.Start);
            Assert.True(game.inMenu);
        }
    }
}
