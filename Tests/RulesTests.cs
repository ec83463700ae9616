using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using persoLib;
using Xunit;

namespace MABS3.Tests;

/// <summary>
/// The rules the stages rest on: combo sequences, lives, blows and grabs, waves and stages,
/// on the fighters and the level that jeu.resetZone1 builds.
/// </summary>
[Collection("game")]
public class RulesTests
{
    readonly Game1 game;
    readonly Joueur hero;
    readonly MyCollisionManager colm;
    readonly Level bg;

    public RulesTests(GameFixture fixture)
    {
        game = fixture.Game;
        // xUnit builds a new instance per test, so each test starts on a freshly reset zone 1
        // level of the shared Game.
        game.jeu.resetZone1();
        hero = Field<Joueur>("p");
        colm = Field<MyCollisionManager>("myColm");
        bg = Field<Level>("bg");
    }

    T Field<T>(string name) => (T)typeof(Jeu).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.jeu);

    /// <summary>
    /// Deals exactly the energy left, so nothing carries over into the next life.
    /// </summary>
    static void Kill(Perso e) => e.energyBar.setDamages(e.energyBar.energie);

    /// <summary>Puts the hero at X 600 facing right and the enemy dx to its right facing it.</summary>
    Ennemi Facing(int dx, Perso.Position move)
    {
        Ennemi e = bg.parties[0].etapes[0].vague[0].ennemis[1];
        hero.position = new Vector2(600, 350);
        e.position = new Vector2(600 + dx, 350);
        hero.lastDirectionH = Perso.DirectionHorizontale.droite;
        e.lastDirectionH = Perso.DirectionHorizontale.gauche;
        hero.gestionPosition(bg);
        e.gestionPosition(bg);
        e.currentPosition = move;
        e.actif = true;
        return e;
    }

    [Fact]
    public void CombosChainPunchesAndTurnABackPressIntoABackKick()
    {
        Combinaison c = hero.combos;
        for (int i = 0; i < 4; i++)
            c.addTouche(Combinaison.Touche.poing);
        foreach (Combinaison.Attaque a in new[] { Combinaison.Attaque.jab, Combinaison.Attaque.jab, Combinaison.Attaque.direct, Combinaison.Attaque.uppercut })
        {
            Assert.Equal(a, c.nextMove());
            c.endMove();
        }

        // Direction keys are read against the way John faces: facing right, left then kick is the
        // back kick, and right then kick the middle kick.
        Joueur john = LoadPerso.LoadJohn("John Adams", Color.White, new EnergyBar(game.Content, 20), PlayerIndex.One);
        john.lastDirectionH = Perso.DirectionHorizontale.droite;
        c = new Combinaison(john);
        c.addTouche(Combinaison.Touche.gauche);
        c.addTouche(Combinaison.Touche.pied);
        Assert.Equal(Combinaison.Attaque.piedarriere, c.nextMove());
        c.initCombinaison();
        c.addTouche(Combinaison.Touche.droite);
        c.addTouche(Combinaison.Touche.pied);
        Assert.Equal(Combinaison.Attaque.middlekick, c.nextMove());

        c.initCombinaison();
        // A long run of direction presses must not keep the punch after it from reading as a jab.
        for (int i = 0; i < 150; i++)
            c.addTouche(Combinaison.Touche.droite);
        c.addTouche(Combinaison.Touche.poing);
        Assert.Equal(Combinaison.Attaque.jab, c.nextMove());
    }

    [Fact]
    public void AnEmptiedBarCostsALifeAndTheLastOneEndsIt()
    {
        EnergyBar bar = new EnergyBar(game.Content, 20);
        bar.nbVie = 1;
        bar.setDamages(15);
        Assert.Equal(5, bar.energie);
        bar.setDamages(8);
        Assert.Equal(0, bar.nbVie);
        // 5 left and 8 dealt: the bar refills to 20 on the next life and the 3 beyond it carry
        // over, giving 17.
        Assert.Equal(17, bar.energie);
        // nbVie counts lives in reserve: at 0 the fighter still lives on its last bar.
        Assert.True(bar.isAlive());
        bar.setDamages(20);
        Assert.Equal(0, bar.energie);
        Assert.False(bar.isAlive());
    }

    [Fact]
    public void AnEnemyBlowLandsOnlyInReachAndNotOnAGuardFacingIt()
    {
        Ennemi e = Facing(100, Perso.Position.jab);
        colm.CollisionVD(e);
        Assert.False(hero.touche);

        e = Facing(80, Perso.Position.jab);
        hero.currentPosition = Perso.Position.parade;
        colm.CollisionVD(e);
        Assert.False(hero.touche);

        hero.currentPosition = Perso.Position.enGarde;
        colm.CollisionVD(e);
        Assert.True(hero.touche);
        Assert.True(e.touchant);
    }

    [Fact]
    public void AGrabHoldsAnEnemyInReachOnly()
    {
        hero.currentPosition = Perso.Position.attrapeur;
        Ennemi e = Facing(80, Perso.Position.enGarde);
        colm.CollisionJoueur1();
        Assert.False(hero.attrapeur);

        e = Facing(60, Perso.Position.enGarde);
        colm.CollisionJoueur1();
        Assert.True(hero.attrapeur);
        Assert.Equal(Perso.Position.attrape, e.currentPosition);
        Assert.Same(e, hero.persoAttrape);
        // 600 + 58: the grab puts the held enemy 58 px ahead of the hero, closer than the 60 it
        // stood at.
        Assert.Equal(658, e.position.X);

        // The holder is drawn over the one it holds, even when that one stands lower.
        e.position.Y = hero.position.Y + 5;
        List<Perso> drawn = new List<Perso> { e, hero };
        drawn.Sort();
        Assert.Same(hero, drawn[1]);

        // The scissor-head throw moves its victim by each pose's offset as the pose starts.
        hero.currentPosition = Perso.Position.ciseauTete;
        colm.CollisionJoueur1();
        Assert.Equal(Perso.Position.toucheCiseauTete, e.currentPosition);
        Animation a = e.animation[(int)e.currentPosition];
        Vector2 start = e.position;
        for (int i = 0; i < 21; i++)
            e.gestionToucheCiseauTete();
        Assert.Equal(start.X - a.diffX[0] - a.diffX[1], e.position.X);
        Assert.Equal(start.Y + a.diffY[0] + a.diffY[1], e.position.Y);
    }

    [Fact]
    public void AStageRunsItsWavesInTurnAndHoldsTheHeroUntilItEnds()
    {
        Etape etape = bg.parties[0].etapes[0];
        Ennemi[] first = etape.vague[0].ennemis, second = etape.vague[1].ennemis;
        hero.position.X = etape.xDebut + 1;
        colm.updateEtape();
        Assert.True(etape.start);
        Assert.True(first[0].actif);
        Assert.False(second[0].actif);

        // aDroite does not move the hero while the stage runs; once the stage has ended, the same
        // call moves it 3 px, from xFin - 93 to xFin - 90.
        hero.position.X = etape.xFin - 93;
        colm.aDroite();
        Assert.Equal(etape.xFin - 93, hero.position.X);

        Kill(first[0]);
        Kill(first[1]);
        etape.Update();
        Assert.Equal(0, etape.currentVague);
        Kill(first[2]);
        etape.Update();
        Assert.Equal(1, etape.currentVague);
        Assert.True(second[0].actif);
        foreach (Ennemi e in second)
            Kill(e);
        etape.Update();
        Assert.True(etape.End());

        colm.aDroite();
        Assert.Equal(etape.xFin - 90, hero.position.X);
        bg.parties[0].Update(0);
        Assert.Equal(1, bg.parties[0].currentEtape);
    }

    [Fact]
    public void FightersOnOneLineAreSortedForDrawingWithoutError()
    {
        MyPersoManager mpm = new MyPersoManager();
        mpm.addJoueur(hero);
        // Twenty fighters at one Y give many equal draw keys; a comparison that is not 0 for equal
        // ones can make List.Sort throw InvalidOperationException, failing this test.
        for (int i = 0; i < 20; i++)
        {
            Ennemi e = LoadPerso.LoadDjob(game, Color.Red);
            e.position.Y = hero.position.Y;
            mpm.addEnnemi(e);
        }
        mpm.Update(bg);
    }
}
