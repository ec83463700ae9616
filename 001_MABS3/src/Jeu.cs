/*
 * Runs one play session of a side-scrolling fighting game: it builds the player and the shared
 * managers, fills each zone with groups of enemies, and on each update routes the gamepad state
 * through two nested state machines. JeuState picks a zone, the credits, the trial screen, the
 * conclusion or the exit flag. Inside a fighting state, NiveauState moves from introduction to
 * fade-in, then fight, then a fade-out that loads the next zone. reset rebuilds the player and
 * managers, so every resetZone method calls it before registering enemies. Music follows zone and
 * level part; the caller polls BackMM to leave.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using persoLib;
using Microsoft.Xna.Framework.Content;
namespace MABS3
{
    /// <summary>
    /// Owns every piece of session state: the current level, the player, the managers that tie them
    /// together, both fade screens, both credit rolls, the pause menu and the trial screen. Update
    /// and Draw are driven by the same jeuState and niveauState, so a state change made in Update
    /// takes effect in the next Draw.
    /// </summary>
    public class Jeu
    {
        
        /// <summary>
        /// zone1 to zone5 and sovietlevel are the fighting states, all handled by Update's default
        /// branch through NiveauState. generique, generique2, trialMode and conclusion have their
        /// own branches in Update and Draw. backMM only sets the flag that BackMM returns and draws
        /// nothing.
        /// </summary>
        public enum JeuState { zone1, zone2, zone3, zone4, zone5, sovietlevel, generique, generique2, trialMode, backMM, conclusion };
        /// <summary>
        /// Public, so the caller can read it; the resetZone methods set it before calling reset,
        /// because reset picks the player character from its value.
        /// </summary>
        public JeuState jeuState;
        /// <summary>
        /// Order inside a zone: introduction text, then transitionFight (cover fades out), then
        /// fight, then transition (cover fades in), after which the next zone or screen is loaded.
        /// </summary>
        public enum NiveauState { introduction, transitionFight, fight, transition };
        public NiveauState niveauState;
        Game game;
        Combinaison combo;
        /// <summary>
        /// Set to 1 in the constructor and used only to size directionPerso and persos; reset
        /// writes index 0 of both.
        /// </summary>
        int nbPlayer;
        //----------PERSOS----------
        Joueur p;
        Joueur p2;
        Ennemi e;
        Ennemi e2;
        Ennemi e3;
        Ennemi e4;
        Ennemi e5;
        Ennemi e6;
        Ennemi e7;
        Ennemi e8;
        Ennemi e9;
        /// <summary>
        /// Holds the current player at index 0, rewritten by every reset.
        /// </summary>
        Joueur[] persos;
        //----------ETATS----------
        Pluie pluie;
        SoundEffect s;
        SoundEffect tonnerre;
        bool playTonnerre;
        bool playFoudre;
        int animationFoudre;
        Color nuitCouleur;
        Texture2D reflet;
        Color refletCol;
        bool backMM;
        //-----------
        bool endStage;
        //--TIMER--
        int timerGO;//timergameover
        /// <summary>
        /// Counts updates after the level reports its boss beaten; once it passes 300, fight starts
        /// the fade-out.
        /// </summary>
        int timerBE;//timerbossend
        int timerBoss;
        /// <summary>
        /// Each counts the updates during which one zone-1 line has been on screen; DrawHUD hides
        /// the first after 500 and the second after 360.
        /// </summary>
        int timerZ1T1,timerZ1T2;
        //--Texte zone1
        bool afficheZ1T1;
        /// <summary>
        /// Shown at the bottom of the screen when part 0 of zone 1 reaches step 2.
        /// </summary>
        string txtZ1T1="What?! My own men?!?";
        /// <summary>
        /// Set when step 4 of zone 1 starts its wave 1; like afficheZ1T1 it stays true until the
        /// next reset and only the timer hides the text.
        /// </summary>
        bool afficheZ1T2;
        /// <summary>
        /// Both lines are drawn together, the first at y 600 and the second at y 650.
        /// </summary>
        string txtZ1T2_1="Where are you Van Dat?!";
        string txtZ1T2_2="I know you are behind all this!";
        //-------

        Texture2D immo;

        /// <summary>
        /// One entry per player; reset stores the player's current horizontal direction at index 0.
        /// </summary>
        Joueur.DirectionHorizontale[] directionPerso;
        Group g,g2;
        //----------BarreEnergie----------
        EnergyBar energyBar;
        /// <summary>
        /// Recreated by every reset, so enemies must be added to it only after reset has run, which
        /// each resetZone method does.
        /// </summary>
        MyEnergyBarManager mebManager;
        //------------------------
        Texture2D nuit;
        //--------Collision-----------
        MyCollisionManager myColm;
        //------------------------
        SpriteFont police;
        SpriteFont introText;
        SpriteFont pause;
        SpriteFont textePause;
        SpriteFont bold;
        /// <summary>
        /// Recreated by every reset; it holds the player and all enemies of the current zone and
        /// reports the end of the game through endGame.
        /// </summary>
        MyPersoManager mpm;
        /// <summary>
        /// Also recreated by every reset and built on that reset's collision manager.
        /// </summary>
        MyControllerManager mcm;
        /// <summary>
        /// Created once in init and kept across resets, so the music state survives a zone change
        /// until transition stops it.
        /// </summary>
        MySoundManager msm;
        /// <summary>
        /// The current level; each resetZone method assigns it before calling reset so the new
        /// collision manager is built on the new level.
        /// </summary>
        Level bg;
        /// <summary>
        /// Turned on between update 121 and 299 of a game over outside zone 1; DrawHUD then writes
        /// GAME OVER.
        /// </summary>
        bool drawGO;//Draw GameOver
        /// <summary>
        /// Both are created in LoadContent; each resetZone method reinitialises introductionLevel,
        /// while resetSoviet replaces it with a new instance.
        /// </summary>
        IntroductionLevel introductionLevel,conclusionLevel;
        /// <summary>
        /// White with alpha 0; only the alpha byte changes, copied from alphaTransition at the end
        /// of each fade update.
        /// </summary>
        Color colorTransition = new Color(255, 255, 255, 0);
        /// <summary>
        /// Full-screen cover drawn with colorTransition by both fade draws.
        /// </summary>
        Texture2D ecranTransition;
        /// <summary>
        /// Opacity of the cover as a float from 0 to 255; transitionFight lowers it by 2.5 per
        /// update and transition raises it by 4.5.
        /// </summary>
        float alphaTransition;
        /// <summary>
        /// Recomputed on each unpaused fight update from mpm.endGame, so it can return to false if
        /// that call does.
        /// </summary>
        bool gameover;
        /// <summary>
        /// True while the pause menu is open; Update keeps it exclusive with startPaused by
        /// refusing to toggle one while the other is set.
        /// </summary>
        bool paused;
        /// <summary>
        /// Credits shown after zone 5; its init is called by resetZone5.
        /// </summary>
        Generique generique1;
        /// <summary>
        /// Credits shown after the soviet level; its init is called by resetSoviet.
        /// </summary>
        Generique generique2; 
        PauseMenu pauseMenu;
        Langage langage;
        /// <summary>
        /// Public so the caller can reach the trial screen; TrialMode updates it and reads the
        /// player's choice from it.
        /// </summary>
        public TrialModeScreen tms;
        Microsoft.Xna.Framework.GamerServices.SignedInGamer gamer;
        Ennemi testo;
        Ennemi testo2;
        bool testoOk;
        float i = 100f;
        /// <summary>
        /// j'affiche "start" pour redemarrer
        /// </summary>
        public bool startPaused;
        /// <summary>
        /// Pad index set by setGamer; it stays PlayerIndex.One, the enum's zero value, until
        /// setGamer runs, and reset copies it onto each new player.
        /// </summary>
        PlayerIndex pi1;
        /// <summary>
        /// Builds everything that does not need loaded content; LoadContent must still run before
        /// any resetZone method or Draw.
        /// </summary>
        public Jeu( Game game, Langage l,SoundBank sb, WaveBank wb)
        {
            this.game = game;
            nbPlayer = 1;
            // Both arrays get one slot because nbPlayer was just set to 1.
            directionPerso = new Joueur.DirectionHorizontale[nbPlayer];
            persos = new Joueur[nbPlayer];
            pluie = new Pluie();
            // init runs reset, which loads a player and managers, before langage is assigned; none
            // of that work reads langage.
            init(sb,wb);
            langage = l;
            
            // The pause menu and trial screen take langage, so they are built only after it is
            // stored.
            pauseMenu = new PauseMenu(game,langage);

            tms = new TrialModeScreen(langage);
        }
        /// <summary>
        /// Creates the sound manager, the first player through reset, and both credit rolls.
        /// </summary>
        public void init(SoundBank sb, WaveBank wb)
        {
            msm = new MySoundManager();
            // The sound manager is built before reset because reset hands it to the new player
            // through setSoundManager.
            msm.LoadContent(game.Content, sb, wb);
            // Starts fully transparent, with alpha 0.
            nuitCouleur = new Color(255, 255, 255, 0);
            // This first reset runs before any level is loaded, so its collision manager receives
            // whatever bg holds at that point.
            reset();
            // Called after reset because reset is what creates p.
            msm.addJoueur(p);
            
            // Two credit rolls with different constructor arguments: the first is used after zone
            // 5, the second after the soviet level.
            generique1 = new Generique(game, 10, true);
            generique2 = new Generique(game, 7, false);
        }
        /// <summary>
        /// Binds the pause menu and the current controller manager to one pad and records it in
        /// pi1, which later resets copy to each new player and TrialMode uses for the signed-in
        /// gamer and the marketplace.
        /// </summary>
        public void setGamer(PlayerIndex pi)
        {
            pauseMenu.setJoueur(pi);
            mcm.setGamer(pi);
            pi1 = pi;
        }
        /// <summary>
        /// Loads fonts and textures, fills the credit rolls and creates both introduction levels;
        /// the resetZone methods call introductionLevel, which exists only after this method has
        /// run.
        /// </summary>
        public void LoadContent(SpriteBatch spriteBatch, Texture2D mI)
        {
            police = game.Content.Load<SpriteFont>("Font/font");
            introText = game.Content.Load<SpriteFont>("Font/introText");
            pause = game.Content.Load<SpriteFont>("Font/pause");
            textePause = game.Content.Load<SpriteFont>("Font/textePause");
            immo = game.Content.Load<Texture2D>("Zone4/immo");

            refletCol = Color.Transparent;
            //-----------------
            pluie.LoadContent(game.Content);

            // The normal button font is only passed on to the trial screen and is not kept in a
            // field.
            SpriteFont normal = game.Content.Load<SpriteFont>("buttons/normal");
            bold = game.Content.Load<SpriteFont>("buttons/bold");
            tms.LoadContent(normal, bold, mI, spriteBatch);
            generique1.LoadContent(mI);
            generique2.LoadContent(mI);

            // The credit text is fixed English added here, not taken from langage, and each call
            // adds one line in the order shown.
            generique1.addTitre("A Paul Renard Game");
            generique1.addTitre("Music by Leo Renard");
            generique1.addTitre("");
            generique1.addTitre("Thank you very much for playing this game.");
            generique1.addTitre("If you enjoyed it, please give it a good rating :)");
            generique1.addTitre("");
            generique1.addTitre("We are already working on our next game.");
            generique1.addTitre("It won't be a beat'em up.");
            generique1.addTitre("I hope you'll enjoy it in late November.");
            generique1.addTitre("See you soon at http://blog.studio.example !");

            generique2.addTitre("Once again, thank you very much.");
            generique2.addTitre("I'm currently working on new ideas.");
            generique2.addTitre("What do you want next?");
            generique2.addTitre("A new beat'em up game? Something different?");
            generique2.addTitre("Please visit us at www.studio.example");
            generique2.addTitre("and let me know what you want.");
            // Only the second roll gets a signature line.
            generique2.addSignature("Paul Renard");


            // One cover texture serves both the fade-in and the fade-out.
            ecranTransition = game.Content.Load<Texture2D>("fond/ecran");
            pauseMenu.LoadContent(mI, spriteBatch);
            // The static content of IntroductionLevel is loaded before the two instances below are
            // constructed.
            IntroductionLevel.LoadContent(game.Content);
           // conclusionLevel is set up for the ending here, and transition calls initZone6 on it
           // again when zone 5 is left.
           conclusionLevel = new IntroductionLevel(game, 20, Color.White, bold);
            introductionLevel = new IntroductionLevel(game, 20, Color.White, bold);
            conclusionLevel.initZone6(game,  Color.White, bold);

            // Static level and energy-bar textures are loaded once for every level and bar built
            // afterwards.
            Level.LoadTexture(game.Content);
            EnergyBar.LoadTexture(langage.MenuImages());
        }
        /// <summary>
        /// Starts the soviet level: a new introduction level, a fresh player at the left edge
        /// facing right, and the fight entered at once. The introduction state set first is
        /// overwritten, so neither the introduction nor the fade-in runs, and no music is started
        /// here.
        /// </summary>
        public void resetSoviet()
        {
            introductionLevel = IntroductionLevel.SovietLevel(game, Color.Black, introText);
            jeuState = JeuState.sovietlevel;
            niveauState = NiveauState.introduction;
            // jeuState is sovietlevel at this point, so reset loads the non-zone-1 character.
            reset();
            // Start at x 10, y 600.
            p.position.X = 10;
            p.position.Y = 600;
            p.lastDirectionH = p.currentDirectionH = Perso.DirectionHorizontale.droite;
            // Setting fight directly also skips transitionFight, which is where the other zones
            // start their music.
            niveauState = NiveauState.fight;
            // Prepares the second credit roll, which transition selects when this level ends.
            generique2.init();
        }
        /// <summary>
        /// Starts zone 1: introduction text, level, a fresh player, and ten groups of enemies
        /// handed to the level.
        /// </summary>
        public void resetZone1()
        {
            introductionLevel.initZone1(game, Color.Black, introText);
            bg = Level.zone1Level(game.Content);
            // jeuState must be zone1 before reset so reset loads the zone-1 character rather than
            // the other one.
            jeuState = JeuState.zone1;
            niveauState = NiveauState.introduction;
            reset();
            // The player starts at x 10, y 350.
            p.position.X = 10;
            p.position.Y = 350;
            //------------ZONE1
            Ennemi[] z11 = new Ennemi[3];
            z11[0] = LoadPerso.LoadDjob(game, Color.Red); z11[0].position.X = -100; z11[0].position.Y = 300;
            z11[1] = LoadPerso.LoadDjob(game, Color.Red); z11[1].position.X = 1800; z11[1].position.Y = 370;
            z11[2] = LoadPerso.LoadDjob(game, Color.Red); z11[2].position.X = 1800; z11[2].position.Y = 450;

            Ennemi[] z12 = new Ennemi[2];
            z12[0] = LoadPerso.LoadDjab(game, Color.Red); z12[0].position.X = -100; z12[0].position.Y = 300;
            testo2 = z12[0];
            z12[1] = LoadPerso.LoadDjob(game, Color.Red); z12[1].position.X = 1800; z12[1].position.Y = 220;

            Ennemi[] z13 = new Ennemi[5];
            z13[0] = LoadPerso.LoadDjob(game, Color.Red); z13[0].position.X = 1900; z13[0].position.Y = 250;
            z13[1] = LoadPerso.LoadDjab(game, Color.Red); z13[1].position.X = 1850; z13[1].position.Y = 400;
            z13[2] = LoadPerso.LoadDjab(game, Color.Red); z13[2].position.X = 3900; z13[2].position.Y = 300;
            z13[3] = LoadPerso.LoadDjab(game, Color.Red); z13[3].position.X = 3900; z13[3].position.Y = 400;
            z13[4] = LoadPerso.LoadDjob(game, Color.Red); z13[4].position.X = 3900; z13[4].position.Y = 500;

            Ennemi[] z14 = new Ennemi[3];
            z14[0] = LoadPerso.LoadDjob(game, Color.Red); z14[0].position.X = 3900; z14[0].position.Y = 200;
            z14[1] = LoadPerso.LoadDjab(game, Color.Red); z14[1].position.X = 3900; z14[1].position.Y = 300;
            z14[2] = LoadPerso.LoadDjob(game, Color.Red); z14[2].position.X = 3900; z14[2].position.Y = 400;

            // The largest group of this zone, with ten enemies spread from x 2200 to x 6500.
            Ennemi[] z15 = new Ennemi[10];
            z15[0] = LoadPerso.LoadDjob(game, Color.Red); z15[0].position.X = 2500; z15[0].position.Y = 300;
            z15[1] = LoadPerso.LoadHakim(game, Color.Red); z15[1].position.X = 2300; z15[1].position.Y = 500;
            z15[2] = LoadPerso.LoadHakim(game, Color.Red); z15[2].position.X = 2200; z15[2].position.Y = 200;
            z15[3] = LoadPerso.LoadHakim(game, Color.Red); z15[3].position.X = 3000; z15[3].position.Y = 300;

            z15[4] = LoadPerso.LoadDjab(game, Color.Red); z15[4].position.X = 3300; z15[4].position.Y = 300;
            z15[5] = LoadPerso.LoadDjab(game, Color.Red); z15[5].position.X = 3250; z15[5].position.Y = 300;
            z15[6] = LoadPerso.LoadHakim(game, Color.Red); z15[6].position.X = 3100; z15[6].position.Y = 300;
            z15[7] = LoadPerso.LoadHakim(game, Color.Red); z15[7].position.X = 5500; z15[7].position.Y = 300;
            z15[8] = LoadPerso.LoadHakim(game, Color.Red); z15[8].position.X = 6500; z15[8].position.Y = 400;
            z15[9] = LoadPerso.LoadHakim(game, Color.Red); z15[9].position.X = 5700; z15[9].position.Y = 500;

            Ennemi[] z16 = new Ennemi[3];
            z16[0] = LoadPerso.LoadDjab(game, Color.Red); z16[0].position.X = 5500; z16[0].position.Y = 400;
            z16[1] = LoadPerso.LoadDjab(game, Color.Red); z16[1].position.X = 3500; z16[1].position.Y = 200;
            z16[2] = LoadPerso.LoadDjab(game, Color.Red); z16[2].position.X = 5800; z16[2].position.Y = 500;

            Ennemi[] z17 = new Ennemi[5];
            z17[0] = LoadPerso.LoadDjob(game, Color.Red); z17[0].position.X = 6800; z17[0].position.Y = 200;
            z17[1] = LoadPerso.LoadDjob(game, Color.Red); z17[1].position.X = 6800; z17[1].position.Y = 500;
            z17[2] = LoadPerso.LoadDjab(game, Color.Red); z17[2].position.X = 6900; z17[2].position.Y = 400;
            z17[3] = LoadPerso.LoadDjob(game, Color.Red); z17[3].position.X = 6850; z17[3].position.Y = 300;
            z17[4] = LoadPerso.LoadDjab(game, Color.Red); z17[4].position.X = 7000; z17[4].position.Y = 250;

            Ennemi[] z18 = new Ennemi[5];
            z18[0] = LoadPerso.LoadHakim(game, Color.Red); z18[0].position.X = 7000; z18[0].position.Y = 250;
            z18[1] = LoadPerso.LoadHakim(game, Color.Red); z18[1].position.X = 4200; z18[1].position.Y = 250;
            z18[2] = LoadPerso.LoadDjab(game, Color.Red); z18[2].position.X = 3900; z18[2].position.Y = 490;
            z18[3] = LoadPerso.LoadHakim(game, Color.Red); z18[3].position.X = 4100; z18[3].position.Y = 350;
            z18[4] = LoadPerso.LoadDjab(game, Color.Red); z18[4].position.X = 6850; z18[4].position.Y = 450;

            Ennemi[] z19 = new Ennemi[1];
            z19[0] = LoadPerso.LoadDjib(game, Color.Red); z19[0].position.X = 8500; z19[0].position.Y = 330;

            Ennemi[] z110 = new Ennemi[1];
            // This loader gets a red tint and an EnergyBar built with 100000000, while zone 3's
            // call to the same loader passes 100; the player's bar uses 20.
            z110[0] = LoadPerso.LoadVanDat(game, Color.Red, new EnergyBar(game.Content, 100000000));
            z110[0].position.X = 8500; z110[0].position.Y = 330;


            // Ten groups holding 3+2+5+3+10+3+5+5+1+1 = 38 enemies.
            Ennemi[][] z1 = new Ennemi[10][];
            z1[0] = z11;
            z1[1] = z12;
            z1[2] = z13;
            z1[3] = z14;
            z1[4] = z15;
            z1[5] = z16;
            z1[6] = z17;
            z1[7] = z18;
            z1[8] = z19;
            z1[9] = z110;
            // Every enemy is registered with the player, the energy-bar, perso and collision
            // managers just created by reset, and given the collision and sound managers; this
            // must follow reset, which replaces those managers.
            foreach (Ennemi[] z1i in z1)
            {
                foreach (Ennemi zi in z1i)
                {
                    // p here is the player reset has just created, so enemies of a previous zone
                    // are never linked to it.
                    zi.addJoueur(p,true);
                    mebManager.addEnnemi(zi);
               
                    mpm.addEnnemi(zi);
                    myColm.addEnnemi(zi);
                    zi.setCollisionManager(myColm);
                    zi.setSoundManager(msm);
                    // The position is checked against the new level before MISAJOURPOSITION is
                    // called with the enemy itself.
                    zi.gestionPosition(bg);
                    zi.MISAJOURPOSITION(zi);

                }
            }
            // The level receives the groups in z1 order.
            bg.addEnnnemisZ1(z1);
            // Zone 1 has one level part, so currentPartie needs no setting for its music.
            bg.nbParties = 1;
            // Both the last and the current horizontal direction are set, so the player starts
            // facing right.
            p.lastDirectionH = p.currentDirectionH = Perso.DirectionHorizontale.droite;
        }
        /// <summary>
        /// Starts zone 2: 13 groups over three level parts, with currentPartie set to 0 so the
        /// first-part music is selected.
        /// </summary>
        public void resetZone2()
        {
            introductionLevel.initZone2(game, Color.Black, introText);
            // The level is assigned before reset so the new collision manager is built on it.
            bg = Level.zone2Level(game.Content);
            niveauState = NiveauState.introduction;
            jeuState = JeuState.zone2;
            // jeuState is zone2 here, so reset loads the non-zone-1 character.
            reset();
            p.position.X = 50;
            p.position.Y = 300;
            p.lastDirectionH = p.currentDirectionH = Perso.DirectionHorizontale.droite;
            //scene1
            Ennemi[] z21 = new Ennemi[5];
            z21[0] = LoadPerso.LoadHakim(game, Color.Red); z21[0].position.X = -200; z21[0].position.Y = 300;
            z21[1] = LoadPerso.LoadHakim(game, Color.Red); z21[1].position.X = -200; z21[1].position.Y = 450;
            z21[2] = LoadPerso.LoadHakim(game, Color.Red); z21[2].position.X = 1400; z21[2].position.Y = 200;
            z21[3] = LoadPerso.LoadHakim(game, Color.Red); z21[3].position.X = 1400; z21[3].position.Y = 490;
            z21[4] = LoadPerso.LoadHakim(game, Color.Red); z21[4].position.X = 1300; z21[4].position.Y = 400;

            Ennemi[] z22 = new Ennemi[5];
            z22[0] = LoadPerso.LoadHakim(game, Color.Red); z22[0].position.X = 3300; z22[0].position.Y = 300;
            z22[1] = LoadPerso.LoadMustafa(game, Color.Red); z22[1].position.X = 3300; z22[1].position.Y = 450;
            z22[2] = LoadPerso.LoadHakim(game, Color.Red); z22[2].position.X = 3600; z22[2].position.Y = 200;
            z22[3] = LoadPerso.LoadMustafa(game, Color.Red); z22[3].position.X = 3700; z22[3].position.Y = 490;
            z22[4] = LoadPerso.LoadHakim(game, Color.Red); z22[4].position.X = 1000; z22[4].position.Y = 400;

            Ennemi[] z23 = new Ennemi[7];
            z23[0] = LoadPerso.LoadHakim(game, Color.Red); z23[0].position.X = 3300; z23[0].position.Y = 230;
            z23[1] = LoadPerso.LoadMustafa(game, Color.Red); z23[1].position.X = 3600; z23[1].position.Y = 295;
            z23[2] = LoadPerso.LoadMustafa(game, Color.Red); z23[2].position.X = 4000; z23[2].position.Y = 400;
            z23[3] = LoadPerso.LoadHakim(game, Color.Red); z23[3].position.X = 3700; z23[3].position.Y = 480;
            z23[4] = LoadPerso.LoadMustafa(game, Color.Red); z23[4].position.X = 3280; z23[4].position.Y = 300;
            z23[5] = LoadPerso.LoadHakim(game, Color.Red); z23[5].position.X = 3900; z23[5].position.Y = 500;
            z23[6] = LoadPerso.LoadMustafa(game, Color.Red); z23[6].position.X = 4200; z23[6].position.Y = 438;

            Ennemi[] z24 = new Ennemi[5];
            z24[0] = LoadPerso.LoadMustafa(game, Color.Red); z24[0].position.X = 3300; z24[0].position.Y = 300;
            z24[1] = LoadPerso.LoadMustafa(game, Color.Red); z24[1].position.X = 3300; z24[1].position.Y = 450;
            z24[2] = LoadPerso.LoadMustafa(game, Color.Red); z24[2].position.X = 3600; z24[2].position.Y = 200;
            z24[3] = LoadPerso.LoadHakim(game, Color.Red); z24[3].position.X = 3700; z24[3].position.Y = 490;
            z24[4] = LoadPerso.LoadMustafa(game, Color.Red); z24[4].position.X = 5900; z24[4].position.Y = 400;

            Ennemi[] z25 = new Ennemi[7];
            z25[0] = LoadPerso.LoadHakim(game, Color.Red); z25[0].position.X = 6200; z25[0].position.Y = 300;
            z25[1] = LoadPerso.LoadMustafa(game, Color.Red); z25[1].position.X = 6110; z25[1].position.Y = 375;
            z25[2] = LoadPerso.LoadMustafa(game, Color.Red); z25[2].position.X = 6200; z25[2].position.Y = 270;
            z25[3] = LoadPerso.LoadHakim(game, Color.Red); z25[3].position.X = 6050; z25[3].position.Y = 300;
            z25[4] = LoadPerso.LoadMustafa(game, Color.Red); z25[4].position.X = 3980; z25[4].position.Y = 475;
            z25[5] = LoadPerso.LoadMustafa(game, Color.Red); z25[5].position.X = 3300; z25[5].position.Y = 475;
            z25[6] = LoadPerso.LoadMustafa(game, Color.Red); z25[6].position.X = 3500; z25[6].position.Y = 280;

            Ennemi[] z26 = new Ennemi[4];
            z26[0] = LoadPerso.LoadHakim(game, Color.Red); z26[0].position.X = 3300; z26[0].position.Y = 230;
            z26[1] = LoadPerso.LoadMustafa(game, Color.Red); z26[1].position.X = 3600; z26[1].position.Y = 295;
            z26[2] = LoadPerso.LoadHakim(game, Color.Red); z26[2].position.X = 3900; z26[2].position.Y = 400;
            z26[3] = LoadPerso.LoadHakim(game, Color.Red); z26[3].position.X = 3700; z26[3].position.Y = 480;

            //nuit
            Ennemi[] z27 = new Ennemi[5];
            z27[0] = LoadPerso.LoadHakim(game, Color.Red); z27[0].position.X = 5700; z27[0].position.Y = 300;
            z27[1] = LoadPerso.LoadMustafa(game, Color.Red); z27[1].position.X = 5700; z27[1].position.Y = 450;
            z27[2] = LoadPerso.LoadMustafa(game, Color.Red); z27[2].position.X = 8000; z27[2].position.Y = 200;
            z27[3] = LoadPerso.LoadHakim(game, Color.Red); z27[3].position.X = 8100; z27[3].position.Y = 490;
            z27[4] = LoadPerso.LoadMustafa(game, Color.Red); z27[4].position.X = 5600; z27[4].position.Y = 400;

            Ennemi[] z28 = new Ennemi[4];
            z28[0] = LoadPerso.LoadHakim(game, Color.Red); z28[0].position.X = 5600; z28[0].position.Y = 300;
            z28[1] = LoadPerso.LoadMustafa(game, Color.Red); z28[1].position.X = 5510; z28[1].position.Y = 375;
            z28[2] = LoadPerso.LoadMustafa(game, Color.Red); z28[2].position.X = 5700; z28[2].position.Y = 270;
            z28[3] = LoadPerso.LoadHakim(game, Color.Red); z28[3].position.X = 8050; z28[3].position.Y = 300;

            Ennemi[] z29 = new Ennemi[5];
            z29[0] = LoadPerso.LoadMustafa(game, Color.Red); z29[0].position.X = 0; z29[0].position.Y = 300;
            z29[1] = LoadPerso.LoadHakim(game, Color.Red); z29[1].position.X = 0; z29[1].position.Y = 450;
            z29[2] = LoadPerso.LoadMustafa(game, Color.Red); z29[2].position.X = 2600; z29[2].position.Y = 260;
            z29[3] = LoadPerso.LoadHakim(game, Color.Red); z29[3].position.X = 2400; z29[3].position.Y = 490;
            z29[4] = LoadPerso.LoadMustafa(game, Color.Red); z29[4].position.X = 2300; z29[4].position.Y = 400;

            Ennemi[] z210 = new Ennemi[5];
            z210[0] = LoadPerso.LoadHakim(game, Color.Red); z210[0].position.X = 2400; z210[0].position.Y = 340;
            z210[1] = LoadPerso.LoadMustafa(game, Color.Red); z210[1].position.X = 2310; z210[1].position.Y = 375;
            z210[2] = LoadPerso.LoadHakim(game, Color.Red); z210[2].position.X = 2300; z210[2].position.Y = 300;
            z210[3] = LoadPerso.LoadMustafa(game, Color.Red); z210[3].position.X = 50; z210[3].position.Y = 300;
            z210[4] = LoadPerso.LoadHakim(game, Color.Red); z210[4].position.X = 80; z210[4].position.Y = 475;

            Ennemi[] z211 = new Ennemi[4];
            z211[0] = LoadPerso.LoadHakim(game, Color.Red); z211[0].position.X = 1600; z211[0].position.Y = 300;
            z211[1] = LoadPerso.LoadMustafa(game, Color.Red); z211[1].position.X = 1400; z211[1].position.Y = 450;
            z211[2] = LoadPerso.LoadHakim(game, Color.Red); z211[2].position.X = 3800; z211[2].position.Y = 445;
            z211[3] = LoadPerso.LoadMustafa(game, Color.Red); z211[3].position.X = 4200; z211[3].position.Y = 490;

            //fight nulit
            Ennemi[] z212 = new Ennemi[20];
            // Twenty enemies, the biggest group of any zone, spread from x 0 to x 5600.
            z212[0] = LoadPerso.LoadHakim(game, Color.Red); z212[0].position.X = 3600; z212[0].position.Y = 260;
            z212[1] = LoadPerso.LoadMustafa(game, Color.Red); z212[1].position.X = 3600; z212[1].position.Y = 295;
            z212[2] = LoadPerso.LoadHakim(game, Color.Red); z212[2].position.X = 3700; z212[2].position.Y = 400;
            z212[3] = LoadPerso.LoadMustafa(game, Color.Red); z212[3].position.X = 3800; z212[3].position.Y = 480;
            z212[4] = LoadPerso.LoadMustafa(game, Color.Red); z212[4].position.X = 4000; z212[4].position.Y = 378;
            z212[5] = LoadPerso.LoadHakim(game, Color.Red); z212[5].position.X = 4500; z212[5].position.Y = 295;
            z212[6] = LoadPerso.LoadMustafa(game, Color.Red); z212[6].position.X = 3900; z212[6].position.Y = 400;
            z212[7] = LoadPerso.LoadMustafa(game, Color.Red); z212[7].position.X = 3700; z212[7].position.Y = 480;
            z212[8] = LoadPerso.LoadHakim(game, Color.Red); z212[8].position.X = 4700; z212[8].position.Y = 400;
            z212[9] = LoadPerso.LoadMustafa(game, Color.Red); z212[9].position.X = 1600; z212[9].position.Y = 280;
            z212[10] = LoadPerso.LoadHakim(game, Color.Red); z212[10].position.X = 0; z212[10].position.Y = 295;
            z212[11] = LoadPerso.LoadMustafa(game, Color.Red); z212[11].position.X = 700; z212[11].position.Y = 395;
            z212[12] = LoadPerso.LoadMustafa(game, Color.Red); z212[12].position.X = 400; z212[12].position.Y = 275;
            z212[13] = LoadPerso.LoadMustafa(game, Color.Red); z212[13].position.X = 700; z212[13].position.Y = 495;
            z212[14] = LoadPerso.LoadHakim(game, Color.Red); z212[14].position.X = 600; z212[14].position.Y = 395;
            z212[15] = LoadPerso.LoadHakim(game, Color.Red); z212[15].position.X = 1100; z212[15].position.Y = 295;
            z212[16] = LoadPerso.LoadMustafa(game, Color.Red); z212[16].position.X = 1300; z212[16].position.Y = 425;
            z212[17] = LoadPerso.LoadMustafa(game, Color.Red); z212[17].position.X = 1200; z212[17].position.Y = 365;
            z212[18] = LoadPerso.LoadHakim(game, Color.Red); z212[18].position.X = 5600; z212[18].position.Y = 415;
            z212[19] = LoadPerso.LoadMustafa(game, Color.Red); z212[19].position.X = 5400; z212[19].position.Y = 269;

            //boosMiles
            Ennemi[] z213 = new Ennemi[1];
            // The last group has a single enemy from its own loader.
            z213[0] = LoadPerso.LoadMiles(game, Color.Red); z213[0].position.X = 950; z213[0].position.Y = 330;

            // Thirteen groups holding 5+5+7+5+7+4+5+4+5+5+4+20+1 = 77 enemies.
            Ennemi[][] z2 = new Ennemi[13][];
            z2[0] = z21;
            z2[1] = z22;
            z2[2] = z23;
            z2[3] = z24;
            z2[4] = z25;
            z2[5] = z26;
            z2[6] = z27;
            z2[7] = z28;
            z2[8] = z29;
            z2[9] = z210;
            z2[10] = z211;
            z2[11] = z212;
            z2[12] = z213;
            // Same registration as the other zones, except that here MISAJOURPOSITION runs before
            // gestionPosition.
            foreach (Ennemi[] z2i in z2)
            {
                foreach (Ennemi zi in z2i)
                {
                    zi.addJoueur(p,true);
                    mebManager.addEnnemi(zi);
                    mpm.addEnnemi(zi);
                    myColm.addEnnemi(zi);
                    zi.setCollisionManager(myColm);
                    zi.setSoundManager(msm);
                    zi.MISAJOURPOSITION(zi);
                    zi.gestionPosition(bg);
                }
            }
            // The level receives the groups in z2 order.
            bg.addEnnnemisZ2(z2);
            // Three parts: fight, transitionFight and transition choose the part-0 track, the
            // part-1 track, or the boss track for any other value of currentPartie.
            bg.nbParties = 3;
            bg.currentPartie = 0;
        }
        /// <summary>
        /// Starts zone 3: nine groups over three level parts, the last group a single enemy.
        /// </summary>
        public void resetZone3()
        {
            introductionLevel.initZone3(game, Color.Black, introText);
            // The level is assigned before reset so the new collision manager is built on it.
            bg = Level.zone3Level(game.Content);
            jeuState = JeuState.zone3;
            niveauState = NiveauState.introduction;
            reset();
            p.position.X = 10;
            p.position.Y = 400;
            p.lastDirectionH = p.currentDirectionH = Perso.DirectionHorizontale.droite;
            //scene1
            Ennemi[] z31 = new Ennemi[5];
            // Several enemies of this zone start at negative x, left of the origin, such as -300
            // and -500.
            z31[0] = LoadPerso.LoadDjob(game, Color.Red); z31[0].position.X = -300; z31[0].position.Y = 300;
            z31[1] = LoadPerso.LoadDjab(game, Color.Red); z31[1].position.X = -300; z31[1].position.Y = 450;
            z31[2] = LoadPerso.LoadDjab(game, Color.Red); z31[2].position.X = 2600; z31[2].position.Y = 350;
            z31[3] = LoadPerso.LoadDjab(game, Color.Red); z31[3].position.X = -200; z31[3].position.Y = 350;
            z31[4] = LoadPerso.LoadDjab(game, Color.Red); z31[4].position.X = 2700; z31[4].position.Y = 450;

            Ennemi[] z32 = new Ennemi[8];
            z32[0] = LoadPerso.LoadDjob(game, Color.Red); z32[0].position.X = -300; z32[0].position.Y = 300;
            z32[1] = LoadPerso.LoadDjab(game, Color.Red); z32[1].position.X = 2800; z32[1].position.Y = 450;
            z32[2] = LoadPerso.LoadDjab(game, Color.Red); z32[2].position.X = 2600; z32[2].position.Y = 350;
            z32[3] = LoadPerso.LoadDjab(game, Color.Red); z32[3].position.X = -300; z32[3].position.Y = 450;
            z32[4] = LoadPerso.LoadDjab(game, Color.Red); z32[4].position.X = 2600; z32[4].position.Y = 300;
            z32[5] = LoadPerso.LoadDjob(game, Color.Red); z32[5].position.X = 2600; z32[5].position.Y = 400;
            z32[6] = LoadPerso.LoadDjob(game, Color.Red); z32[6].position.X = -300; z32[6].position.Y = 450;
            z32[7] = LoadPerso.LoadDjab(game, Color.Red); z32[7].position.X = 2600; z32[7].position.Y = 400;

            Ennemi[] z33 = new Ennemi[7];
            z33[0] = LoadPerso.LoadDjab(game, Color.Red); z33[0].position.X = 1000; z33[0].position.Y = 300;
            z33[1] = LoadPerso.LoadDjab(game, Color.Red); z33[1].position.X = 1000; z33[1].position.Y = 380;
            z33[2] = LoadPerso.LoadDjob(game, Color.Red); z33[2].position.X = 3600; z33[2].position.Y = 300;
            z33[3] = LoadPerso.LoadDjab(game, Color.Red); z33[3].position.X = 3300; z33[3].position.Y = 450;
            z33[4] = LoadPerso.LoadDjob(game, Color.Red); z33[4].position.X = 3600; z33[4].position.Y = 300;
            z33[5] = LoadPerso.LoadDjab(game, Color.Red); z33[5].position.X = 3300; z33[5].position.Y = 500;
            z33[6] = LoadPerso.LoadDjob(game, Color.Red); z33[6].position.X = 800; z33[6].position.Y = 300;

            Ennemi[] z34 = new Ennemi[6];
            z34[0] = LoadPerso.LoadDjob(game, Color.Red); z34[0].position.X = 1100; z34[0].position.Y = 300;
            z34[1] = LoadPerso.LoadDjab(game, Color.Red); z34[1].position.X = 1300; z34[1].position.Y = 390;
            z34[2] = LoadPerso.LoadDjob(game, Color.Red); z34[2].position.X = 3300; z34[2].position.Y = 400;
            z34[3] = LoadPerso.LoadDjob(game, Color.Red); z34[3].position.X = 1000; z34[3].position.Y = 440;
            z34[4] = LoadPerso.LoadDjab(game, Color.Red); z34[4].position.X = 1200; z34[4].position.Y = 390;
            z34[5] = LoadPerso.LoadDjob(game, Color.Red); z34[5].position.X = 3300; z34[5].position.Y = 440;


            Ennemi[] z35 = new Ennemi[3];
            z35[0] = LoadPerso.LoadDjob(game, Color.Red); z35[0].position.X = -300; z35[0].position.Y = 300;
            z35[1] = LoadPerso.LoadDjab(game, Color.Red); z35[1].position.X = 2600; z35[1].position.Y = 450;
            z35[2] = LoadPerso.LoadDjob(game, Color.Red); z35[2].position.X = 2600; z35[2].position.Y = 400;

            Ennemi[] z36 = new Ennemi[8];
            z36[0] = LoadPerso.LoadDjob(game, Color.Red); z36[0].position.X = -300; z36[0].position.Y = 300;
            z36[1] = LoadPerso.LoadDjab(game, Color.Red); z36[1].position.X = -300; z36[1].position.Y = 450;
            z36[2] = LoadPerso.LoadDjab(game, Color.Red); z36[2].position.X = 2600; z36[2].position.Y = 300;
            z36[3] = LoadPerso.LoadDjab(game, Color.Red); z36[3].position.X = 2600; z36[3].position.Y = 370;
            z36[4] = LoadPerso.LoadDjob(game, Color.Red); z36[4].position.X = -100; z36[4].position.Y = 300;
            z36[5] = LoadPerso.LoadDjob(game, Color.Red); z36[5].position.X = -200; z36[5].position.Y = 450;
            z36[6] = LoadPerso.LoadDjab(game, Color.Red); z36[6].position.X = -500; z36[6].position.Y = 300;
            z36[7] = LoadPerso.LoadDjob(game, Color.Red); z36[7].position.X = 2600; z36[7].position.Y = 300;

            // Ten enemies, the largest group of this zone.
            Ennemi[] z37 = new Ennemi[10];
            z37[0] = LoadPerso.LoadDjab(game, Color.Red); z37[0].position.X = 1300; z37[0].position.Y = 300;
            z37[1] = LoadPerso.LoadDjab(game, Color.Red); z37[1].position.X = 1300; z37[1].position.Y = 380;
            z37[2] = LoadPerso.LoadDjob(game, Color.Red); z37[2].position.X = 3600; z37[2].position.Y = 310;
            z37[3] = LoadPerso.LoadDjab(game, Color.Red); z37[3].position.X = 3700; z37[3].position.Y = 450;
            z37[4] = LoadPerso.LoadDjob(game, Color.Red); z37[4].position.X = 3600; z37[4].position.Y = 295;
            z37[5] = LoadPerso.LoadDjab(game, Color.Red); z37[5].position.X = 1200; z37[5].position.Y = 300;
            z37[6] = LoadPerso.LoadDjab(game, Color.Red); z37[6].position.X = 1200; z37[6].position.Y = 380;
            z37[7] = LoadPerso.LoadDjob(game, Color.Red); z37[7].position.X = 3650; z37[7].position.Y = 280;
            z37[8] = LoadPerso.LoadDjab(game, Color.Red); z37[8].position.X = 3800; z37[8].position.Y = 450;
            z37[9] = LoadPerso.LoadDjob(game, Color.Red); z37[9].position.X = 3700; z37[9].position.Y = 295;

            Ennemi[] z38 = new Ennemi[6];
            z38[0] = LoadPerso.LoadDjob(game, Color.Red); z38[0].position.X = 1100; z38[0].position.Y = 300;
            z38[1] = LoadPerso.LoadDjab(game, Color.Red); z38[1].position.X = 1300; z38[1].position.Y = 390;
            z38[2] = LoadPerso.LoadDjob(game, Color.Red); z38[2].position.X = 3700; z38[2].position.Y = 400;
            z38[3] = LoadPerso.LoadDjab(game, Color.Red); z38[3].position.X = 1150; z38[3].position.Y = 400;
            z38[4] = LoadPerso.LoadDjab(game, Color.Red); z38[4].position.X = 1200; z38[4].position.Y = 320;
            z38[5] = LoadPerso.LoadDjab(game, Color.Red); z38[5].position.X = 3800; z38[5].position.Y = 400;

            Ennemi[] z39 = new Ennemi[1];
            // The same loader as the zone-1 final group, but with a white tint and an EnergyBar
            // built with 100.
            z39[0] = LoadPerso.LoadVanDat(game, Color.White, new EnergyBar(game.Content, 100)); z39[0].position.X = 950; z39[0].position.Y = 330;

            // Nine groups holding 5+8+7+6+3+8+10+6+1 = 54 enemies.
            Ennemi[][] z3 = new Ennemi[9][];
            z3[0] = z31;
            z3[1] = z32;
            z3[2] = z33;
            z3[3] = z34;
            z3[4] = z35;
            z3[5] = z36;
            z3[6] = z37;
            z3[7] = z38;
            z3[8] = z39;

            // Registration identical to zone 1, in the order gestionPosition then
            // MISAJOURPOSITION.
            foreach (Ennemi[] z3i in z3)
            {
                foreach (Ennemi zi in z3i)
                {
                    zi.addJoueur(p,true);
                    mebManager.addEnnemi(zi);
                    mpm.addEnnemi(zi);
                    myColm.addEnnemi(zi);
                    zi.setCollisionManager(myColm);
                    zi.setSoundManager(msm);
                    zi.gestionPosition(bg);
                    zi.MISAJOURPOSITION(zi);
                }
            }
            // The level receives the groups in z3 order.
            bg.addEnnnemisZ3(z3);
            // Three parts, yet music uses only two tracks: parts 0 and 1 share mZ3_1 and any later
            // part uses mZ3Boss.
            bg.nbParties = 3;
            bg.currentPartie = 0;
        }
        /// <summary>
        /// Starts zone 4: twelve groups mixing the earlier enemy loaders with three LoadBodyguard
        /// variants.
        /// </summary>
        public void resetZone4()
        {
            introductionLevel.initZone4(game, Color.Black, introText);
            // The level is assigned before reset so the new collision manager is built on it.
            bg = Level.zone4Level(game.Content);
            jeuState = JeuState.zone4;
            niveauState = NiveauState.introduction;
            reset();
            p.position.X = 50;
            p.position.Y = 350;
            // The first group has five enemies, all from LoadBodyguard0.
            Ennemi[] z41 = new Ennemi[5];
            z41[0] = LoadPerso.LoadBodyguard0(game, Color.Red); z41[0].position.X = 300; z41[0].position.Y = 300;
            z41[1] = LoadPerso.LoadBodyguard0(game, Color.Red); z41[1].position.X = 300; z41[1].position.Y = 450;
            z41[2] = LoadPerso.LoadBodyguard0(game, Color.Red); z41[2].position.X = 2600; z41[2].position.Y = 300;
            z41[3] = LoadPerso.LoadBodyguard0(game, Color.Red); z41[3].position.X = 2700; z41[3].position.Y = 490;

            z41[4] = LoadPerso.LoadBodyguard0(game, Color.Red); z41[4].position.X = 0; z41[4].position.Y = 400;


            Ennemi[] z42 = new Ennemi[10];
            z42[0] = LoadPerso.LoadDjob(game, Color.Red); z42[0].position.X = 200; z42[0].position.Y = 300;
            z42[1] = LoadPerso.LoadDjab(game, Color.Red); z42[1].position.X = 110; z42[1].position.Y = 375;
            z42[2] = LoadPerso.LoadMustafa(game, Color.Red); z42[2].position.X = 200; z42[2].position.Y = 280;
            z42[3] = LoadPerso.LoadHakim(game, Color.Red); z42[3].position.X = 2350; z42[3].position.Y = 300;
            z42[4] = LoadPerso.LoadDjab(game, Color.Red); z42[4].position.X = 2980; z42[4].position.Y = 475;
            z42[5] = LoadPerso.LoadDjob(game, Color.Red); z42[5].position.X = 3300; z42[5].position.Y = 475;
            z42[6] = LoadPerso.LoadMustafa(game, Color.Red); z42[6].position.X = 100; z42[6].position.Y = 280;
            z42[7] = LoadPerso.LoadHakim(game, Color.Red); z42[7].position.X = 90; z42[7].position.Y = 325;
            z42[8] = LoadPerso.LoadDjob(game, Color.Red); z42[8].position.X = 2450; z42[8].position.Y = 450;
            z42[9] = LoadPerso.LoadHakim(game, Color.Red); z42[9].position.X = 2400; z42[9].position.Y = 400;

            Ennemi[] z43 = new Ennemi[7];
            z43[0] = LoadPerso.LoadDjob(game, Color.Red); z43[0].position.X = 2300; z43[0].position.Y = 330;
            z43[1] = LoadPerso.LoadDjab(game, Color.Red); z43[1].position.X = 2600; z43[1].position.Y = 295;
            z43[2] = LoadPerso.LoadHakim(game, Color.Red); z43[2].position.X = 0; z43[2].position.Y = 400;
            z43[3] = LoadPerso.LoadMustafa(game, Color.Red); z43[3].position.X = 2700; z43[3].position.Y = 480;
            z43[4] = LoadPerso.LoadHakim(game, Color.Red); z43[4].position.X = 2480; z43[4].position.Y = 300;
            z43[5] = LoadPerso.LoadHakim(game, Color.Red); z43[5].position.X = 2900; z43[5].position.Y = 500;
            z43[6] = LoadPerso.LoadDjob(game, Color.Red); z43[6].position.X = 2800; z43[6].position.Y = 438;

            Ennemi[] z44 = new Ennemi[4];
            z44[0] = LoadPerso.LoadHakim(game, Color.Red); z44[0].position.X = 2850; z44[0].position.Y = 300;
            z44[1] = LoadPerso.LoadMustafa(game, Color.Red); z44[1].position.X = 2900; z44[1].position.Y = 300;
            z44[2] = LoadPerso.LoadHakim(game, Color.Red); z44[2].position.X = 2740; z44[2].position.Y = 300;
            z44[3] = LoadPerso.LoadMustafa(game, Color.Red); z44[3].position.X = 2400; z44[3].position.Y = 475;

            Ennemi[] z45 = new Ennemi[9];
            z45[0] = LoadPerso.LoadDjab(game, Color.Red); z45[0].position.X = 50; z45[0].position.Y = 300;
            z45[1] = LoadPerso.LoadDjob(game, Color.Red); z45[1].position.X = 250; z45[1].position.Y = 490;
            z45[2] = LoadPerso.LoadDjab(game, Color.Red); z45[2].position.X = 370; z45[2].position.Y = 400;
            z45[3] = LoadPerso.LoadDjab(game, Color.Red); z45[3].position.X = 100; z45[3].position.Y = 390;
            z45[4] = LoadPerso.LoadDjob(game, Color.Red); z45[4].position.X = 200; z45[4].position.Y = 300;
            z45[5] = LoadPerso.LoadHakim(game, Color.Red); z45[5].position.X = 300; z45[5].position.Y = 435;
            z45[6] = LoadPerso.LoadMustafa(game, Color.Red); z45[6].position.X = 2300; z45[6].position.Y = 368;
            z45[7] = LoadPerso.LoadHakim(game, Color.Red); z45[7].position.X = 2650; z45[7].position.Y = 435;
            z45[8] = LoadPerso.LoadMustafa(game, Color.Red); z45[8].position.X = 350; z45[8].position.Y = 380;

            Ennemi[] z46 = new Ennemi[5];
            z46[0] = LoadPerso.LoadHakim(game, Color.Red); z46[0].position.X = 3700; z46[0].position.Y = 300;
            z46[1] = LoadPerso.LoadDjob(game, Color.Red); z46[1].position.X = 3900; z46[1].position.Y = 450;
            z46[2] = LoadPerso.LoadHakim(game, Color.Red); z46[2].position.X = 3600; z46[2].position.Y = 300;
            z46[3] = LoadPerso.LoadHakim(game, Color.Red); z46[3].position.X = 3700; z46[3].position.Y = 490;
            z46[4] = LoadPerso.LoadDjab(game, Color.Red); z46[4].position.X = 900; z46[4].position.Y = 400;

            Ennemi[] z47 = new Ennemi[7];
            z47[0] = LoadPerso.LoadHakim(game, Color.Red); z47[0].position.X = 1600; z47[0].position.Y = 300;
            z47[1] = LoadPerso.LoadMustafa(game, Color.Red); z47[1].position.X = 4110; z47[1].position.Y = 375;
            z47[2] = LoadPerso.LoadDjab(game, Color.Red); z47[2].position.X = 4200; z47[2].position.Y = 270;
            z47[3] = LoadPerso.LoadDjob(game, Color.Red); z47[3].position.X = 1350; z47[3].position.Y = 300;
            z47[4] = LoadPerso.LoadHakim(game, Color.Red); z47[4].position.X = 1480; z47[4].position.Y = 475;
            z47[5] = LoadPerso.LoadMustafa(game, Color.Red); z47[5].position.X = 1600; z47[5].position.Y = 475;
            z47[6] = LoadPerso.LoadDjob(game, Color.Red); z47[6].position.X = 3650; z47[6].position.Y = 280;

            Ennemi[] z48 = new Ennemi[4];
            z48[0] = LoadPerso.LoadDjob(game, Color.Red); z48[0].position.X = 3800; z48[0].position.Y = 290;
            z48[1] = LoadPerso.LoadHakim(game, Color.Red); z48[1].position.X = 3600; z48[1].position.Y = 295;
            z48[2] = LoadPerso.LoadMustafa(game, Color.Red); z48[2].position.X = 3900; z48[2].position.Y = 400;
            z48[3] = LoadPerso.LoadDjab(game, Color.Red); z48[3].position.X = 3700; z48[3].position.Y = 480;

            // The last four groups, z49 to z412, use only the LoadBodyguard loaders.
            Ennemi[] z49 = new Ennemi[3];
            z49[0] = LoadPerso.LoadBodyguard0(game, Color.Red); z49[0].position.X = 0; z49[0].position.Y = 300;
            z49[1] = LoadPerso.LoadBodyguard1(game, Color.Red); z49[1].position.X = 0; z49[1].position.Y = 450;
            z49[2] = LoadPerso.LoadBodyguard2(game, Color.Red); z49[2].position.X = 2600; z49[2].position.Y = 250;

            Ennemi[] z410 = new Ennemi[4];
            z410[0] = LoadPerso.LoadBodyguard1(game, Color.Red); z410[0].position.X = 2400; z410[0].position.Y = 300;
            z410[1] = LoadPerso.LoadBodyguard1(game, Color.Red); z410[1].position.X = 2310; z410[1].position.Y = 375;
            z410[2] = LoadPerso.LoadBodyguard1(game, Color.Red); z410[2].position.X = 2300; z410[2].position.Y = 270;
            z410[3] = LoadPerso.LoadBodyguard2(game, Color.Red); z410[3].position.X = 50; z410[3].position.Y = 300;


            Ennemi[] z411 = new Ennemi[3];
            z411[0] = LoadPerso.LoadBodyguard1(game, Color.Red); z411[0].position.X = 1600; z411[0].position.Y = 300;
            z411[1] = LoadPerso.LoadBodyguard2(game, Color.Red); z411[1].position.X = 1400; z411[1].position.Y = 450;
            z411[2] = LoadPerso.LoadBodyguard2(game, Color.Red); z411[2].position.X = 3800; z411[2].position.Y = 250;

            Ennemi[] z412 = new Ennemi[2];
            z412[0] = LoadPerso.LoadBodyguard1(game, Color.Red); z412[0].position.X = 1200; z412[0].position.Y = 300;
            z412[1] = LoadPerso.LoadBodyguard2(game, Color.Red); z412[1].position.X = 3600; z412[1].position.Y = 375;


            // Twelve groups holding 5+10+7+4+9+5+7+4+3+4+3+2 = 63 enemies.
            Ennemi[][] z4 = new Ennemi[12][];
            z4[0] = z41;
            z4[1] = z42;
            z4[2] = z43;
            z4[3] = z44;
            z4[4] = z45;
            z4[5] = z46;
            z4[6] = z47;
            z4[7] = z48;
            z4[8] = z49;
            z4[9] = z410;
            z4[10] = z411;
            z4[11] = z412;
            // Registration identical to zone 1.
            foreach (Ennemi[] z4i in z4)
            {
                foreach (Ennemi zi in z4i)
                {
                    zi.addJoueur(p,true);
                    mebManager.addEnnemi(zi);
                   
                    mpm.addEnnemi(zi);
                    myColm.addEnnemi(zi);
                    zi.setCollisionManager(myColm);
                    zi.setSoundManager(msm);
                    zi.gestionPosition(bg);
                    zi.MISAJOURPOSITION(zi);
                }
            }
            // The level receives the groups in z4 order.
            bg.addEnnnemisZ4(z4);
            // Two parts; currentPartie is not set here, and zone 4 music uses one track whatever
            // the part.
            bg.nbParties = 2;
            // The direction is set after the enemies are registered, with the same effect as in
            // the other zones: facing right.
            p.lastDirectionH = p.currentDirectionH = Perso.DirectionHorizontale.droite;
        }
        /// <summary>
        /// Starts zone 5, which holds only one group with a single enemy, then prepares the credits
        /// shown after it.
        /// </summary>
        public void resetZone5()
        {
            introductionLevel.initZone5(game, Color.Black, introText);
            // The level is assigned before reset so the new collision manager is built on it.
            bg = Level.zone5Level(game.Content);
            niveauState = NiveauState.introduction;
            jeuState = JeuState.zone5;
            reset();
            p.position.X = 50;
            p.position.Y = 400;
            p.lastDirectionH = p.currentDirectionH = Perso.DirectionHorizontale.droite;
            //------------ZONE5
            Ennemi[] z51 = new Ennemi[1];
            // The single enemy starts at x 1050, y 330.
            z51[0] = LoadPerso.LoadFrankPlatz(game, Color.Red);
            z51[0].position.X = 1050; z51[0].position.Y = 330;


            // One group of one enemy.
            Ennemi[][] z5 = new Ennemi[1][];
            z5[0] = z51;
            // Registration identical to zone 1.
            foreach (Ennemi[] z5i in z5)
            {
                foreach (Ennemi zi in z5i)
                {
                    zi.addJoueur(p,true);
                    mebManager.addEnnemi(zi);
                    mpm.addEnnemi(zi);
                    myColm.addEnnemi(zi);
                    zi.setCollisionManager(myColm);
                    zi.setSoundManager(msm);
                    zi.gestionPosition(bg);
                    zi.MISAJOURPOSITION(zi);
                }
            }
            /*boss*/
            testo = z51[0];

            // The level receives its single group.
            bg.addEnnnemisZ5(z5);
            // One level part.
            bg.nbParties = 1;
            // Prepares the first credit roll, which Update shows after the conclusion screen that
            // follows this zone.
            generique1.init();
        }
        /// <summary>
        /// Clears the per-stage flags and timers, then builds a new player with a new 20-point
        /// energy bar and new energy-bar, perso, collision and controller managers around it.
        /// Enemies of a previous zone are left behind because all those managers are replaced,
        /// which is why enemies are registered only after this call.
        /// </summary>
        public void reset()
        {
            paused = false;
            gameover = false;
            endStage = false;
            timerGO = 0;
            timerBE = 0;
            timerBoss = 0;
            // All three stage timers restart at 0, so a new stage's game-over, boss-end and zone-1
            // text timings count from scratch.
            timerZ1T1 = 0; timerZ1T2 = 0;
            afficheZ1T1 = false; afficheZ1T2 = false;
            drawGO = false;
            backMM = false;

            // Each reset gets a new bar, so the player's energy does not carry over between zones.
            energyBar = new EnergyBar(game.Content, 20);
            // The character depends on jeuState at call time: zone1 gets one loader, every other
            // state the other. Both are bound to PlayerIndex.One at load.
            if (jeuState == JeuState.zone1) p = LoadPerso.LoadErwin("Mike Erwin", Color.White, energyBar, PlayerIndex.One);
            else p = LoadPerso.LoadJohn("John Adams", Color.White, energyBar, PlayerIndex.One);
            // The combo tracker is created for the new player and stored on it; fight updates it
            // each frame.
            combo = new Combinaison(p);
            p.combos = combo;
            // Replaces the PlayerIndex.One given at load with the pad recorded by setGamer.
            p.index = pi1;

            // Index 0 is the only entry, since nbPlayer is 1.
            directionPerso[0] = p.currentDirectionH;

            //-------------------
            mebManager = new MyEnergyBarManager();
            // The bar is registered under PlayerIndex.One whatever pad pi1 holds.
            mebManager.addJoueur(PlayerIndex.One, energyBar);
            mpm = new MyPersoManager();
            mpm.addJoueur(p);
            //--------Collision-----------
            myColm = new MyCollisionManager(bg);
            // The collision manager is built on bg as it is at this call; the resetZone methods
            // assign bg first so this is the new level.
            myColm.addJoueurPrincipal(p);
            p.setCollisionManager(myColm);
            //------------------------
            mcm = new MyControllerManager(myColm);
            // The controller manager is built on the collision manager and drives the player; the
            // controller manager from setGamer is not this one, because each reset replaces it.
            mcm.addJoueur(p);
            //Sounds

            p.setSoundManager(msm);


            // persos keeps the new player at index 0.
            persos[0] = p;
        }
        /// <summary>
        /// Runs the introduction text; once it ends, the cover is set fully opaque so
        /// transitionFight can fade it out. Here p is the previous pad state parameter, which hides
        /// the player field.
        /// </summary>
        public void introduction(GamePadState k,GamePadState p)
        {
            introductionLevel.Update(k, p);
            if (introductionLevel.End())
            {
                niveauState = NiveauState.transitionFight;
                // 255 is the exact value transitionFight compares against on its first update.
                alphaTransition = 255;
            }
        }
        /// <summary>
        /// Updates the conclusion level and switches to the first credits once the End check here
        /// succeeds, with the cover set opaque.
        /// </summary>
        public void conclusion(GamePadState k,GamePadState p)
        {
            conclusionLevel.Update(k, p);
            if (introductionLevel.End())
            {
                jeuState = JeuState.generique;
                alphaTransition = 255;
            }
        }
        /// <summary>
        /// One update of a fighting stage. When neither pause flag is set it resumes any paused
        /// music, updates the managers, the level and the rain, and checks game over, zone-1 texts
        /// and the boss end. Otherwise it pauses music and, for the pause menu only, handles the
        /// menu's choice.
        /// </summary>
        public void fight(GamePadState keys, GamePadState previousGS)
        {
            // startPaused is the Start-button pause and paused the Back-button menu; either one
            // freezes the whole stage.
            if (!startPaused && !paused)
            {
                // Resumes only a track that reports IsPaused, so the same calls are harmless on
                // every unpaused update and bring the music back after a pause.
                switch (jeuState)
                {
                    case JeuState.zone1:
                        // Zone 1 resumes the rain, its own track and mZ3Boss, the boss track
                        // shared with zone 3.
                        if (msm.pluieZ1.IsPaused)
                        {
                            msm.resumePluie();
                        }
                        if (msm.mZ1_1.IsPaused)
                        {
                            msm.resumeMZ1_1();
                        }
                        if (msm.mZ3Boss.IsPaused)
                        {
                            msm.resumeMZ3Boss();
                        }
                        break;
                    case JeuState.zone2:
                        // Zone 2 has one track per part: part 0, part 1, and the boss track for
                        // any later part.
                        if (bg.currentPartie == 0)
                        {
                            if (msm.mZ2_1.IsPaused)
                            {
                                msm.resumeMZ2_1();
                            }
                        }else if (bg.currentPartie == 1)
                        {
                            if (msm.mZ2_2.IsPaused)
                            {
                                msm.resumeMZ2_2();
                            }
                        }else if (msm.mZ2Boss.IsPaused)
                        {
                            msm.resumeMZ2Boss();
                        }
                        break;
                    case JeuState.zone3:
                        // Zone 3 parts 0 and 1 share mZ3_1; later parts use mZ3Boss.
                        if (bg.currentPartie == 0 || bg.currentPartie == 1)
                        {
                            if (msm.mZ3_1.IsPaused)
                            {
                                msm.resumeMZ3_1();
                            }
                        }
                        else if (msm.mZ3Boss.IsPaused)
                        {
                            msm.resumeMZ3Boss();
                        }
                        break;
                    case JeuState.zone4:
                        if (msm.mZ4_1.IsPaused)
                        {
                            msm.resumeMZ4_1();
                        }
                        break;
                    case JeuState.zone5:
                        if (msm.mZ5.IsPaused)
                        {
                            msm.resumeMZ5();
                        }
                        break;
                }


                // Controllers move the player first, collisions are resolved next, then every
                // character is updated against the level, so this frame's input is seen by the
                // collision pass.
                mcm.Update();
                myColm.Update();
                mpm.Update(bg);

                // ---------TEST COMBOS---------
                combo.Update();
               
                // Read on each unpaused update, so it follows the perso manager's current view.
                gameover = mpm.endGame();
                //-------GAMEOVER? RESET!

                if (gameover)
                {
                    // Losing in zone 1 shows no GAME OVER text: after 300 updates the stage starts
                    // its fade-out, and transition then leads to zone 2 or the trial screen just
                    // as a win would.
                    if (jeuState == JeuState.zone1)
                    {
                        if (timerGO > 300)
                        {
                            niveauState = NiveauState.transition;
                        }
                    }
                    else if (timerGO > 120 && timerGO < 300)
                    {
                        // At 60 updates a second, for example, this is roughly seconds 2 to 5
                        // after the loss; at timerGO exactly 300 neither branch runs and the exit
                        // happens on the next update.
                        drawGO = true;
                    }
                    else if (timerGO > 300)
                    {
                        // Stops the track that the current zone and part are playing before
                        // leaving to the main menu.
                        switch (jeuState)
                        {
                            case JeuState.zone2:
                                if (bg.currentPartie == 0)
                                {
                                    msm.stopMZ2_1();
                                }
                                else if (bg.currentPartie == 1)
                                {
                                    msm.stopMZ2_2();
                                }
                                else
                                {
                                    msm.stopMZ2Boss();
                                }
                                break;
                            case JeuState.zone3:
                                if (bg.currentPartie == 0 || bg.currentPartie == 1)
                                {
                                    msm.stopMZ3_1();
                                }
                                else
                                {
                                    msm.stopMZ3Boss();
                                }
                                break;
                            case JeuState.zone4:
                                msm.stopMZ4_1();
                                break;
                            case JeuState.zone5:
                                msm.stopMZ5();
                                break;
                        }
                        // The next Update sees backMM and raises the flag returned by BackMM.
                        jeuState = JeuState.backMM;
                    }
                    // The counter moves after the checks, so the first update of a game over sees
                    // 0.
                    timerGO++;
                }

                // The level and rain keep updating during a game over, so the scene stays alive
                // behind the text.
                bg.Update(keys, previousGS, myColm);
                pluie.Update();
                // The first zone-1 line starts when part 0 reaches step 2 and that step has
                // started; the timer grows on each update while the condition holds.
                if (jeuState == JeuState.zone1 && bg.parties[0].currentEtape == 2 && bg.parties[0].etapes[2].start)
                {
                    afficheZ1T1 = true;
                    timerZ1T1++;
                }
                
                // The second zone-1 line needs step 4 started and its wave 1 under way.
                if (jeuState == JeuState.zone1 && bg.parties[0].currentEtape == 4
                    && bg.parties[0].etapes[4].start && bg.parties[0].etapes[4].currentVague == 1)
                {
                    afficheZ1T2 = true;
                    timerZ1T2++;
                }

                // The boss result is latched into endStage, which only reset clears, so the exit
                // proceeds even if bossBattu later reads false.
                if (bg.bossBattu)
                {//bossBattu
                    endStage = true;
                   
                }

                if (endStage)
                {
                    // About 300 updates after the boss falls the fade-out begins; timerBE keeps
                    // growing while transition runs.
                    if (timerBE>300)
                    {
                        niveauState = NiveauState.transition;
                    }
                    timerBE++;
                }
                
            }
            else
            {
                // The Start pause only silences the music; nothing else updates until Start is
                // pressed again.
                if (startPaused)
                {
                    switch (jeuState)
                    {
                        case JeuState.zone1:
                            // The rain is paused without checking whether it plays, while the two
                            // zone-1 tracks are paused only if IsPlaying.
                            msm.pausePluie();
                            if (msm.mZ1_1.IsPlaying)
                            {
                                msm.pauseMZ1_1();
                            }
                            if (msm.mZ3Boss.IsPlaying)
                            {
                                msm.pauseMZ3Boss();
                            }
                            break;
                        case JeuState.zone2:
                            if (bg.currentPartie == 0)
                            {
                                msm.pauseMZ2_1();
                            }
                            else if (bg.currentPartie == 1)
                            {
                                msm.pauseMZ2_2();
                            }
                            else
                            {
                                msm.pauseMZ2Boss();
                            }
                            break;
                        case JeuState.zone3:
                            if (bg.currentPartie == 1 || bg.currentPartie == 0)
                            {
                                msm.pauseMZ3_1();
                            }
                            else
                            {
                                msm.pauseMZ3Boss();
                            }
                            break;
                        case JeuState.zone4:
                            msm.pauseMZ4_1();
                            break;
                        case JeuState.zone5:
                            msm.pauseMZ5();
                            break;

                    }
                }
                else
                {
                    // The Back menu also silences the music on every update, then lets the pause
                    // menu read the pad and acts on the state it reports.
                    switch (jeuState)
                    {
                        case JeuState.zone1:
                            msm.pausePluie();
                            if (msm.mZ1_1.IsPlaying)
                            {
                                msm.pauseMZ1_1();
                            }
                            if (msm.mZ3Boss.IsPlaying)
                            {
                                msm.pauseMZ3Boss();
                            }
                            break;
                        case JeuState.zone2:
                            if (bg.currentPartie == 0)
                            {
                                msm.pauseMZ2_1();
                            }else if (bg.currentPartie == 1)
                            {
                                msm.pauseMZ2_2();
                            }
                            else
                            {
                                msm.pauseMZ2Boss();
                            }
                            break;
                        case JeuState.zone3:
                            if (bg.currentPartie == 1 || bg.currentPartie == 0)
                            {
                                msm.pauseMZ3_1();
                            }
                            else
                            {
                                msm.pauseMZ3Boss();
                            }
                            break;
                        case JeuState.zone4:
                            msm.pauseMZ4_1();
                            break;
                        case JeuState.zone5:
                            msm.pauseMZ5();
                            break;
                    }
                    // The menu receives the same current and previous pad states as the game, so
                    // it can detect presses itself.
                    pauseMenu.Update(keys, previousGS);
                    switch (pauseMenu.getState())
                    {
                        case PauseMenu.PauseMenuState.backjeu:
                            // Closing the menu only clears the flag; the music comes back on the
                            // next fight update through the IsPaused checks at its top.
                            paused = false;
                            break;
                        case PauseMenu.PauseMenuState.backmm:
                            // Going back to the main menu stops the current track first, choosing
                            // it by zone and part as the pause did.
                            switch (jeuState)
                            {
                                case JeuState.zone1:
                                    msm.stopPluie();
                                    if (msm.mZ1_1.IsPaused)
                                    {
                                        msm.stopMZ1_1();
                                    }
                                    if (msm.mZ3Boss.IsPaused)
                                    {
                                        msm.stopMZ3Boss();
                                    }
                                    break;
                                case JeuState.zone2:
                                    if (bg.currentPartie == 0)
                                    {
                                        msm.stopMZ2_1();
                                    }
                                    else if (bg.currentPartie == 1)
                                    {
                                        msm.stopMZ2_2();
                                    }
                                    else
                                    {
                                        msm.stopMZ2Boss();
                                    }
                                    break;
                                case JeuState.zone3:
                                    if (bg.currentPartie == 1 || bg.currentPartie == 0)
                                    {
                                        msm.stopMZ3_1();
                                    }
                                    else
                                    {
                                        msm.stopMZ3Boss();
                                    }
                                    break;
                                case JeuState.zone4:
                                    msm.stopMZ4_1();
                                    break;
                                case JeuState.zone5:
                                    msm.stopMZ5();
                                    break;
                            }
                            // The next Update turns this state into the BackMM flag.
                            jeuState = JeuState.backMM;
                            break;
                        case PauseMenu.PauseMenuState.exit:
                            // Exit ends the whole game, not just the session.
                            game.Exit();
                            break;
                    }
                }
            
            }                 
                    
        }
        public void conclusion()
        {

        }
        /// <summary>
        /// Per-update entry point. Non-fighting states run their own screen and move on when it
        /// ends; the fighting states handle the Back and Start presses first and then run the step
        /// that matches niveauState.
        /// </summary>
        public void Update(GamePadState keys, GamePadState previousGS)
        {
            
            switch (jeuState)
            {
                // When the first credits end the session returns to the main menu.
                case JeuState.generique:
                    generique1.Update(keys,previousGS);
                    if (generique1.End())
                    {
                        jeuState = JeuState.backMM;
                    }
                    break;
                case JeuState.generique2:
                    generique2.Update(keys, previousGS);
                    if (generique2.End()) jeuState = JeuState.backMM;
                    break;
                // TrialMode decides when to leave this state, by going to the menu or by starting
                // zone 2.
                case JeuState.trialMode:
                    TrialMode(keys, previousGS);
                    break;
                // The flag stays true; BackMM reports it to the caller.
                case JeuState.backMM:
                    backMM = true;
                    break;
                // Ending the conclusion leads to the first credits, whose end then leads to the
                // main menu.
                case JeuState.conclusion:
                    conclusionLevel.Update(keys, previousGS);
                    if (conclusionLevel.End())
                    {
                        jeuState = JeuState.generique;
                    }
                    break;
                // Only zone1 to zone5 and sovietlevel reach this branch.
                default:
                    //----------PAUSE----------
                    if (keys.Buttons.Back == ButtonState.Pressed)
                    {
                        // Comparing with the previous state reacts only on the update the button
                        // goes down, so holding Back toggles the menu once.
                        if (previousGS.Buttons.Back == ButtonState.Released)
                        {
                            // Neither pause can open during the introduction text.
                            if (niveauState != NiveauState.introduction)
                            {
                                if(jeuState!=JeuState.generique || jeuState !=JeuState.generique2)
                                {
                                    // The menu cannot open over a Start pause; each time it is
                                    // toggled, pauseMenu.init resets it.
                                    if (!startPaused)
                                    {
                                        paused = !paused; pauseMenu.init();
                                    }
                                }
                            }
                        }
                    }

                    // Start uses the same press detection as Back.
                    if (keys.Buttons.Start == ButtonState.Pressed)
                    {
                        if (previousGS.Buttons.Start == ButtonState.Released)
                        {
                            if (niveauState != NiveauState.introduction)
                            {
                                if (jeuState != JeuState.generique || jeuState != JeuState.generique2)
                                {
                                    // The Start pause cannot begin while the menu is open, so at
                                    // most one of the two flags is set.
                                    if (!paused)
                                    {
                                        startPaused = !startPaused;
                                    }
                                }
                            }
                        }
                    }
                    //-------------------------
                    switch (niveauState)
                    {
                        // Each zone state runs exactly one of these four steps per update.
                        case NiveauState.introduction:
                            introduction(keys,previousGS);
                            break;
                        case NiveauState.transitionFight:
                            transitionFight();
                            break;
                        case NiveauState.fight:
                            fight(keys, previousGS);
                            break;
                        case NiveauState.transition:
                            transition();
                            break;


                    }

                    break;
              }
           
        }
        /// <summary>
        /// Fades the cover out after the introduction. On its first update it runs one fight step
        /// with empty pad states, so the stage is updated once before it is revealed; when the
        /// alpha reaches 0 it enters fight and starts the zone's music.
        /// </summary>
        public void transitionFight()
        {
            // Zone-1 rain starts with the fade, before the zone's music.
            if (jeuState == JeuState.zone1 && !msm.pluieZ1.IsPlaying)
            {
                msm.playPluie();
            }
            // The exact test on 255 holds only on the first update, because introduction set that
            // value and the subtraction below moves it on.
            if (alphaTransition == 255) fight(new GamePadState(), new GamePadState());
            pluie.Update();
            // From 255, at 2.5 per update the alpha reaches 0 on the 102nd update.
            alphaTransition -= 2.5f;
            if (alphaTransition <= 0)
            {
                // Clamped to 0 so the byte cast below never sees a negative value.
                alphaTransition = 0;
                niveauState = NiveauState.fight;
                // The track is picked as in fight: by zone, and for zones 2 and 3 by
                // currentPartie.
                switch (jeuState)
                {
                    case JeuState.zone1:
                        msm.playMZ1_1();
                        break;
                    case JeuState.zone2:
                        if (bg.currentPartie == 0)
                        {
                            msm.playMZ2_1();
                        }
                        else if (bg.currentPartie == 1)
                        {
                            msm.playMZ2_2();
                        }
                        else
                        {
                            msm.playMZ2Boss();
                        }
                        break;
                    case JeuState.zone3:
                        if (bg.currentPartie == 0 || bg.currentPartie == 1)
                        {
                            msm.playMZ3_1();
                        }
                        else
                        {
                            msm.playMZ3Boss();
                        }
                        break;
                    case JeuState.zone4:
                        msm.playMZ4_1();
                        break;
                    case JeuState.zone5:
                        msm.playMZ5();
                        break;

                }
            }
            // The float alpha becomes the cover's alpha byte; 252.5, for example, is truncated to
            // 252.
            colorTransition.A = (byte)alphaTransition;
        }
        /// <summary>
        /// Fades the cover in after a stage ends. Once the alpha passes 255 it resets to 0, stops
        /// the zone's music and loads the next zone or screen, whose introduction later sets the
        /// alpha back to 255.
        /// </summary>
        public void transition()
        {
            
            // From 0, at 4.5 per update the alpha first exceeds 255 on the 57th update (57 × 4.5 =
            // 256.5).
            alphaTransition += 4.5f;
            if (alphaTransition > 255)
            {
                // Set back to 0 before the next zone loads, so the cover is clear during its
                // introduction.
                alphaTransition = 0;
                switch (jeuState)
                {
                    case JeuState.zone1:
                        msm.stopPluie();
                        if (msm.mZ1_1.IsPlaying)
                        {
                            msm.stopMZ1_1();
                        }
                        if (msm.mZ3Boss.IsPlaying)
                        {
                            msm.stopMZ3Boss();
                        }
                        // A trial copy stops after zone 1 and shows the trial screen; a full copy
                        // goes on to zone 2.
                        if (Guide.IsTrialMode)
                        {
                            jeuState = JeuState.trialMode;
                            tms.init();
                        }
                        else
                        {
                            resetZone2();
                        }
                        break;
                    case JeuState.zone2:
                        if (bg.currentPartie == 0)
                        {
                            msm.stopMZ2_1();
                        }
                        else if (bg.currentPartie == 1)
                        {
                            msm.stopMZ2_2();
                        }
                        else
                        {
                            msm.stopMZ2Boss();
                        }
                        // resetZone3 sets jeuState and niveauState itself, so the next update
                        // starts that zone's introduction.
                        resetZone3();
                        break;
                    case JeuState.zone3:
                        if (bg.currentPartie == 0 || bg.currentPartie == 1)
                        {
                            msm.stopMZ3_1();
                        }
                        else
                        {
                            msm.stopMZ3Boss();
                        }
                        resetZone4();
                        break;
                    case JeuState.zone4:
                        msm.stopMZ4_1();
                        resetZone5();
                        break;
                    case JeuState.zone5:
                        // After zone 5 the conclusion screen is reinitialised and shown; Update
                        // moves from it to the first credits.
                        jeuState = JeuState.conclusion;
                        msm.stopMZ5();
                        conclusionLevel.initZone6(game, Color.White, bold);
                        break;
                    // After the soviet level the second credits are shown.
                    case JeuState.sovietlevel:
                        jeuState = JeuState.generique2;
                        break;
                    case JeuState.generique:
                        retourMainMenu();
                        break;
                    case JeuState.generique2:
                        retourMainMenu();
                        break;
                }

            }
            colorTransition.A = (byte)alphaTransition;

        }
        public void resetGenerique()
        {
        }
        public void resetGenerique2()
        {
        }
        /// <summary>
        /// Runs the trial screen. Buying is offered only when a gamer is signed in on pi1, is
        /// signed in to Live and may purchase content. Choice 1 goes back to the main menu, choices
        /// 777 and 2 open the marketplace; once the game is no longer a trial, zone 2 starts.
        /// </summary>
        public void TrialMode(GamePadState keys, GamePadState previousGS)
        {
            // Looked up again on each update, so signing in or out while on this screen changes
            // the offer.
            gamer = Microsoft.Xna.Framework.GamerServices.Gamer.SignedInGamers[pi1];
            bool buy;
            // No gamer on that pad counts the same as a gamer without purchase rights: buy is
            // false.
            if (gamer != null)
            {
                if (gamer.IsSignedInToLive )
                {
                    if (gamer.Privileges.AllowPurchaseContent) //si je peux acheter le jeu MAIS QUE je suis en trial mode
                    {
                        buy = true;
                    }
                    else buy = false;
                }
                else buy = false;
            }else buy = false;
            // The trial screen gets the pad states and whether buying is allowed.
            tms.Update(keys, previousGS,buy);
            // This local i hides the float field of the same name.
            int i = tms.getChoix();
            if (i == 1) jeuState = JeuState.backMM;
            else if(i == 777 || i == 2)
            {
                // The trial screen is reset after the marketplace call so it does not return the
                // same choice again on the next update.
                Microsoft.Xna.Framework.GamerServices.Guide.ShowMarketplace(pi1);
                tms.init();
            }
            // After a purchase the run continues at zone 2; resetZone2 changes jeuState, so this
            // method is no longer called.
            if (!Guide.IsTrialMode)
            {
                resetZone2();
            }
        }
        public void retourMainMenu()
        {
        }
        /// <summary>
        /// Polled by the caller; true once the session has reached the backMM state.
        /// </summary>
        public bool BackMM()
        {
            return backMM;
        }
        /// <summary>
        /// Draws a fight frame: the scene for the zone, the HUD, then whichever pause overlay is
        /// active, so both overlays appear over the game.
        /// </summary>
        public void DrawFight(SpriteBatch spriteBatch)
        {
            game.GraphicsDevice.Clear(Color.Black);
            // Zone 1 has its own tinted, rainy drawing; zone 4 uses DrawZone4; the rest draw the
            // background and characters untinted.
            if (jeuState == JeuState.zone1)
            {
                DrawZone1(spriteBatch);
            }
            else if (jeuState == JeuState.zone4)
            {
                DrawZone4(spriteBatch);
            }
            else
            {
                DrawBackground(spriteBatch, Color.White);
                mpm.Draw(spriteBatch, Color.White);
            }
            DrawHUD(spriteBatch);
            if (startPaused)
            {
                spriteBatch.Begin();
                // Texts are centred on a 1280-pixel width: a string 400 pixels wide, for example,
                // starts at (1280 - 400) / 2 = 440.
                spriteBatch.DrawString(pause, "PAUSE", new Vector2((1280 - pause.MeasureString("PAUSE").X) / 2, 200), Color.White);
                spriteBatch.DrawString(textePause, "Sorry, press BACK for the Pause Menu", new Vector2((1280 - textePause.MeasureString("Sorry, press BACK for the Pause Menu").X) / 2, 250), Color.White);
                spriteBatch.End();
            }
            // The pause menu is drawn last, on top of the HUD.
            if (paused)
            {
                //draw pause
                pauseMenu.Draw();
            }
        }
        /// <summary>
        /// Draws the screen for the current jeuState; the fighting states choose the drawing by
        /// niveauState, matching the step Update runs.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch)
        {
            switch (jeuState)
            {
                case JeuState.generique:
                    // Full-screen states clear to black before drawing.
                    game.GraphicsDevice.Clear(Color.Black);
                    generique1.Draw(spriteBatch);
                    break;
                case JeuState.conclusion:
                    game.GraphicsDevice.Clear(Color.Black);
                    conclusionLevel.Draw(spriteBatch);
                    break;
                case JeuState.generique2:
                    game.GraphicsDevice.Clear(Color.Black);
                    generique2.Draw(spriteBatch);
                    break;
                case JeuState.trialMode:
                    game.GraphicsDevice.Clear(Color.Black);
                    tms.Draw();
                    break;
                // The six fighting states share the same four-way choice: introduction text,
                // fight, fade-out or fade-in.
                case JeuState.zone1:
                    switch (niveauState)
                    {
                        case NiveauState.introduction:
                            introductionLevel.Draw(spriteBatch);
                            break;
                        case NiveauState.fight:
                            DrawFight(spriteBatch);
                            break;
                        case NiveauState.transition:
                            DrawTransition(spriteBatch);
                            break;
                        case NiveauState.transitionFight:
                            DrawTransitionFight(spriteBatch);
                            break;
                    }
                    break;
                case JeuState.zone2:
                    switch (niveauState)
                    {
                        case NiveauState.introduction:
                            introductionLevel.Draw(spriteBatch);
                            break;
                        case NiveauState.fight:
                            DrawFight(spriteBatch);
                            break;
                        case NiveauState.transition:
                            DrawTransition(spriteBatch);
                            break;
                        case NiveauState.transitionFight:
                            DrawTransitionFight(spriteBatch);
                            break;
                    }
                    break;
                case JeuState.zone3:
                    switch (niveauState)
                    {
                        case NiveauState.introduction:
                            introductionLevel.Draw(spriteBatch);
                            break;
                        case NiveauState.fight:
                            DrawFight(spriteBatch);
                            break;
                        case NiveauState.transition:
                            DrawTransition(spriteBatch);
                            break;
                        case NiveauState.transitionFight:
                            DrawTransitionFight(spriteBatch);
                            break;
                    }
                    break;
                case JeuState.zone4:
                    switch (niveauState)
                    {
                        case NiveauState.introduction:
                            introductionLevel.Draw(spriteBatch);
                            break;
                        case NiveauState.fight:
                            DrawFight(spriteBatch);
                            break;
                        case NiveauState.transition:
                            DrawTransition(spriteBatch);
                            break;
                        case NiveauState.transitionFight:
                            DrawTransitionFight(spriteBatch);
                            break;
                    }
                    break;
                case JeuState.zone5:
                    switch (niveauState)
                    {
                        case NiveauState.introduction:
                            introductionLevel.Draw(spriteBatch);
                            break;
                        case NiveauState.fight:
                            DrawFight(spriteBatch);
                            break;
                        case NiveauState.transition:
                            DrawTransition(spriteBatch);
                            break;
                        case NiveauState.transitionFight:
                            DrawTransitionFight(spriteBatch);
                            break;
                    }
                    break;
                case JeuState.sovietlevel:
                    switch (niveauState)
                    {
                        case NiveauState.introduction:
                            introductionLevel.Draw(spriteBatch);
                            break;
                        case NiveauState.fight:
                            DrawFight(spriteBatch);
                            break;
                        case NiveauState.transition:
                            DrawTransition(spriteBatch);
                            break;
                        case NiveauState.transitionFight:
                            DrawTransitionFight(spriteBatch);
                            break;
                    }
                    break;
                // Nothing is drawn or cleared while the caller is leaving for the main menu.
                case JeuState.backMM:
                    break;
            }
            
        }

        /// <summary>
        /// Draws only the cover, at the current alpha, over what is already on screen.
        /// </summary>
        public void DrawTransition(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            spriteBatch.Draw(ecranTransition, new Vector2(0, 0), colorTransition);
            spriteBatch.End();
        }

        /// <summary>
        /// Draws the stage under the cover as it fades out; the stage is drawn only once the alpha
        /// is below 250, so for the first updates (255, 252.5, 250) just the cover is drawn.
        /// </summary>
        public void DrawTransitionFight(SpriteBatch spriteBatch)
        {
            // At 247.5, the third fade step, the stage appears under a nearly opaque cover.
            if (alphaTransition < 250)
            {
                game.GraphicsDevice.Clear(Color.Black);
                if (jeuState == JeuState.zone1)
                {
                    DrawZone1(spriteBatch);
                }
                else if (jeuState == JeuState.zone4)
                {
                    DrawZone4(spriteBatch);
                }
                else
                {
                    DrawBackground(spriteBatch, Color.White);
                    mpm.Draw(spriteBatch, Color.White);
                }

            }
            spriteBatch.Begin();
            spriteBatch.Draw(ecranTransition, new Vector2(0, 0), colorTransition);
            spriteBatch.End();
        }
        /// <summary>
        /// Draws zone 4 with the background and characters at a white tint.
        /// </summary>
        public void DrawZone4(SpriteBatch spriteBatch)
        {
            spriteBatch.Begin();
            spriteBatch.End();
            DrawBackground(spriteBatch, Color.White);
            mpm.Draw(spriteBatch, Color.White);

        }
        /// <summary>
        /// Draws zone 1 in layers: the tinted background, rain splashes, the characters in light
        /// grey, then rain drops over them.
        /// </summary>
        public void DrawZone1(SpriteBatch spriteBatch)
        {
            // The background is tinted with (24, 103, 183), a blue tone, while the other zones use
            // white, which leaves colours unchanged.
            DrawBackground(spriteBatch, new Color(24, 103, 183, 255));


            spriteBatch.Begin();



            spriteBatch.End();

            // Both rain calls get the level's horizontal position from bg.levelPositionX so the
            // rain is drawn relative to the level.
            pluie.DrawEclats(spriteBatch, bg.levelPositionX());
            // Characters are tinted (210, 210, 210) here, slightly darker than in the other zones.
            mpm.Draw(spriteBatch, new Color(210, 210, 210, 255));
            pluie.DrawGouttes(spriteBatch, bg.levelPositionX());
        }
        /// <summary>
        /// Draws the current level and passes it the player's position, so the background is drawn
        /// relative to where the player stands.
        /// </summary>
        public void DrawBackground(SpriteBatch spriteBatch, Color color)
        {
            bg.Draw(spriteBatch, p.position, color);
        }
        /// <summary>
        /// Draws the game-over text and the zone-1 lines in one sprite batch, then the energy bars
        /// through the energy-bar manager after that batch has ended.
        /// </summary>
        public void DrawHUD(SpriteBatch spriteBatch)
        {

            spriteBatch.Begin();

            // drawGO is only set outside zone 1, between update 121 and 299 of a game over.
            if (drawGO)
            {
                spriteBatch.DrawString(pause, "GAME OVER", new Vector2((1280 - pause.MeasureString("GAME OVER").X) / 2, 200), Color.White);
            }
            // The first line stays up while its timer is below 500; the timer grows only while
            // fight's condition holds, so this text can stay up longer if the condition stops
            // holding.
            if (afficheZ1T1 && timerZ1T1 < 500)
            {
                spriteBatch.DrawString(pause, txtZ1T1, new Vector2((1280 - pause.MeasureString(txtZ1T1).X) / 2, 650), Color.White);
            }
            // The second line pair stays up while its timer is below 360.
            if (afficheZ1T2 && timerZ1T2 < 360)
            {
                spriteBatch.DrawString(pause, txtZ1T2_1, new Vector2((1280 - pause.MeasureString(txtZ1T2_1).X) / 2, 600), Color.White);
                spriteBatch.DrawString(pause, txtZ1T2_2, new Vector2((1280 - pause.MeasureString(txtZ1T2_2).X) / 2, 650), Color.White);
            }

            spriteBatch.End();
            //---------------
            mebManager.Draw(spriteBatch);
            mebManager.Draw(spriteBatch);
        }
    }
}
