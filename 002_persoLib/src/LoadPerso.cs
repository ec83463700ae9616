/*
 * Builds the fighters' animation sets and turns them into ready-to-use Joueur and Ennemi objects.
 * initLoadPerso must run first: it creates the shared content manager rooted at
 * Content/Personnages, loads the whole-character sheets and the impact texture, and creates the
 * Random that every Ennemi receives. Each LoadAnimationX method fills the shared static Animation
 * fields with frames, each a rectangle plus two integers, adds them in a fixed order to a
 * collector Joueur or Ennemi, and keeps that object's animation array in a per-character static
 * field. The LoadX methods at the end call their LoadAnimationX, then build the real character and
 * attach that array, a sheet texture, the impact texture and per-character values. LoadJuan,
 * LoadErwin2 and Load instead load one texture per frame from their own folder and add the
 * animations straight to the character they return.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace persoLib
{
    public class LoadPerso
    {
        #region Textures

        /// <summary>
        /// Per-frame textures that LoadJuan, LoadErwin2 and Load fill from their own content
        /// folders. Each of those calls reassigns them, so after a load they hold the images of the
        /// most recent of those three calls, whichever character that was.
        /// </summary>
        private static Texture2D gardeText;
        private static Texture2D ct1;
        private static Texture2D ct2;
        private static Texture2D ct3;
        private static Texture2D ct4;

        private static Texture2D pj1;
        private static Texture2D pj2;
        private static Texture2D projection1;
        private static Texture2D coupPied1;
        private static Texture2D touchePJ1;
        private static Texture2D touchePJ2;
        private static Texture2D touchePJ3;
        private static Texture2D touchePJ4;
        private static Texture2D touchePJ5;
        private static Texture2D toucheProjection1;
        private static Texture2D coupPied2;
        private static Texture2D hit;
        private static Texture2D hit2;
        private static Texture2D kd;
        private static Texture2D kd2;
        private static Texture2D poing1;
        private static Texture2D poing2;
        private static Texture2D poing3;
        private static Texture2D parade1;
        private static Texture2D parade2;
        private static Texture2D esquiveBas1;
        private static Texture2D esquiveBas2;
        private static Texture2D marche1;
        private static Texture2D marche2;
        private static Texture2D marche3;

        /// <summary>
        /// Images for the attrapeur and attrape animations; catched is also the first frame of
        /// toucheCt in the textured loaders.
        /// </summary>
        private static Texture2D catched;
        private static Texture2D catching;
        private static Texture2D catching2;

        private static Texture2D coupGenou1;
        private static Texture2D coupGenou2;
        private static Texture2D hitGenou1;
        private static Texture2D hitGenou2;

        /// <summary>
        /// Two-slot array that every loader recreates; only LoadJuan, LoadErwin2 and Load load
        /// textures into its slots, and the textured esquiveArriere frames read them by index 0 and
        /// 1.
        /// </summary>
        private static Texture2D[] esquiveA;

        ///******************* ANIMATIONS **************************/

        private static Animation pj;
        /// <summary>
        /// Working Animation fields shared by all loaders. Every loader assigns new Animation
        /// objects to them before adding frames, so a character whose array was stored earlier
        /// keeps its own objects when a later loader reassigns these fields. The fields only ever
        /// describe the character built last, and two loaders running at the same time would mix
        /// their frames.
        /// </summary>
        private static Animation ct;
        private static Animation toucheCt;
        private static Animation projection;
        private static Animation toucheProjection;
        private static Animation touchePJ;

        private static Animation toucheGenou;
        private static Animation genou;

        private static Animation attrapeur;
        private static Animation attrape;

        private static Animation esquiveArriere;
        private static Animation parade;
        private static Animation poing;
        private static Animation pied;
        private static Animation esquiveBas;
        private static Animation marche;
        private static Animation garde;
        private static Animation touche;

        private static Animation ausol;

        /// <summary>
        /// Holds the Joueur most recently created by LoadJuan, LoadErwin2, LoadAnimationErwin,
        /// LoadAnimationJohn, LoadJohn or LoadErwin; each of them overwrites it.
        /// </summary>
        private static Joueur p;
        private static Vector2 v;

        /// <summary>
        /// Shared content manager created by initLoadPerso with root Content/Personnages.
        /// LoadAnimationErwin and LoadAnimationJohn use it and briefly change its root; LoadJuan,
        /// LoadErwin2 and Load declare a local with the same name that hides this field inside
        /// them.
        /// </summary>
        private static MyContentManager Content;

        #endregion



        /// <summary>
        /// Per-character animation arrays. Each is assigned by its LoadAnimationX method from the
        /// collector object's animation member and then attached by the matching LoadX method;
        /// animationFinalBoss is the one filled by LoadAnimationFrankPlatz and read by
        /// LoadFrankPlatz.
        /// </summary>
        static Animation[] animationVanDat;
        static Animation[] animationFinalBoss;
        static Animation[] animationCrazy1;
        static Animation[] animationCrazy2;
        static Animation[] animationBodyguard0;
        static Animation[] animationBodyguard1;
        static Animation[] animationBodyguard2;
        static Animation[] animationMiles;
        static Animation[] animationErwin;
        static Animation[] animationJohn;
        static Animation[] animationDjob;
        static Animation[] animationDjib;
        static Animation[] animationDjab;
        static Animation[] animationHakim;
        static Animation[] animationMustafa;
        /// <summary>
        /// Impact texture loaded once in initLoadPerso and given to every character built by the
        /// LoadX methods at the end of the class; LoadJuan, LoadErwin2 and Load load their own
        /// impact texture instead.
        /// </summary>
        static Texture2D impact;
        /// <summary>
        /// Whole-character sheets whose rectangles the texture-less frames refer to: textureEnnemis
        /// is given to Djib, Djob, Djab, Miles, Mustafa and Hakim, textureEnnemis2 to the three
        /// bodyguards and Van Dat, and textureErwin, textureJohn and textureFrank to LoadErwin,
        /// LoadJohn and LoadFrankPlatz.
        /// </summary>
        static Texture2D textureErwin;
        static Texture2D textureJohn;
        static Texture2D textureFrank;
        static Texture2D textureEnnemis;
        static Texture2D textureEnnemis2;
        static Texture2D textureEnnemis3;

        /// <summary>
        /// One Random created in initLoadPerso and passed to every Ennemi constructor in this
        /// class, collectors included, so all enemies share this single instance; it is null until
        /// initLoadPerso has run.
        /// </summary>
        static Random random;

        /// <summary>
        /// Must run before any other method here: it sets Content, impact, the sheet textures and
        /// random, all of which the LoadAnimation and LoadX methods read. Calling it again replaces
        /// the content manager and loads every sheet again through the new one.
        /// </summary>
        public static void initLoadPerso(Game game)
        {
            // game.Services gives the content manager access to the graphics device service it
            // needs to create Texture2D objects.
            Content = new MyContentManager(game.Services);
            // Asset names below resolve relative to this root, so "Erwin" loads
            // Content/Personnages/Erwin; LoadAnimationErwin and LoadAnimationJohn set this same
            // root again after their temporary switch.
            Content.RootDirectory = "Content/Personnages";

            // Loaded before the sheets; every LoadX method at the end of the class hands this same
            // Texture2D object to the character it builds.
            impact = Content.Load<Texture2D>("impact");
            textureErwin = Content.Load<Texture2D>("Erwin");
            textureJohn = Content.Load<Texture2D>("JohnAdams");
            textureFrank = Content.Load<Texture2D>("FrankPlatz");
            textureEnnemis2 = Content.Load<Texture2D>("Ennemis2");
            textureEnnemis = Content.Load<Texture2D>("Ennemis");
            textureEnnemis3 = Content.Load<Texture2D>("Ennemis3");


            // These preset arrays are replaced wholesale when the matching LoadAnimation method
            // assigns the collector's animation array, so their lengths here do not limit how many
            // animations a character gets; LoadAnimationDjib, for example, makes 27 add calls
            // against the 19 slots allocated here.
            animationErwin = new Animation[25];
            animationDjib = new Animation[19];
            animationDjab = new Animation[19];
            animationDjob = new Animation[19];
            animationHakim = new Animation[19];
            animationMustafa = new Animation[19];
            animationBodyguard0 = new Animation[25];
            animationBodyguard1 = new Animation[25];
            animationBodyguard2 = new Animation[25];

            // Created last; an Ennemi built before initLoadPerso completes would receive a null
            // Random.
            random = new Random();
        }

        #region Animations

        /// <summary>
        /// Builds a playable Joueur of type juan from individual frame textures in Content/Perso.
        /// The steps run in a fixed order: create the player, create the Animation objects, load
        /// every frame texture into the static fields, add frames to the animations, then add the
        /// nineteen animations to the player. It writes the shared static fields throughout, so no
        /// other loader may run during it.
        /// </summary>
        public static Joueur LoadJuan(string nom, Game game, Color color, EnergyBar e, PlayerIndex pi, bool play)
        {
            // A new local manager for each call hides the static Content, so this player's
            // textures come from Content/Perso rather than the folder initLoadPerso set.
            MyContentManager Content = new MyContentManager(game.Services);

            Content.RootDirectory = "Content/Perso";

            // Instantiate the Animations 

            v = new Vector2(0, 0);
            // The Joueur exists before any frame is built so the finished animations can be added
            // to it at the end; the static p keeps a reference to it as well.
            p = new Joueur(nom, pi, color, e);
            p.typeJoueur = Joueur.TypeJoueur.juan;
            // The count given to each Animation in this method matches the frames added to it
            // further down, e.g. poing gets 3, touchePJ 5 and toucheCt 6.
            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);



            // Every texture is loaded before the add calls below read the static fields; an add
            // placed before its load would pick up whatever an earlier loader left in that field,
            // or null.
            hitGenou1 = Content.Load<Texture2D>("hitGenou1");
            hitGenou2 = Content.Load<Texture2D>("hitGenou2");
            coupGenou1 = Content.Load<Texture2D>("genou1");
            coupGenou2 = Content.Load<Texture2D>("genou2");

            // attrapeur is built from parade2 followed by these two images, and catched is the
            // single attrape frame and the first toucheCt frame.
            catching = Content.Load<Texture2D>("attrapeur");
            catching2 = Content.Load<Texture2D>("attrapeur2");
            catched = Content.Load<Texture2D>("attrape");

            // The four hitPJ images are reused by touchePJ, toucheProjection and toucheCt, each
            // time with different integer pairs.
            touchePJ1 = Content.Load<Texture2D>("hitPJ1");
            touchePJ2 = Content.Load<Texture2D>("hitPJ2");
            touchePJ3 = Content.Load<Texture2D>("hitPJ3");
            touchePJ4 = Content.Load<Texture2D>("hitPJ4");
            touchePJ5 = Content.Load<Texture2D>("kd");
            toucheProjection1 = Content.Load<Texture2D>("hitProjection1");

            // Frames for pj and projection; in the rectangle-based enemy loaders these slots
            // usually hold 0×0 frames instead.
            pj1 = Content.Load<Texture2D>("PJ1");
            pj2 = Content.Load<Texture2D>("PJ2");
            projection1 = Content.Load<Texture2D>("projection1");

            // The four images for ct, added in numeric order with sizes 105×123, 103×188, 143×175
            // and 220×55.
            ct1 = Content.Load<Texture2D>("ciseauTete1");
            ct2 = Content.Load<Texture2D>("ciseauTete2");
            ct3 = Content.Load<Texture2D>("ciseauTete3");
            ct4 = Content.Load<Texture2D>("ciseauTete4");

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);


            // The player gets the impact texture loaded from
            // this method's own content root, not the one loaded in initLoadPerso.
            p.impact = Content.Load<Texture2D>("impact");


            /******** MIKE *******/

            hit = Content.Load<Texture2D>("hit");
            // hit and hit2 form touche, while kd and kd2 form ausol; kd also closes touchePJ,
            // toucheProjection and toucheCt.
            hit2 = Content.Load<Texture2D>("hit2");
            kd = Content.Load<Texture2D>("kd");
            kd2 = Content.Load<Texture2D>("kd2");
            // The garde frame comes from the asset named parade3, while parade's own two frames
            // use the assets parade2 and parade.
            gardeText = Content.Load<Texture2D>("parade3");
            coupPied1 = Content.Load<Texture2D>("coupPiedHigh");
            coupPied2 = Content.Load<Texture2D>("coup2");
            poing1 = Content.Load<Texture2D>("poing1");
            poing2 = Content.Load<Texture2D>("poing2");
            poing3 = Content.Load<Texture2D>("poing3");
            parade1 = Content.Load<Texture2D>("parade");
            parade2 = Content.Load<Texture2D>("parade2");

            // The three walking frames are 90, 83 and 88 wide; the first has the same size as the
            // garde frame (90×220).
            marche1 = Content.Load<Texture2D>("marche");
            marche2 = Content.Load<Texture2D>("marche2");
            marche3 = Content.Load<Texture2D>("marche3");


            // esquiveBas2 (asset esquive3) is added before esquiveBas1 (asset esquive2) further
            // down.
            esquiveBas1 = Content.Load<Texture2D>("esquive2");
            esquiveBas2 = Content.Load<Texture2D>("esquive3");

            // Fills the two slots of the array recreated above; esquiveArriere reads them by
            // index.
            esquiveA[0] = Content.Load<Texture2D>("esquiveArr1");
            esquiveA[1] = Content.Load<Texture2D>("esquiveArr2");

            ////// GARDE 
            garde.add(gardeText, new Rectangle(0, 0, 90, 220), 0,0);

            // Each textured add passes the image, a rectangle anchored at 0,0 with the frame's
            // width and height, and two integers; here the pairs are -7, -1 and -23, 0.
            esquiveArriere.add(esquiveA[0], new Rectangle(0, 0, 86, 221), -7, -1);
            esquiveArriere.add(esquiveA[1], new Rectangle(0, 0, 94, 220), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(esquiveBas2, new Rectangle(0, 0, 101, 193), 0, 26);
            // The taller 101×193 frame is added first with pair 0, 26, then the shorter 95×165
            // frame with 11, 55.
            esquiveBas.add(esquiveBas1, new Rectangle(0, 0, 95, 165), 11, 55);

            ////// PARADE
            parade.add(parade2, new Rectangle(0, 0, 89, 220), 0, 0);
            // parade plays parade2 before parade1; parade2 also opens attrapeur below.
            parade.add(parade1, new Rectangle(0, 0, 84, 220), 0, 0);

            ////// POING
            poing.add(poing1, new Rectangle(0, 0, 93, 220), 0, 0);
            // Frames are added as poing1, poing3, poing2, so the widths run 93, 118, 130 in the
            // order added; Load and LoadErwin2 use the same order.
            poing.add(poing3, new Rectangle(0, 0, 118, 220), 0, 0);
            poing.add(poing2, new Rectangle(0, 0, 130, 220), 0, 0);

            //////PIED
            pied.add(coupPied2, new Rectangle(0, 0, 134, 200), -10, 16);
            // coup2 comes first (134×200 with -10, 16), then coupPiedHigh (179×200 with -10, 15);
            // LoadErwin2 opens all three of its extra kicks with the same coup2 frame.
            pied.add(coupPied1, new Rectangle(0, 0, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(marche1, new Rectangle(0, 0, 90, 220), 0, 0);
            // Only the second and third frames carry non-zero pairs (7, 0 and 1, 0);
            // LoadAnimationJohn, LoadAnimationFrankPlatz and LoadAnimationVanDat use 2, 1 for both
            // instead.
            marche.add(marche2, new Rectangle(0, 0, 83, 220), 7, 0);
            marche.add(marche3, new Rectangle(0, 0, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(hit, new Rectangle(0, 0, 78, 221), -7, -1);
            // hit is 78×221 with -7, -1 and hit2 is 111×215 with 2, 10; every rectangle-based
            // loader repeats these sizes and pairs for touche.
            touche.add(hit2, new Rectangle(0, 0, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(kd, new Rectangle(0, 0, 221, 78), -148, 148);
            // ausol's two frames are wide and low (221×78 and 220×55) with pairs -148, 148 and -3,
            // 168; kd reappears later with other pairs.
            ausol.add(kd2, new Rectangle(0, 0, 220, 55), -3, 168);

            toucheGenou.add(hitGenou1, new Rectangle(0, 0, 98, 198), 3, 23);
            // The knee animations use 98×198 and 108×168 frames for toucheGenou and 92×216 and
            // 81×224 frames for genou.
            toucheGenou.add(hitGenou2, new Rectangle(0, 0, 108, 168), 3, 52);

            genou.add(coupGenou1, new Rectangle(0, 0, 92, 216), 9, 0);
            // genou's second frame has a negative second integer (-8), the only negative one among
            // these pairs apart from the esquiveArriere pair -7, -1.
            genou.add(coupGenou2, new Rectangle(0, 0, 81, 224), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(parade2, new Rectangle(0, 0, 89, 220), 0, 0);
            // attrapeur opens on parade2, the same image and rectangle as parade's first frame,
            // then plays the two 109×220 attrapeur frames in the order attrapeur2, attrapeur.
            attrapeur.add(catching2, new Rectangle(0, 0, 109, 220), 0, 0);
            attrapeur.add(catching, new Rectangle(0, 0, 109, 220), 0, 0);

            ////// ATTRAPE 

            attrape.add(catched, new Rectangle(0, 0, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(touchePJ1, new Rectangle(0, 0, 163, 164), 84, -19);
            // touchePJ ends on kd, the same image as ausol's first frame, but with its own pair:
            // 204, 56 here against -148, 148 in ausol.
            touchePJ.add(touchePJ2, new Rectangle(0, 0, 185, 119), 169, -45);
            touchePJ.add(touchePJ3, new Rectangle(0, 0, 119, 206), 196, -52);
            touchePJ.add(touchePJ4, new Rectangle(0, 0, 133, 177), 301, -39);
            touchePJ.add(kd, new Rectangle(0, 0, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(toucheProjection1, new Rectangle(0, 0, 206, 139), -14, -21);
            // toucheProjection reuses touchePJ3 and kd as its second and third frames, both with
            // pair 0, 0.
            toucheProjection.add(touchePJ3, new Rectangle(0, 0, 119, 206), 0, 0);
            toucheProjection.add(kd, new Rectangle(0, 0, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(projection1, new Rectangle(0, 0, 185, 163), -18, 49);

            // pj has two frames, 143×188 and 168×133, with large negative first integers (-60 and
            // -120).
            pj.add(pj1, new Rectangle(0, 0, 143, 188), -60, 35);
            pj.add(pj2, new Rectangle(0, 0, 168, 133), -120, 89);

            // ct's four frames keep these sizes and pairs in LoadAnimationJohn, the only
            // rectangle-based loader that gives ct real frames.
            ct.add(ct1, new Rectangle(0, 0, 105, 123), 9, 0);
            ct.add(ct2, new Rectangle(0, 0, 103, 188), 2, 32);
            ct.add(ct3, new Rectangle(0, 0, 143, 175), -52, 13);
            ct.add(ct4, new Rectangle(0, 0, 220, 55), -97, 120);

            // toucheCt reuses catched, the four hitPJ images and kd in that order, each with pairs
            // different from touchePJ; touchePJ1, for instance, is -55, 26 here against 84, -19 in
            // touchePJ.
            toucheCt.add(catched, new Rectangle(0, 0, 103, 215), 0, 5);
            toucheCt.add(touchePJ1, new Rectangle(0, 0, 163, 164), -55, 26);
            toucheCt.add(touchePJ2, new Rectangle(0, 0, 185, 119), 17, -86);
            toucheCt.add(touchePJ3, new Rectangle(0, 0, 119, 206), 133, -96);
            toucheCt.add(touchePJ4, new Rectangle(0, 0, 133, 177), 112, 54);
            toucheCt.add(kd, new Rectangle(0, 0, 221, 78), 40, 125);


            // The nineteen animations are added in the order used by every loader in this class:
            // garde, pied, poing, parade, esquiveBas, esquiveArriere, marche, touche, ausol,
            // attrapeur, attrape, genou, toucheGenou, projection, toucheProjection, pj, touchePJ,
            // ct, toucheCt. Loaders with more animations add them after these.
            p.add(garde);
            p.add(pied);
            p.add(poing);
            p.add(parade);
            p.add(esquiveBas);
            p.add(esquiveArriere);
            p.add(marche);
            p.add(touche);
            p.add(ausol);

            // attrapeur and attrape are added as the tenth and eleventh animations, as in every
            // other loader.
            p.add(attrapeur);
            p.add(attrape);

            p.add(genou);
            p.add(toucheGenou);

            // projection before toucheProjection, then pj before touchePJ, keeps each pair in the
            // same places as in the other loaders.
            p.add(projection);
            p.add(toucheProjection);


            p.add(pj);
            p.add(touchePJ);

            p.add(ct);
            p.add(toucheCt);
            // The returned Joueur is also the one held in the static p until another player loader
            // runs.
            return p;
        }

        /// <summary>
        /// Builds a playable Joueur of type mike from individual textures in Content/Erwin. It
        /// follows the same steps as LoadJuan, also sets the player's texture to the Erwin image
        /// from this folder, and adds six extra textured attacks after the nineteen shared
        /// animations, for 25 add calls in all.
        /// </summary>
        public static Joueur LoadErwin2(string nom, Game game, Color color, EnergyBar e, PlayerIndex pi, bool play)
        {
            // A per-call local manager again; the static Content and its Content/Personnages root
            // are not touched by this method.
            MyContentManager Content = new MyContentManager(game.Services);

            Content.RootDirectory = "Content/Erwin";

            // Instantiate the Animations 

            v = new Vector2(0, 0);
            p = new Joueur(nom, pi, color, e);
            // The same type value that LoadAnimationErwin and LoadErwin assign, although the
            // frames come from a different folder.
            p.typeJoueur = Joueur.TypeJoueur.mike;
            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            // The six extra attacks are locals, so unlike the static fields no other loader can
            // replace them between being built and being added to p.
            Animation animationPoing = new Animation(3);
            Animation animationMieddroit = new Animation(3);
            Animation animationUppercut = new Animation(3);
            Animation animationPieddroit = new Animation(2);
            Animation animationPiedMidle = new Animation(2);
            Animation animationPiedhigh = new Animation(2);

            // This "Erwin" asset is resolved under Content/Erwin; textureErwin, used by LoadErwin,
            // is the asset of the same name under Content/Personnages.
            p.texture = Content.Load<Texture2D>("Erwin");

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);



            hitGenou1 = Content.Load<Texture2D>("hitGenou1");
            hitGenou2 = Content.Load<Texture2D>("hitGenou2");
            coupGenou1 = Content.Load<Texture2D>("genou1");
            coupGenou2 = Content.Load<Texture2D>("genou2");

            catching = Content.Load<Texture2D>("attrapeur");
            catching2 = Content.Load<Texture2D>("attrapeur2");
            catched = Content.Load<Texture2D>("attrape");

            touchePJ1 = Content.Load<Texture2D>("hitPJ1");
            touchePJ2 = Content.Load<Texture2D>("hitPJ2");
            touchePJ3 = Content.Load<Texture2D>("hitPJ3");
            touchePJ4 = Content.Load<Texture2D>("hitPJ4");
            touchePJ5 = Content.Load<Texture2D>("kd");
            toucheProjection1 = Content.Load<Texture2D>("hitProjection1");

            pj1 = Content.Load<Texture2D>("PJ1");
            pj2 = Content.Load<Texture2D>("PJ2");
            projection1 = Content.Load<Texture2D>("projection1");

            ct1 = Content.Load<Texture2D>("ciseauTete1");
            ct2 = Content.Load<Texture2D>("ciseauTete2");
            ct3 = Content.Load<Texture2D>("ciseauTete3");
            ct4 = Content.Load<Texture2D>("ciseauTete4");

            // The impact texture also comes from this method's folder rather than from the one
            // initLoadPerso loaded.
            p.impact = Content.Load<Texture2D>("impact");


            /******** MIKE *******/

            hit = Content.Load<Texture2D>("hit");
            hit2 = Content.Load<Texture2D>("hit2");
            kd = Content.Load<Texture2D>("kd");
            kd2 = Content.Load<Texture2D>("kd2");
            gardeText = Content.Load<Texture2D>("parade3");
            coupPied1 = Content.Load<Texture2D>("coupPiedHigh");
            coupPied2 = Content.Load<Texture2D>("coup2");
            poing1 = Content.Load<Texture2D>("poing1");
            poing2 = Content.Load<Texture2D>("poing2");
            poing3 = Content.Load<Texture2D>("poing3");
            parade1 = Content.Load<Texture2D>("parade");
            parade2 = Content.Load<Texture2D>("parade2");

            marche1 = Content.Load<Texture2D>("marche");
            marche2 = Content.Load<Texture2D>("marche2");
            marche3 = Content.Load<Texture2D>("marche3");


            esquiveBas1 = Content.Load<Texture2D>("esquive2");
            esquiveBas2 = Content.Load<Texture2D>("esquive3");

            esquiveA[0] = Content.Load<Texture2D>("esquiveArr1");
            esquiveA[1] = Content.Load<Texture2D>("esquiveArr2");

            #region Textures ERWIN

            // Frame images for the extra attacks are held in locals and used only by the
            // animations built in the region below.
            Texture2D direct1 = Content.Load<Texture2D>("direct1");
            Texture2D direct2 = Content.Load<Texture2D>("direct2");
            Texture2D direct3 = Content.Load<Texture2D>("direct3");

            Texture2D jab1 = Content.Load<Texture2D>("jab1");
            Texture2D jab2 = Content.Load<Texture2D>("jab2");
            Texture2D jab3 = Content.Load<Texture2D>("jab3");

            // coupPiedHigh names the same asset that coupPied1 loaded a few lines earlier, so the
            // high kick shares its image with pied's second frame.
            Texture2D coupPiedHigh = Content.Load<Texture2D>("coupPiedHigh");
            Texture2D uppercut1 = Content.Load<Texture2D>("uppercut1");
            Texture2D uppercut2 = Content.Load<Texture2D>("uppercut2");
            Texture2D uppercut3 = Content.Load<Texture2D>("uppercut3");
            Texture2D coupPiedMiddle = Content.Load<Texture2D>("coupPiedMiddle");
            Texture2D coupPiedLow = Content.Load<Texture2D>("coupPiedLow");

            #endregion

            #region Animation Erwin

            // Jab frames are added in the order 1, 3, 2 with the same rectangle sizes as poing
            // (93, 118 and 130 wide, all 220 high) and pairs 0, 0.
            animationPoing.add(jab1, new Rectangle(0, 0, 93, 220), 0, 0);
            animationPoing.add(jab3, new Rectangle(0, 0, 118, 220), 0, 0);
            animationPoing.add(jab2, new Rectangle(0, 0, 130, 220), 0, 0);

            // The direct frames follow the same 1, 3, 2 order and sizes as the jabs above.
            animationMieddroit.add(direct1, new Rectangle(0, 0, 93, 220), 0, 0);
            animationMieddroit.add(direct3, new Rectangle(0, 0, 118, 220), 0, 0);
            animationMieddroit.add(direct2, new Rectangle(0, 0, 130, 220), 0, 0);

            // Uppercut frames also use the 1, 3, 2 order, so all three punch animations keep the
            // 93, 118, 130 width pattern.
            animationUppercut.add(uppercut1, new Rectangle(0, 0, 93, 220), 0, 0);
            animationUppercut.add(uppercut3, new Rectangle(0, 0, 118, 220), 0, 0);
            animationUppercut.add(uppercut2, new Rectangle(0, 0, 130, 220), 0, 0);

            // All three kicks open on coup2 (134×200 with -10, 16) and differ only in their second
            // frame: coupPiedHigh 179 wide, coupPiedMiddle 220 wide, coupPiedLow 214 wide, each
            // with -10, 15.
            animationPiedhigh.add(coupPied2, new Rectangle(0, 0, 134, 200), -10, 16);
            animationPiedhigh.add(coupPiedHigh, new Rectangle(0, 0, 179, 200), -10, 15);

            // The middle kick's second frame is the widest at 220×200.
            animationPiedMidle.add(coupPied2, new Rectangle(0, 0, 134, 200), -10, 16);
            animationPiedMidle.add(coupPiedMiddle, new Rectangle(0, 0, 220, 200), -10, 15);

            // The low kick's second frame is 214×200.
            animationPieddroit.add(coupPied2, new Rectangle(0, 0, 134, 200), -10, 16);
            animationPieddroit.add(coupPiedLow, new Rectangle(0, 0, 214, 200), -10, 15);

            #endregion


            // From here on the shared nineteen animations get exactly the frames and pairs that
            // LoadJuan gives them.
            garde.add(gardeText, new Rectangle(0, 0, 90, 220), 0, 0);

            esquiveArriere.add(esquiveA[0], new Rectangle(0, 0, 86, 221), -7, -1);
            esquiveArriere.add(esquiveA[1], new Rectangle(0, 0, 94, 220), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(esquiveBas2, new Rectangle(0, 0, 101, 193), 0, 26);
            esquiveBas.add(esquiveBas1, new Rectangle(0, 0, 95, 165), 11, 55);

            ////// PARADE
            parade.add(parade2, new Rectangle(0, 0, 89, 220), 0, 0);
            parade.add(parade1, new Rectangle(0, 0, 84, 220), 0, 0);

            ////// POING
            poing.add(poing1, new Rectangle(0, 0, 93, 220), 0, 0);
            poing.add(poing3, new Rectangle(0, 0, 118, 220), 0, 0);
            poing.add(poing2, new Rectangle(0, 0, 130, 220), 0, 0);

            //////PIED
            pied.add(coupPied2, new Rectangle(0, 0, 134, 200), -10, 16);
            pied.add(coupPied1, new Rectangle(0, 0, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(marche1, new Rectangle(0, 0, 90, 220), 0, 0);
            marche.add(marche2, new Rectangle(0, 0, 83, 220), 7, 0);
            marche.add(marche3, new Rectangle(0, 0, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(hit, new Rectangle(0, 0, 78, 221), -7, -1);
            touche.add(hit2, new Rectangle(0, 0, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(kd, new Rectangle(0, 0, 221, 78), -148, 148);
            ausol.add(kd2, new Rectangle(0, 0, 220, 55), -3, 168);

            toucheGenou.add(hitGenou1, new Rectangle(0, 0, 98, 198), 3, 23);
            toucheGenou.add(hitGenou2, new Rectangle(0, 0, 108, 168), 3, 52);

            genou.add(coupGenou1, new Rectangle(0, 0, 92, 216), 9, 0);
            genou.add(coupGenou2, new Rectangle(0, 0, 81, 224), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(parade2, new Rectangle(0, 0, 89, 220), 0, 0);
            attrapeur.add(catching2, new Rectangle(0, 0, 109, 220), 0, 0);
            attrapeur.add(catching, new Rectangle(0, 0, 109, 220), 0, 0);

            ////// ATTRAPE 

            attrape.add(catched, new Rectangle(0, 0, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(touchePJ1, new Rectangle(0, 0, 163, 164), 84, -19);
            touchePJ.add(touchePJ2, new Rectangle(0, 0, 185, 119), 169, -45);
            touchePJ.add(touchePJ3, new Rectangle(0, 0, 119, 206), 196, -52);
            touchePJ.add(touchePJ4, new Rectangle(0, 0, 133, 177), 301, -39);
            touchePJ.add(kd, new Rectangle(0, 0, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(toucheProjection1, new Rectangle(0, 0, 206, 139), -14, -21);
            toucheProjection.add(touchePJ3, new Rectangle(0, 0, 119, 206), 0, 0);
            toucheProjection.add(kd, new Rectangle(0, 0, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(projection1, new Rectangle(0, 0, 185, 163), -18, 49);

            pj.add(pj1, new Rectangle(0, 0, 143, 188), -60, 35);
            pj.add(pj2, new Rectangle(0, 0, 168, 133), -120, 89);

            ct.add(ct1, new Rectangle(0, 0, 105, 123), 9, 0);
            ct.add(ct2, new Rectangle(0, 0, 103, 188), 2, 32);
            ct.add(ct3, new Rectangle(0, 0, 143, 175), -52, 13);
            ct.add(ct4, new Rectangle(0, 0, 220, 55), -97, 120);

            toucheCt.add(catched, new Rectangle(0, 0, 103, 215), 0, 5);
            toucheCt.add(touchePJ1, new Rectangle(0, 0, 163, 164), -55, 26);
            toucheCt.add(touchePJ2, new Rectangle(0, 0, 185, 119), 17, -86);
            toucheCt.add(touchePJ3, new Rectangle(0, 0, 119, 206), 133, -96);
            toucheCt.add(touchePJ4, new Rectangle(0, 0, 133, 177), 112, 54);
            toucheCt.add(kd, new Rectangle(0, 0, 221, 78), 40, 125);

            // The shared nineteen go in first, in the common order, so the six extras follow as
            // the twentieth to twenty-fifth add calls.
            p.add(garde);
            p.add(pied);
            p.add(poing);
            p.add(parade);
            p.add(esquiveBas);
            p.add(esquiveArriere);
            p.add(marche);
            p.add(touche);
            p.add(ausol);

            p.add(attrapeur);
            p.add(attrape);

            p.add(genou);
            p.add(toucheGenou);

            p.add(projection);
            p.add(toucheProjection);


            p.add(pj);
            p.add(touchePJ);

            p.add(ct);
            p.add(toucheCt);

            // Extras go in the order poing, mieddroit, uppercut, pieddroit, piedMidle, piedhigh,
            // the reverse of how the kicks were built, so the kick second frames are added as 214,
            // 220, 179 wide; the other loaders with three kicks use the same width order.
            p.add(animationPoing);
            p.add(animationMieddroit);
            p.add(animationUppercut);
            p.add(animationPieddroit);
            p.add(animationPiedMidle);
            p.add(animationPiedhigh);

            // The returned Joueur is also left in the static p.
            return p;
        }


        /// <summary>
        /// Builds an Ennemi from individual frame textures in Content/Djab, with the same frames,
        /// pairs and add order as LoadJuan, and attaches the caller's EnergyBar. Unlike the enemy
        /// LoadX methods at the end of the class, it sets no name, sheet texture, vitesse or
        /// tpsReaction.
        /// </summary>
        public static Ennemi Load(Game game, Color color, EnergyBar eb)
        {
            // A local manager that hides the static Content; the per-frame textures come from the
            // Content/Djab folder.
            MyContentManager Content = new MyContentManager(game.Services);

            Content.RootDirectory = "Content/Djab";

            // random is the instance created by initLoadPerso, so that method must have run for
            // this enemy to receive a non-null Random.
            Ennemi perso = new Ennemi(color, random);

            // The caller's EnergyBar is attached directly, before any animation is built.
            perso.energyBar = eb;

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);



            hitGenou1 = Content.Load<Texture2D>("hitGenou1");
            hitGenou2 = Content.Load<Texture2D>("hitGenou2");
            coupGenou1 = Content.Load<Texture2D>("genou1");
            coupGenou2 = Content.Load<Texture2D>("genou2");

            catching = Content.Load<Texture2D>("attrapeur");
            catching2 = Content.Load<Texture2D>("attrapeur2");
            catched = Content.Load<Texture2D>("attrape");

            touchePJ1 = Content.Load<Texture2D>("hitPJ1");
            touchePJ2 = Content.Load<Texture2D>("hitPJ2");
            touchePJ3 = Content.Load<Texture2D>("hitPJ3");
            touchePJ4 = Content.Load<Texture2D>("hitPJ4");
            touchePJ5 = Content.Load<Texture2D>("kd");
            toucheProjection1 = Content.Load<Texture2D>("hitProjection1");

            pj1 = Content.Load<Texture2D>("PJ1");
            pj2 = Content.Load<Texture2D>("PJ2");
            projection1 = Content.Load<Texture2D>("projection1");

            ct1 = Content.Load<Texture2D>("ciseauTete1");
            ct2 = Content.Load<Texture2D>("ciseauTete2");
            ct3 = Content.Load<Texture2D>("ciseauTete3");
            ct4 = Content.Load<Texture2D>("ciseauTete4");

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);



            /******** MIKE *******/

            hit = Content.Load<Texture2D>("hit");
            hit2 = Content.Load<Texture2D>("hit2");
            kd = Content.Load<Texture2D>("kd");
            kd2 = Content.Load<Texture2D>("kd2");
            gardeText = Content.Load<Texture2D>("parade3");
            coupPied1 = Content.Load<Texture2D>("coupPiedHigh");
            coupPied2 = Content.Load<Texture2D>("coup2");
            poing1 = Content.Load<Texture2D>("poing1");
            poing2 = Content.Load<Texture2D>("poing2");
            poing3 = Content.Load<Texture2D>("poing3");
            parade1 = Content.Load<Texture2D>("parade");
            parade2 = Content.Load<Texture2D>("parade2");

            marche1 = Content.Load<Texture2D>("marche");
            marche2 = Content.Load<Texture2D>("marche2");
            marche3 = Content.Load<Texture2D>("marche3");


            esquiveBas1 = Content.Load<Texture2D>("esquive2");
            esquiveBas2 = Content.Load<Texture2D>("esquive3");

            esquiveA[0] = Content.Load<Texture2D>("esquiveArr1");
            esquiveA[1] = Content.Load<Texture2D>("esquiveArr2");


            // The impact texture comes from Content/Djab, not from the shared impact field.
            perso.impact = Content.Load<Texture2D>("impact");

            ////// GARDE 
            garde.add(gardeText, new Rectangle(0, 0, 90, 220), 0, 0);

            // These frames and pairs repeat LoadJuan's esquiveArriere, read from this folder's
            // esquiveArr images.
            esquiveArriere.add(esquiveA[0], new Rectangle(0, 0, 86, 221), -7, -1);
            esquiveArriere.add(esquiveA[1], new Rectangle(0, 0, 94, 220), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(esquiveBas2, new Rectangle(0, 0, 101, 193), 0, 26);
            esquiveBas.add(esquiveBas1, new Rectangle(0, 0, 95, 165), 11, 55);

            ////// PARADE
            parade.add(parade2, new Rectangle(0, 0, 89, 220), 0, 0);
            parade.add(parade1, new Rectangle(0, 0, 84, 220), 0, 0);

            ////// POING
            poing.add(poing1, new Rectangle(0, 0, 93, 220), 0, 0);
            poing.add(poing3, new Rectangle(0, 0, 118, 220), 0, 0);
            poing.add(poing2, new Rectangle(0, 0, 130, 220), 0, 0);

            //////PIED
            pied.add(coupPied2, new Rectangle(0, 0, 134, 200), -10, 16);
            pied.add(coupPied1, new Rectangle(0, 0, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(marche1, new Rectangle(0, 0, 90, 220), 0, 0);
            marche.add(marche2, new Rectangle(0, 0, 83, 220), 7, 0);
            marche.add(marche3, new Rectangle(0, 0, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(hit, new Rectangle(0, 0, 78, 221), -7, -1);
            touche.add(hit2, new Rectangle(0, 0, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(kd, new Rectangle(0, 0, 221, 78), -148, 148);
            ausol.add(kd2, new Rectangle(0, 0, 220, 55), -3, 168);

            toucheGenou.add(hitGenou1, new Rectangle(0, 0, 98, 198), 3, 23);
            toucheGenou.add(hitGenou2, new Rectangle(0, 0, 108, 168), 3, 52);

            genou.add(coupGenou1, new Rectangle(0, 0, 92, 216), 9, 0);
            genou.add(coupGenou2, new Rectangle(0, 0, 81, 224), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(parade2, new Rectangle(0, 0, 89, 220), 0, 0);
            attrapeur.add(catching2, new Rectangle(0, 0, 109, 220), 0, 0);
            attrapeur.add(catching, new Rectangle(0, 0, 109, 220), 0, 0);

            ////// ATTRAPE 

            attrape.add(catched, new Rectangle(0, 0, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(touchePJ1, new Rectangle(0, 0, 163, 164), 84, -19);
            touchePJ.add(touchePJ2, new Rectangle(0, 0, 185, 119), 169, -45);
            touchePJ.add(touchePJ3, new Rectangle(0, 0, 119, 206), 196, -52);
            touchePJ.add(touchePJ4, new Rectangle(0, 0, 133, 177), 301, -39);
            touchePJ.add(kd, new Rectangle(0, 0, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(toucheProjection1, new Rectangle(0, 0, 206, 139), -14, -21);
            toucheProjection.add(touchePJ3, new Rectangle(0, 0, 119, 206), 0, 0);
            toucheProjection.add(kd, new Rectangle(0, 0, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(projection1, new Rectangle(0, 0, 185, 163), -18, 49);

            pj.add(pj1, new Rectangle(0, 0, 143, 188), -60, 35);
            pj.add(pj2, new Rectangle(0, 0, 168, 133), -120, 89);

            ct.add(ct1, new Rectangle(0, 0, 105, 123), 9, 0);
            ct.add(ct2, new Rectangle(0, 0, 103, 188), 2, 32);
            ct.add(ct3, new Rectangle(0, 0, 143, 175), -52, 13);
            ct.add(ct4, new Rectangle(0, 0, 220, 55), -97, 120);

            toucheCt.add(catched, new Rectangle(0, 0, 103, 215), 0, 5);
            toucheCt.add(touchePJ1, new Rectangle(0, 0, 163, 164), -55, 26);
            toucheCt.add(touchePJ2, new Rectangle(0, 0, 185, 119), 17, -86);
            toucheCt.add(touchePJ3, new Rectangle(0, 0, 119, 206), 133, -96);
            toucheCt.add(touchePJ4, new Rectangle(0, 0, 133, 177), 112, 54);
            toucheCt.add(kd, new Rectangle(0, 0, 221, 78), 40, 125);

            // The nineteen animations are added in the common order, so this enemy lines up with
            // the players built from the same images.
            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            // The returned enemy is the only reference to it; unlike the player loaders, nothing
            // static keeps it.
            return perso;

        }

        /// <summary>
        /// Builds Miles's animation array from rectangles without loading any texture: a collector
        /// Ennemi receives the nineteen shared animations plus eight extras, and its animation
        /// array is stored in animationMiles. The frames carry only rectangles; LoadMiles later
        /// sets the enemy's texture to the Ennemis sheet. initLoadPerso must have run because the
        /// collector takes the shared random.
        /// </summary>
        public static void LoadAnimationMiles()
        {
            // The collector exists only to gather animations and is dropped when the method
            // returns; LoadMiles builds the real enemy.
            Ennemi perso = new Ennemi(Color.White, random);

            // Recreated for consistency with the textured loaders; nothing in this method reads
            // esquiveA.
            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            ////// GARDE 
            garde.add(new Rectangle(620, 1190, 90, 220), 0, 0);

            // Slots with no art on this sheet get 0×0 rectangles while keeping the usual pairs, so
            // the sequence of add calls and pairs matches the textured loaders.
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(1149, 1202, 93, 220), 0, 0);
            poing.add(new Rectangle(1394, 1207, 118, 220), 0, 0);
            poing.add(new Rectangle(1253, 1205, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(1785, 1476, 134, 200), -10, 16);
            // The 179-wide frame at x 1577 is added after the 134-wide one at x 1785, so the add
            // order does not follow sheet position.
            pied.add(new Rectangle(1577, 1472, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(620, 1190, 90, 220), 0, 0);
            marche.add(new Rectangle(727, 1191, 83, 220), 7, 0);
            marche.add(new Rectangle(825, 1194, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(930, 1200, 78, 221), -7, -1);
            // Same sizes and pairs as the textured hit and hit2 frames.
            touche.add(new Rectangle(1024, 1201, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(876, 1560, 221, 78), -148, 148);
            // The first ausol rectangle (876, 1560) returns as the last frame of touchePJ,
            // toucheProjection and toucheCt below.
            ausol.add(new Rectangle(1106, 1583, 220, 55), -3, 168);

            toucheGenou.add(new Rectangle(1561, 1225, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(1686, 1235, 108, 168), 3, 52);

            genou.add(new Rectangle(1441, 1435, 92, 216), 9, 0);
            genou.add(new Rectangle(1328, 1430, 81, 224), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(1803, 1215, 109, 220), 0, 0);
            // attrapeur's first and third frames share one rectangle, with the 109×220 frame at x
            // 1927 between them.
            attrapeur.add(new Rectangle(1927, 1224, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(1803, 1215, 109, 220), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(1899, 1446, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(1572, 1649, 163, 164), 84, -19);
            // touchePJ's frames are spread over the sheet (x 1572, 884, 1245, 1405) but keep the
            // sizes and pairs of the textured version.
            touchePJ.add(new Rectangle(884, 1424, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(1245, 1707, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(1405, 1723, 133, 177), 301, -39);
            // The closing frame reuses ausol's first rectangle with pair 204, 56.
            touchePJ.add(new Rectangle(876, 1560, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(1111, 1428, 206, 139), -14, -21);
            // The middle frame is touchePJ's third rectangle (1245, 1707), here with pair 0, 0.
            toucheProjection.add(new Rectangle(1245, 1707, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(876, 1560, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(1821, 1665, 185, 163), -18, 49);

            // pj and ct have only 0×0 frames on this sheet; they are still added once in their
            // shared places and again among the extras.
            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            // toucheCt starts on the attrape rectangle (1899, 1446) and then repeats touchePJ's
            // rectangles with toucheCt's own pairs.
            toucheCt.add(new Rectangle(1899, 1446, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(1572, 1649, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(884, 1424, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(1245, 1707, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(1405, 1723, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(876, 1560, 221, 78), 40, 125);



            // esquiveB orders its frames the other way round from LoadJuan's textured esquiveBas:
            // the 95×165 frame comes first with 0, 55 and the 101×193 frame second with 11, 26.
            Animation esquiveB = new Animation(2);
            esquiveB.add(new Rectangle(1733, 1857, 95, 165), 0, 55);
            esquiveB.add(new Rectangle(1603, 1835, 101, 193), 11, 26);

            // Same three rectangles as poing, but with the two last frames in the other order.
            Animation poingM = new Animation(3);
            poingM.add(new Rectangle(1149, 1202, 93, 220), 0, 0);
            poingM.add(new Rectangle(1253, 1205, 130, 220), 0, 0);
            poingM.add(new Rectangle(1394, 1207, 118, 220), 0, 0);

            // Same sizes and pairs as pied, but with rectangles at other sheet positions (1746,
            // 1440 and 1546, 1432).
            Animation pieddroitM = new Animation(2);
            pieddroitM.add(new Rectangle(1746, 1440, 134, 200), -10, 16);
            pieddroitM.add(new Rectangle(1546, 1432, 179, 200), -10, 15);


            // The shared nineteen are added in the common order before the extras.
            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            // The eight extras make 27 add calls in all. Across loaders the extras follow a
            // pattern: the twenty-fifth add is a two-frame kick ending on a 179×200 frame in every
            // loader with extras except LoadAnimationDjob, and the twenty-seventh is the 95×165
            // then 101×193 animation with pairs 0, 55 and 11, 26. Here ct and pj, all 0×0 on this
            // sheet, fill five of the eight places.
            perso.add(poingM);
            perso.add(ct);
            perso.add(pj);
            perso.add(pj);
            perso.add(pj);
            perso.add(pieddroitM);
            perso.add(pj);
            perso.add(esquiveB);
            // Stores the collector's array; LoadMiles reads it immediately after calling this
            // method.
            animationMiles = perso.animation;
        }


        /// <summary>
        /// Builds Hakim's animation array from rectangles on the Ennemis sheet, with the nineteen
        /// shared animations plus eight extras, and stores it in animationHakim for LoadHakim. The
        /// construction steps and the shared add order are the same as in LoadAnimationMiles.
        /// </summary>
        public static void LoadAnimationHakim()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            ////// GARDE 
            garde.add(new Rectangle(1487, 1, 90, 220), 0, 0);

            // 0×0 placeholders keep the esquiveArriere, esquiveBas and parade slots present with
            // their usual pairs.
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(1545, 331, 93, 220), 0, 0);
            // The punch frames sit side by side on a row near y 331–339 and are added left to
            // right: x 1545, 1652, 1775.
            poing.add(new Rectangle(1652, 336, 118, 220), 0, 0);
            poing.add(new Rectangle(1775, 339, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(1568, 748, 134, 200), -10, 16);
            pied.add(new Rectangle(1704, 758, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(1487, 1, 90, 220), 0, 0);
            // The walk row starts at garde's rectangle (1487, 1) and continues at x 1579 and 1664
            // on the top row.
            marche.add(new Rectangle(1579, 0, 83, 220), 7, 0);
            marche.add(new Rectangle(1664, 0, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(1763, 0, 78, 221), -7, -1);
            touche.add(new Rectangle(1864, 0, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(1652, 233, 221, 78), -148, 148);
            ausol.add(new Rectangle(1427, 236, 220, 55), -3, 168);

            toucheGenou.add(new Rectangle(1419, 560, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(1528, 573, 108, 168), 3, 52);

            // genou and attrapeur have only 0×0 frames for this enemy.
            genou.add(new Rectangle(0, 0, 0, 0), 9, 0);
            genou.add(new Rectangle(0, 0, 0, 0), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(1932, 335, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(1881, 576, 163, 164), 84, -19);
            // touchePJ mixes rectangles from several rows; its last frame is ausol's first
            // rectangle (1652, 233).
            touchePJ.add(new Rectangle(1699, 1005, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(1552, 951, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(1905, 932, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(1652, 233, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(1656, 592, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(1552, 951, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(1652, 233, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(0, 0, 0, 0), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            toucheCt.add(new Rectangle(1932, 335, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(1881, 576, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(1699, 1005, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(1552, 951, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(1905, 932, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(1652, 233, 221, 78), 40, 125);


            // poingM repeats poing's three rectangles in the same order.
            Animation poingM = new Animation(3);
            // pieddroitM and pieddroitm are different locals whose names differ only in case:
            // pieddroitM holds three punch-sized frames (93, 118, 130 wide) and pieddroitm the two
            // kick frames copied from pied.
            Animation pieddroitM = new Animation(3);


            poingM.add(new Rectangle(1545, 331, 93, 220), 0, 0);
            poingM.add(new Rectangle(1652, 336, 118, 220), 0, 0);
            poingM.add(new Rectangle(1775, 339, 130, 220), 0, 0);

            // These three rectangles (250, 723; 0, 728; 120, 728) are also used by
            // LoadAnimationMustafa, LoadAnimationDjob and LoadAnimationDjib, all of whose enemies
            // get the Ennemis sheet.
            pieddroitM.add(new Rectangle(250, 723, 93, 220), 0, 0);
            pieddroitM.add(new Rectangle(0, 728, 118, 220), 0, 0);
            pieddroitM.add(new Rectangle(120, 728, 130, 220), 0, 0);

            // The twenty-seventh add: 95×165 with 0, 55, then 101×193 with 11, 26.
            Animation esquiveb = new Animation(2);
            esquiveb.add(new Rectangle(631, 1846, 95, 165), 0, 55);
            esquiveb.add(new Rectangle(659, 1646, 101, 193), 11, 26);

            // Copies pied's two rectangles and pairs, so the twenty-fifth add ends on the 179×200
            // frame.
            Animation pieddroitm = new Animation(2);
            pieddroitm.add(new Rectangle(1568, 748, 134, 200), -10, 16);
            pieddroitm.add(new Rectangle(1704, 758, 179, 200), -10, 15);

            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            // Extras in order: poingM, the three-frame pieddroitM, pj three times, the kick
            // pieddroitm, pj, esquiveb.
            perso.add(poingM);
            perso.add(pieddroitM);
            perso.add(pj);
            perso.add(pj);
            perso.add(pj);
            perso.add(pieddroitm);
            perso.add(pj);
            perso.add(esquiveb);

            // LoadHakim attaches this array to the enemy it builds.
            animationHakim = perso.animation;

        }


        /// <summary>
        /// Builds Mustafa's animation array from rectangles on the Ennemis sheet, with the nineteen
        /// shared animations plus eight extras, and stores it in animationMustafa for LoadMustafa.
        /// The layout follows LoadAnimationHakim, with the case of the two pieddroit local names
        /// swapped.
        /// </summary>
        public static void LoadAnimationMustafa()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            ////// GARDE 
            garde.add(new Rectangle(0, 1179, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(0, 1482, 93, 220), 0, 0);
            // Frames sit side by side on one row at y 1482: 0 + 93 = 93 leaves a 2-pixel gap
            // before x 95, and 95 + 118 = 213 leaves 2 pixels before x 215.
            poing.add(new Rectangle(95, 1482, 118, 220), 0, 0);
            poing.add(new Rectangle(215, 1482, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(464, 1192, 134, 200), -10, 16);
            pied.add(new Rectangle(465, 1494, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 1179, 90, 220), 0, 0);
            // The walk and hit frames share the y 1179 row with 2-pixel gaps: 0 + 90 = 90 before x
            // 92, 92 + 83 = 175 before 177, 177 + 88 = 265 before touche at 267, and 267 + 78 =
            // 345 before 347.
            marche.add(new Rectangle(92, 1179, 83, 220), 7, 0);
            marche.add(new Rectangle(177, 1179, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(267, 1179, 78, 221), -7, -1);
            touche.add(new Rectangle(347, 1179, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(0, 1402, 221, 78), -148, 148);
            // The first ausol rectangle (0, 1402) is reused as the last frame of touchePJ,
            // toucheProjection and toucheCt.
            ausol.add(new Rectangle(225, 1414, 220, 55), -3, 168);

            toucheGenou.add(new Rectangle(0, 1704, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(100, 1704, 108, 168), 3, 52);

            // genou and attrapeur are 0×0 here, as for Hakim.
            genou.add(new Rectangle(0, 0, 0, 0), 9, 0);
            genou.add(new Rectangle(0, 0, 0, 0), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(347, 1482, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(359, 1882, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(7, 1911, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(504, 1704, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(216, 1871, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(0, 1402, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(228, 1711, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(504, 1704, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(0, 1402, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(0, 0, 0, 0), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            toucheCt.add(new Rectangle(347, 1482, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(359, 1882, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(7, 1911, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(504, 1704, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(216, 1871, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(0, 1402, 221, 78), 40, 125);


            // poingm copies poing's three rectangles in the same order.
            Animation poingm = new Animation(3);
            // Here the lowercase pieddroitm is the three-frame punch-sized animation, the reverse
            // of LoadAnimationHakim, where the uppercase name holds those frames.
            Animation pieddroitm = new Animation(3);

            poingm.add(new Rectangle(0, 1482, 93, 220), 0, 0);
            poingm.add(new Rectangle(95, 1482, 118, 220), 0, 0);
            poingm.add(new Rectangle(215, 1482, 130, 220), 0, 0);

            // Copies pied's rectangles, so the kick ending on the 179×200 frame keeps its place as
            // the twenty-fifth add.
            Animation pieddroitM = new Animation(2);
            pieddroitM.add(new Rectangle(464, 1192, 134, 200), -10, 16);
            pieddroitM.add(new Rectangle(465, 1494, 179, 200), -10, 15);

            // The same three rectangles that LoadAnimationHakim gives its three-frame pieddroitM.
            pieddroitm.add(new Rectangle(250, 723, 93, 220), 0, 0);
            pieddroitm.add(new Rectangle(0, 728, 118, 220), 0, 0);
            pieddroitm.add(new Rectangle(120, 728, 130, 220), 0, 0);

            // The twenty-seventh add, with the usual 95×165 and 101×193 frames and pairs.
            Animation esquiveb = new Animation(2);
            esquiveb.add(new Rectangle(761, 1414, 95, 165), 0, 55);
            esquiveb.add(new Rectangle(652, 1428, 101, 193), 11, 26);

            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);
            // The extras mirror LoadAnimationHakim's positions: the three-frame animation is the
            // twenty-first add and the kick the twenty-fifth.
            perso.add(poingm);
            perso.add(pieddroitm);
            perso.add(pj);
            perso.add(pj);
            perso.add(pj);
            perso.add(pieddroitM);
            perso.add(pj);
            perso.add(esquiveb);

            // LoadMustafa attaches this array to its enemy.
            animationMustafa = perso.animation;
        }


        /// <summary>
        /// Builds Djob's animation array from rectangles on the Ennemis sheet and stores it in
        /// animationDjob for LoadDjob. It makes 27 add calls like the other enemies, but its
        /// twenty-second to twenty-sixth are all pj, so it has no kick in the twenty-fifth place.
        /// </summary>
        public static void LoadAnimationDjob()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            ////// GARDE 
            garde.add(new Rectangle(0, 0, 90, 220), 0, 0);

            // esquiveArriere and esquiveBas keep only 0×0 placeholders with their usual pairs.
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 90, 220), 0, 0);
            parade.add(new Rectangle(0, 0, 90, 220), 0, 0);

            ////// POING
            poing.add(new Rectangle(0, 302, 93, 220), 0, 0);
            // The 118-wide frame at x 227 is added second although it sits right of the 130-wide
            // frame: 95 + 130 = 225 leaves 2 pixels before x 227, and 0 + 93 = 93 leaves 2 pixels
            // before x 95.
            poing.add(new Rectangle(227, 302, 118, 220), 0, 0);
            poing.add(new Rectangle(95, 302, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(0, 724, 134, 200), -10, 16);
            pied.add(new Rectangle(136, 724, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 0, 90, 220), 0, 0);
            // The walk row starts at garde's rectangle and continues at x 90 and 180.
            marche.add(new Rectangle(90, 0, 83, 220), 7, 0);
            marche.add(new Rectangle(180, 0, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(270, 0, 78, 221), -7, -1);
            touche.add(new Rectangle(350, 0, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(225, 222, 221, 78), -148, 148);
            // The second ausol frame sits left of the first on the y 222 row; the first (225, 222)
            // is the one reused at the end of touchePJ, toucheProjection and toucheCt.
            ausol.add(new Rectangle(0, 222, 220, 55), -3, 168);

            toucheGenou.add(new Rectangle(0, 524, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(100, 524, 108, 168), 3, 52);

            genou.add(new Rectangle(0, 0, 0, 0), 9, 0);
            genou.add(new Rectangle(0, 0, 0, 0), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(347, 302, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(339, 731, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(163, 1005, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(18, 968, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(367, 955, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(225, 222, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(222, 524, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(18, 968, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(225, 222, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(0, 0, 0, 0), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            toucheCt.add(new Rectangle(347, 302, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(339, 731, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(163, 1005, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(18, 968, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(367, 955, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(225, 222, 221, 78), 40, 125);


            // poingd repeats poing's rectangles in the same order.
            Animation poingd = new Animation(3);
            Animation piedd = new Animation(3);



            poingd.add(new Rectangle(0, 302, 93, 220), 0, 0);
            poingd.add(new Rectangle(227, 302, 118, 220), 0, 0);
            poingd.add(new Rectangle(95, 302, 130, 220), 0, 0);

            // The same three rectangles as the three-frame punch-sized animation in
            // LoadAnimationHakim and LoadAnimationMustafa.
            piedd.add(new Rectangle(250, 723, 93, 220), 0, 0);
            piedd.add(new Rectangle(0, 728, 118, 220), 0, 0);
            piedd.add(new Rectangle(120, 728, 130, 220), 0, 0);

            // The twenty-seventh add, with the usual frame sizes and pairs.
            Animation esquiveD = new Animation(2);
            esquiveD.add(new Rectangle(556, 352, 95, 165), 0, 55);
            esquiveD.add(new Rectangle(454, 323, 101, 193), 11, 26);

            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            // Extras in order: poingd, piedd, five pj entries, then esquiveD.
            perso.add(poingd);
            perso.add(piedd);
            perso.add(pj);
            perso.add(pj);
            perso.add(pj);
            perso.add(pj);
            perso.add(pj);
            perso.add(esquiveD);
            // LoadDjob attaches this array to the enemy it builds.
            animationDjob = perso.animation;
        }


        /// <summary>
        /// Builds Djab's animation array from rectangles on the Ennemis sheet and stores it in
        /// animationDjab for LoadDjab. Its extras start with three pj entries and put the three
        /// kicks in the twenty-third to twenty-fifth places, the same places Erwin, John, Frank
        /// Platz, the bodyguards and Van Dat use.
        /// </summary>
        public static void LoadAnimationDjab()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);


            // The three kick animations are built before the shared ones; only the order of the
            // perso.add calls decides their places.
            Animation animationMieddroit = new Animation(2);
            Animation animationPieddroitP = new Animation(2);
            Animation animationPieddroit = new Animation(2);

            // Each kick opens on the 134×200 frame at (515, 741) with -10, 16, also pied's opening
            // frame; animationPieddroit ends on the 179-wide frame, also pied's second.
            animationPieddroit.add(new Rectangle(515, 741, 134, 200), -10, 16);
            animationPieddroit.add(new Rectangle(658, 749, 179, 200), -10, 15);

            // Ends on a 220×200 frame far down the sheet at (798, 1711).
            animationPieddroitP.add(new Rectangle(515, 741, 134, 200), -10, 16);
            animationPieddroitP.add(new Rectangle(798, 1711, 220, 200), -10, 15);

            // Two kick-sized frames despite being declared beside the others; it ends on the
            // 214×200 frame at (1024, 1714) and is added first of the three, so the widths run
            // 214, 220, 179.
            animationMieddroit.add(new Rectangle(515, 741, 134, 200), -10, 16);
            animationMieddroit.add(new Rectangle(1024, 1714, 214, 200), -10, 15);

            ////// GARDE 
            garde.add(new Rectangle(483, 0, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(483, 0, 90, 220), 0, 0);
            // parade uses garde's rectangle twice, as for Djob and Djib.
            parade.add(new Rectangle(483, 0, 90, 220), 0, 0);

            ////// POING
            poing.add(new Rectangle(484, 304, 93, 220), 0, 0);
            // Added in the x order 484, 727, 582, giving widths 93, 118, 130.
            poing.add(new Rectangle(727, 317, 118, 220), 0, 0);
            poing.add(new Rectangle(582, 305, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(515, 741, 134, 200), -10, 16);
            pied.add(new Rectangle(658, 749, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(483, 0, 90, 220), 0, 0);
            // The walk frames sit on the top rows at x 483, 581 and 685, the first being garde's
            // rectangle.
            marche.add(new Rectangle(581, 1, 83, 220), 7, 0);
            marche.add(new Rectangle(685, 4, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(793, 6, 78, 221), -7, -1);
            touche.add(new Rectangle(878, 9, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(709, 230, 221, 78), -148, 148);
            ausol.add(new Rectangle(473, 227, 220, 55), -3, 168);

            toucheGenou.add(new Rectangle(489, 534, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(600, 549, 108, 168), 3, 52);

            genou.add(new Rectangle(0, 0, 0, 0), 9, 0);
            genou.add(new Rectangle(0, 0, 0, 0), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(856, 321, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(846, 753, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(675, 994, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(542, 951, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(883, 968, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(709, 230, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(721, 555, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(542, 951, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(709, 230, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(0, 0, 0, 0), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            toucheCt.add(new Rectangle(856, 321, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(846, 753, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(675, 994, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(542, 951, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(883, 968, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(709, 230, 221, 78), 40, 125);


            // poingg holds the two 95×165 and 101×193 frames with pairs 0, 55 and 11, 26, the
            // shape every other enemy uses for its twenty-seventh add, and it is added in that
            // place here.
            Animation poingg = new Animation(2);

            // Both rectangles lie between x 653 and 852 near y 327–350.
            poingg.add(new Rectangle(653, 350, 95, 165), 0, 55);
            poingg.add(new Rectangle(751, 327, 101, 193), 11, 26);



            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);
            // Extras in order: pj three times, the three kicks, pj, then poingg.
            perso.add(pj);
            perso.add(pj);
            perso.add(pj);
            perso.add(animationMieddroit);
            perso.add(animationPieddroitP);
            perso.add(animationPieddroit);
            perso.add(pj);
            perso.add(poingg);
            // LoadDjab attaches this array to its enemy.
            animationDjab = perso.animation;
        }


        /// <summary>
        /// Builds Djib's animation array from rectangles on the Ennemis sheet and stores it in
        /// animationDjib for LoadDjib. Its extras follow LoadAnimationHakim's pattern: copied
        /// punch, the three shared punch-sized rectangles, three pj entries, a kick, pj, and the
        /// 95×165 and 101×193 animation.
        /// </summary>
        public static void LoadAnimationDjib()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            ////// GARDE 
            garde.add(new Rectangle(993, 10, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(993, 10, 90, 220), 0, 0);
            // parade reuses garde's rectangle (993, 10) for both frames.
            parade.add(new Rectangle(993, 10, 90, 220), 0, 0);

            ////// POING
            poing.add(new Rectangle(979, 323, 93, 220), 0, 0);
            // Added in the x order 979, 1247, 1088, giving widths 93, 118, 130.
            poing.add(new Rectangle(1247, 321, 118, 220), 0, 0);
            poing.add(new Rectangle(1088, 323, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(1038, 743, 134, 200), -10, 16);
            pied.add(new Rectangle(1195, 744, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(993, 10, 90, 220), 0, 0);
            // The walk row starts at garde's rectangle and continues at x 1092 and 1187.
            marche.add(new Rectangle(1092, 11, 83, 220), 7, 0);
            marche.add(new Rectangle(1187, 11, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(1284, 10, 78, 221), -7, -1);
            touche.add(new Rectangle(1369, 8, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(1202, 236, 221, 78), -148, 148);
            ausol.add(new Rectangle(966, 249, 220, 55), -3, 168);

            toucheGenou.add(new Rectangle(957, 546, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(1065, 562, 108, 168), 3, 52);

            genou.add(new Rectangle(0, 0, 0, 0), 9, 0);
            genou.add(new Rectangle(0, 0, 0, 0), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(1418, 339, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(1401, 768, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(1167, 989, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(1032, 959, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(1386, 983, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(1202, 236, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(1199, 570, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(1032, 959, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(1202, 236, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(0, 0, 0, 0), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            toucheCt.add(new Rectangle(1418, 339, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(1401, 768, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(1167, 989, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(1032, 959, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(1386, 983, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(1202, 236, 221, 78), 40, 125);


            // poingd repeats poing's rectangles in the same order.
            Animation poingd = new Animation(3);
            Animation piedd = new Animation(3);

            poingd.add(new Rectangle(979, 323, 93, 220), 0, 0);
            poingd.add(new Rectangle(1247, 321, 118, 220), 0, 0);
            poingd.add(new Rectangle(1088, 323, 130, 220), 0, 0);

            // The same three rectangles as in LoadAnimationHakim, LoadAnimationMustafa and
            // LoadAnimationDjob.
            piedd.add(new Rectangle(250, 723, 93, 220), 0, 0);
            piedd.add(new Rectangle(0, 728, 118, 220), 0, 0);
            piedd.add(new Rectangle(120, 728, 130, 220), 0, 0);

            // The twenty-seventh add; both rectangles sit near the bottom of the sheet around y
            // 1854–1881.
            Animation esquiveD = new Animation(2);
            esquiveD.add(new Rectangle(1851, 1881, 95, 165), 0, 55);
            esquiveD.add(new Rectangle(1946, 1854, 101, 193), 11, 26);

            // Copies pied's rectangles so the twenty-fifth add ends on the 179×200 frame.
            Animation pieddroitD = new Animation(2);
            pieddroitD.add(new Rectangle(1038, 743, 134, 200), -10, 16);
            pieddroitD.add(new Rectangle(1195, 744, 179, 200), -10, 15);

            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            // Extras in order: poingd, piedd, pj three times, pieddroitD, pj, esquiveD.
            perso.add(poingd);
            perso.add(piedd);
            perso.add(pj);
            perso.add(pj);
            perso.add(pj);
            perso.add(pieddroitD);
            perso.add(pj);
            perso.add(esquiveD);

            // LoadDjib attaches this array to the enemy it builds.
            animationDjib = perso.animation;

        }

        /// <summary>
        /// Builds Erwin's animation array on a collector Joueur through the shared Content manager
        /// and stores it in animationErwin for LoadErwin. Frames carry only rectangles; LoadErwin
        /// sets the player's texture to the Erwin sheet. It makes 26 add calls: the nineteen shared
        /// animations, six attacks and a two-frame animationPoingd. Content must already exist, so
        /// initLoadPerso has to run first or the root assignment below throws.
        /// </summary>
        public static void LoadAnimationErwin()
        {
            v = new Vector2(0, 0);
            // The shared manager's root is set to "Content" only while the EnergyBar is built from
            // it, then restored to the folder initLoadPerso set, so later loads through Content
            // resolve under Content/Personnages.
            Content.RootDirectory = "Content";
            // A collector player with placeholder name, index and colour; it is replaced in p by
            // LoadErwin right after this method returns.
            p = new Joueur("", PlayerIndex.One, Color.White, new EnergyBar(Content, 1));

            // Restores the root initLoadPerso set.
            Content.RootDirectory = "Content/Personnages";
            // Set on the collector only; LoadErwin sets the same value again on the real player.
            p.typeJoueur = Joueur.TypeJoueur.mike;
            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            // The six attack animations are locals built before the shared ones and added after
            // them.
            Animation animationPoing = new Animation(3);
            Animation animationMieddroit = new Animation(3);
            Animation animationUppercut = new Animation(3);
            Animation animationPieddroit = new Animation(2);
            Animation animationPiedMidle = new Animation(2);
            Animation animationPiedhigh = new Animation(2);

            #region Textures ERWIN

            // The punch rows lie at y 462, 694 and 231; in each, frames are added in the x order
            // 0, 250-ish, 100-ish, e.g. 0 + 93 = 93 leaves 10 pixels before x 103, and 103 + 130 =
            // 233 leaves room before x 250.
            animationPoing.add(new Rectangle(0, 462, 93, 220), 0, 0);
            animationPoing.add(new Rectangle(250, 462, 118, 220), 0, 0);
            animationPoing.add(new Rectangle(103, 462, 130, 220), 0, 0);

            // Same layout on the y 694 row: x 0, 264, 104.
            animationMieddroit.add(new Rectangle(0, 694, 93, 220), 0, 0);
            animationMieddroit.add(new Rectangle(264, 694, 118, 220), 0, 0);
            animationMieddroit.add(new Rectangle(104, 694, 130, 220), 0, 0);

            // Same layout on the y 231 row: x 0, 236, 102.
            animationUppercut.add(new Rectangle(0, 231, 93, 220), 0, 0);
            animationUppercut.add(new Rectangle(236, 231, 118, 220), 0, 0);
            animationUppercut.add(new Rectangle(102, 231, 130, 220), 0, 0);

            // All three kicks open on (3, 1419, 134×200) with -10, 16; the second frames are 179,
            // 220 and 214 wide for high, middle and droit.
            animationPiedhigh.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPiedhigh.add(new Rectangle(301, 1676, 179, 200), -10, 15);

            animationPiedMidle.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPiedMidle.add(new Rectangle(161, 1424, 220, 200), -10, 15);

            animationPieddroit.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPieddroit.add(new Rectangle(12, 1669, 214, 200), -10, 15);

            #endregion


            // garde and marche's first frame share the rectangle (0, 0, 90×220).
            garde.add(new Rectangle(0, 0, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(391, 473, 101, 193), 0, 26);
            esquiveBas.add(new Rectangle(519, 487, 95, 165), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);

            //////PIED
            pied.add(new Rectangle(0, 0, 0, 0), -10, 16);
            pied.add(new Rectangle(0, 0, 0, 0), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 0, 90, 220), 0, 0);
            // The walk row sits at x 0, 92, 177, with the same 2-pixel gaps as Mustafa's row: 0 +
            // 90 = 90, 92 + 83 = 175.
            marche.add(new Rectangle(92, 0, 83, 220), 7, 0);
            marche.add(new Rectangle(177, 0, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(320, 1182, 78, 221), -7, -1);
            touche.add(new Rectangle(321, 942, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(271, 1906, 221, 78), -148, 148);
            ausol.add(new Rectangle(8, 1916, 220, 55), -3, 168);

            toucheGenou.add(new Rectangle(0, 0, 0, 0), 3, 23);
            toucheGenou.add(new Rectangle(0, 0, 0, 0), 3, 52);

            // genou gets real rectangles here, side by side at x 0 and 122 on the y 1169 row.
            genou.add(new Rectangle(0, 1169, 92, 216), 9, 0);
            genou.add(new Rectangle(122, 1169, 81, 224), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 932, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(148, 932, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(0, 932, 109, 220), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(0, 0, 0, 0), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(0, 0, 0, 0), 84, -19);
            touchePJ.add(new Rectangle(0, 0, 0, 0), 169, -45);
            touchePJ.add(new Rectangle(0, 0, 0, 0), 196, -52);
            touchePJ.add(new Rectangle(0, 0, 0, 0), 301, -39);
            touchePJ.add(new Rectangle(0, 0, 0, 0), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(0, 0, 0, 0), -14, -21);
            toucheProjection.add(new Rectangle(0, 0, 0, 0), 0, 0);
            toucheProjection.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(298, 31, 185, 163), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            toucheCt.add(new Rectangle(0, 0, 0, 0), 0, 5);
            toucheCt.add(new Rectangle(0, 0, 0, 0), -55, 26);
            toucheCt.add(new Rectangle(0, 0, 0, 0), 17, -86);
            toucheCt.add(new Rectangle(0, 0, 0, 0), 133, -96);
            toucheCt.add(new Rectangle(0, 0, 0, 0), 112, 54);
            toucheCt.add(new Rectangle(0, 0, 0, 0), 40, 125);

            // Two 109×220 frames, the same size as attrapeur's; this animation is the twenty-sixth
            // add, the last for Erwin.
            Animation animationPoingd = new Animation(2);
            animationPoingd.add(new Rectangle(390, 229, 109, 220), 0, 0);
            animationPoingd.add(new Rectangle(529, 234, 109, 220), 0, 0);

            p.add(garde);
            p.add(pied);
            p.add(poing);
            p.add(parade);
            p.add(esquiveBas);
            p.add(esquiveArriere);
            p.add(marche);
            p.add(touche);
            p.add(ausol);

            p.add(attrapeur);
            p.add(attrape);

            p.add(genou);
            p.add(toucheGenou);

            p.add(projection);
            p.add(toucheProjection);


            p.add(pj);
            p.add(touchePJ);

            p.add(ct);
            p.add(toucheCt);

            // The attacks go in as punch, mieddroit, uppercut, then the kicks in the order droit,
            // midle, high, so the kick second frames run 214, 220, 179 wide.
            p.add(animationPoing);
            p.add(animationMieddroit);
            p.add(animationUppercut);
            p.add(animationPieddroit);
            p.add(animationPiedMidle);
            p.add(animationPiedhigh);
            p.add(animationPoingd);
            // LoadErwin attaches this array to the player it returns.
            animationErwin = p.animation;
        }

        /// <summary>
        /// Builds John's animation array on a collector Joueur and stores it in animationJohn for
        /// LoadJohn. It starts like LoadAnimationErwin with the same six attacks, then adds
        /// animationPoingd, the same animationPoingj five times and seven further animations, for
        /// 38 add calls in all. initLoadPerso must have run because the shared Content is used.
        /// </summary>
        public static void LoadAnimationJohn()
        {
            v = new Vector2(0, 0);
            // Same temporary root switch as in LoadAnimationErwin: "Content" only while the
            // EnergyBar is built, then back to Content/Personnages.
            Content.RootDirectory = "Content";
            p = new Joueur("", PlayerIndex.One, Color.White, new EnergyBar(Content, 1));

            Content.RootDirectory = "Content/Personnages";
            // Set on the collector; LoadJohn sets the same type on the real player.
            p.typeJoueur = Joueur.TypeJoueur.john;
            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            Animation animationPoing = new Animation(3);
            Animation animationMieddroit = new Animation(3);
            Animation animationUppercut = new Animation(3);
            Animation animationPieddroit = new Animation(2);
            Animation animationPiedMidle = new Animation(2);
            Animation animationPiedhigh = new Animation(2);

            #region Textures ERWIN

            // The six attack animations use exactly the rectangles and pairs of
            // LoadAnimationErwin, here read against the JohnAdams sheet that LoadJohn assigns.
            animationPoing.add(new Rectangle(0, 462, 93, 220), 0, 0);
            animationPoing.add(new Rectangle(250, 462, 118, 220), 0, 0);
            animationPoing.add(new Rectangle(103, 462, 130, 220), 0, 0);

            animationMieddroit.add(new Rectangle(0, 694, 93, 220), 0, 0);
            animationMieddroit.add(new Rectangle(264, 694, 118, 220), 0, 0);
            animationMieddroit.add(new Rectangle(104, 694, 130, 220), 0, 0);

            animationUppercut.add(new Rectangle(0, 231, 93, 220), 0, 0);
            animationUppercut.add(new Rectangle(236, 231, 118, 220), 0, 0);
            animationUppercut.add(new Rectangle(102, 231, 130, 220), 0, 0);

            animationPiedhigh.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPiedhigh.add(new Rectangle(301, 1676, 179, 200), -10, 15);

            animationPiedMidle.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPiedMidle.add(new Rectangle(161, 1424, 220, 200), -10, 15);

            animationPieddroit.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPieddroit.add(new Rectangle(12, 1669, 214, 200), -10, 15);

            #endregion


            garde.add(new Rectangle(0, 0, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);

            //////PIED
            pied.add(new Rectangle(0, 0, 0, 0), -10, 16);
            pied.add(new Rectangle(0, 0, 0, 0), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 0, 90, 220), 0, 0);
            // Both later walk frames use 2, 1 instead of Erwin's 7, 0 and 1, 0.
            marche.add(new Rectangle(92, 0, 83, 220), 2, 1);
            marche.add(new Rectangle(177, 0, 88, 220), 2, 1);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(320, 1182, 78, 221), -7, -1);
            touche.add(new Rectangle(321, 942, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(271, 1906, 221, 78), -148, 148);
            ausol.add(new Rectangle(8, 1916, 220, 55), -3, 168);

            // toucheGenou gets real rectangles here (x 623 and 458), while Erwin's are 0×0.
            toucheGenou.add(new Rectangle(623, 955, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(458, 978, 108, 168), 3, 52);

            genou.add(new Rectangle(0, 1169, 92, 216), 9, 0);
            genou.add(new Rectangle(122, 1169, 81, 224), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 932, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(148, 932, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(0, 932, 109, 220), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(444, 1181, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(0, 0, 0, 0), 84, -19);
            touchePJ.add(new Rectangle(0, 0, 0, 0), 169, -45);
            touchePJ.add(new Rectangle(0, 0, 0, 0), 196, -52);
            touchePJ.add(new Rectangle(0, 0, 0, 0), 301, -39);
            touchePJ.add(new Rectangle(0, 0, 0, 0), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(397, 264, 206, 139), -14, -21);
            // The middle rectangle (412, 471, 119×206) is also touchePJ's third rectangle in
            // LoadAnimationFrankPlatz.
            toucheProjection.add(new Rectangle(412, 471, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(271, 1906, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(298, 31, 185, 163), -18, 49);

            // pj gets real frames here (143×188 and 168×133), with the same sizes and pairs as
            // LoadJuan's textured pj.
            pj.add(new Rectangle(628, 237, 143, 188), -60, 35);
            pj.add(new Rectangle(732, 48, 168, 133), -120, 89);

            // ct's four frames have the sizes and pairs of LoadJuan's textured ct: 105×123,
            // 103×188, 143×175 and 220×55.
            ct.add(new Rectangle(771, 999, 105, 123), 9, 0);
            ct.add(new Rectangle(914, 989, 103, 188), 2, 32);
            ct.add(new Rectangle(1052, 995, 143, 175), -52, 13);
            ct.add(new Rectangle(782, 1217, 220, 55), -97, 120);

            // touchePJ and toucheCt keep only 0×0 frames for John.
            toucheCt.add(new Rectangle(0, 0, 0, 0), 0, 5);
            toucheCt.add(new Rectangle(0, 0, 0, 0), -55, 26);
            toucheCt.add(new Rectangle(0, 0, 0, 0), 17, -86);
            toucheCt.add(new Rectangle(0, 0, 0, 0), 133, -96);
            toucheCt.add(new Rectangle(0, 0, 0, 0), 112, 54);
            toucheCt.add(new Rectangle(0, 0, 0, 0), 40, 125);

            // The 95×165 and 101×193 shape with pairs 0, 55 and 11, 26, the same as the enemies'
            // twenty-seventh add.
            Animation animationPoingj = new Animation(2);
            animationPoingj.add(new Rectangle(598, 1224, 95, 165), 0, 55);
            animationPoingj.add(new Rectangle(427, 1434, 101, 193), 11, 26);

            // Two 109×220 frames at other positions than Erwin's animationPoingd.
            Animation animationPoingd = new Animation(2);
            animationPoingd.add(new Rectangle(777, 490, 109, 220), 0, 0);
            animationPoingd.add(new Rectangle(806, 234, 109, 220), 0, 0);

            // Three frames with negative first integers (-40, then -90 twice); the last two have
            // the same size and pair at different sheet positions.
            Animation animationImpact = new Animation(3);
            animationImpact.add(new Rectangle(949, 502, 150, 205), -40, 8);
            animationImpact.add(new Rectangle(960, 249, 200, 215), -90, -2);
            animationImpact.add(new Rectangle(1542, 221, 200, 215), -90, -2);

            // Four frames, all with -5 as first integer and small negative second integers.
            Animation animationImpactpied = new Animation(4);
            animationImpactpied.add(new Rectangle(930, 7, 100, 220), -5, -2);
            animationImpactpied.add(new Rectangle(1374, 7, 115, 220), -5, -1);
            animationImpactpied.add(new Rectangle(1062, 11, 115, 220), -5, -3);
            animationImpactpied.add(new Rectangle(1209, 7, 150, 215), -5, -1);

            // Punch-sized frames added with widths 93, 130, 118, unlike the 93, 118, 130 order of
            // the other punches.
            Animation animationPPrincipale = new Animation(3);
            animationPPrincipale.add(new Rectangle(773, 743, 93, 220), 0, 0);
            animationPPrincipale.add(new Rectangle(887, 739, 130, 220), 0, 0);
            animationPPrincipale.add(new Rectangle(1057, 739, 118, 220), 0, 0);

            // The last two frames are the 118- and 130-wide rectangles from animationMieddroit's y
            // 694 row, here with pair -2, -1.
            Animation animationPied360 = new Animation(4);
            animationPied360.add(new Rectangle(569, 1418, 93, 220), -2, 0);
            animationPied360.add(new Rectangle(690, 1420, 111, 219), -33, 1);
            animationPied360.add(new Rectangle(264, 694, 118, 220), -2, -1);
            animationPied360.add(new Rectangle(104, 694, 130, 220), -2, -1);

            // Opens on the same rectangle as animationImpactpied's first frame (930, 7, 100×220);
            // all six pairs are 0, 0.
            Animation animationImpactuppercut = new Animation(6);
            animationImpactuppercut.add(new Rectangle(930, 7, 100, 220), 0, 0);
            animationImpactuppercut.add(new Rectangle(1158, 247, 126, 208), 0, 0);
            animationImpactuppercut.add(new Rectangle(1330, 254, 184, 121), 0, 0);
            animationImpactuppercut.add(new Rectangle(1515, 43, 162, 135), 0, 0);
            animationImpactuppercut.add(new Rectangle(1134, 479, 188, 128), 0, 0);
            animationImpactuppercut.add(new Rectangle(1336, 427, 188, 128), 0, 0);

            // Three frames of falling heights: 208, 136 and 124.
            Animation animationImpactcrochet = new Animation(3);
            animationImpactcrochet.add(new Rectangle(1252, 786, 126, 208), 0, 0);
            animationImpactcrochet.add(new Rectangle(1444, 618, 126, 136), 0, 0);
            animationImpactcrochet.add(new Rectangle(1229, 639, 202, 124), 0, 0);

            // Chains animationMieddroit's three rectangles and then animationPoing's three, all
            // with pair 0, 0.
            Animation animationImpactmiddle = new Animation(6);
            animationImpactmiddle.add(new Rectangle(0, 694, 93, 220), 0, 0);
            animationImpactmiddle.add(new Rectangle(264, 694, 118, 220), 0, 0);
            animationImpactmiddle.add(new Rectangle(104, 694, 130, 220), 0, 0);
            animationImpactmiddle.add(new Rectangle(0, 462, 93, 220), 0, 0);
            animationImpactmiddle.add(new Rectangle(250, 462, 118, 220), 0, 0);
            animationImpactmiddle.add(new Rectangle(103, 462, 130, 220), 0, 0);


            p.add(garde);
            p.add(pied);
            p.add(poing);
            p.add(parade);
            p.add(esquiveBas);
            p.add(esquiveArriere);
            p.add(marche);
            p.add(touche);
            p.add(ausol);

            p.add(attrapeur);
            p.add(attrape);

            p.add(genou);
            p.add(toucheGenou);

            p.add(projection);
            p.add(toucheProjection);


            p.add(pj);
            p.add(touchePJ);

            p.add(ct);
            p.add(toucheCt);

            // The six attacks take the twentieth to twenty-fifth places, kicks in the width order
            // 214, 220, 179.
            p.add(animationPoing);
            p.add(animationMieddroit);
            p.add(animationUppercut);
            p.add(animationPieddroit);
            p.add(animationPiedMidle);
            p.add(animationPiedhigh);
            p.add(animationPoingd);
            // The same animationPoingj object is added five times, so the twenty-seventh to
            // thirty-first adds all refer to one Animation instance.
            p.add(animationPoingj);
            p.add(animationPoingj);
            p.add(animationPoingj);
            p.add(animationPoingj);
            p.add(animationPoingj);

            // The seven remaining animations are the thirty-second to thirty-eighth adds.
            p.add(animationImpact);
            p.add(animationPied360);
            p.add(animationPPrincipale);
            p.add(animationImpactpied);
            p.add(animationImpactuppercut);
            p.add(animationImpactcrochet);
            p.add(animationImpactmiddle);

            // LoadJohn attaches this array to the player it returns.
            animationJohn = p.animation;
        }


        /// <summary>
        /// Builds the final boss's array, stored in animationFinalBoss for LoadFrankPlatz, from
        /// rectangles read against the FrankPlatz sheet. The six attacks use the same rectangles as
        /// LoadAnimationErwin and LoadAnimationJohn, and the extras end with ct and esquiveD for 27
        /// add calls.
        /// </summary>
        public static void LoadAnimationFrankPlatz()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            // The six attacks are built before the shared animations; only the perso.add order
            // below decides their places.
            Animation animationPoing = new Animation(3);
            Animation animationMieddroit = new Animation(3);
            Animation animationUppercut = new Animation(3);
            Animation animationPieddroit = new Animation(2);
            Animation animationPiedMidle = new Animation(2);
            Animation animationPiedhigh = new Animation(2);

            // Same rectangles and pairs as the Erwin and John punches.
            animationPoing.add(new Rectangle(0, 462, 93, 220), 0, 0);
            animationPoing.add(new Rectangle(250, 462, 118, 220), 0, 0);
            animationPoing.add(new Rectangle(103, 462, 130, 220), 0, 0);

            animationMieddroit.add(new Rectangle(0, 694, 93, 220), 0, 0);
            animationMieddroit.add(new Rectangle(264, 694, 118, 220), 0, 0);
            animationMieddroit.add(new Rectangle(104, 694, 130, 220), 0, 0);

            animationUppercut.add(new Rectangle(0, 231, 93, 220), 0, 0);
            animationUppercut.add(new Rectangle(236, 231, 118, 220), 0, 0);
            animationUppercut.add(new Rectangle(102, 231, 130, 220), 0, 0);

            animationPiedhigh.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPiedhigh.add(new Rectangle(301, 1676, 179, 200), -10, 15);

            animationPiedMidle.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPiedMidle.add(new Rectangle(161, 1424, 220, 200), -10, 15);

            animationPieddroit.add(new Rectangle(3, 1419, 134, 200), -10, 16);
            animationPieddroit.add(new Rectangle(12, 1669, 214, 200), -10, 15);

            ////// GARDE 
            garde.add(new Rectangle(0, 0, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);

            //////PIED
            pied.add(new Rectangle(0, 0, 0, 0), -10, 16);
            pied.add(new Rectangle(0, 0, 0, 0), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 0, 90, 220), 0, 0);
            // The walk pairs 2, 1 match LoadAnimationJohn.
            marche.add(new Rectangle(92, 0, 83, 220), 2, 1);
            marche.add(new Rectangle(177, 0, 88, 220), 2, 1);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(320, 1182, 78, 221), -7, -1);
            touche.add(new Rectangle(321, 942, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(271, 1906, 221, 78), -148, 148);
            ausol.add(new Rectangle(8, 1916, 220, 55), -3, 168);

            // The same toucheGenou rectangles as LoadAnimationJohn.
            toucheGenou.add(new Rectangle(623, 955, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(458, 978, 108, 168), 3, 52);

            genou.add(new Rectangle(0, 1169, 92, 216), 9, 0);
            genou.add(new Rectangle(122, 1169, 81, 224), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 932, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(148, 932, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(0, 932, 109, 220), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(444, 1181, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(582, 744, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(551, 530, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(412, 471, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(413, 729, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(271, 1906, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(397, 264, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(412, 471, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(271, 1906, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(298, 31, 185, 163), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            toucheCt.add(new Rectangle(444, 1181, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(582, 744, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(551, 530, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(412, 471, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(413, 729, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(271, 1906, 221, 78), 40, 125);

            // The twenty-seventh add with the usual frame sizes and pairs.
            Animation esquiveD = new Animation(2);
            esquiveD.add(new Rectangle(493, 18, 95, 165), 0, 55);
            esquiveD.add(new Rectangle(602, 4, 101, 193), 11, 26);

            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            // Attacks take the twentieth to twenty-fifth places, kicks in the width order 214,
            // 220, 179.
            perso.add(animationPoing);
            perso.add(animationMieddroit);
            perso.add(animationUppercut);
            perso.add(animationPieddroit);
            perso.add(animationPiedMidle);
            perso.add(animationPiedhigh);
            // ct, whose frames are all 0×0 here, is added again as the twenty-sixth entry before
            // esquiveD.
            perso.add(ct);
            perso.add(esquiveD);

            // LoadFrankPlatz attaches this array to the boss it builds.
            animationFinalBoss = perso.animation;
        }

        /// <summary>
        /// Builds the first bodyguard's array from rectangles on the Ennemis2 sheet, which
        /// LoadBodyguard0 assigns, and stores it in animationBodyguard0. It makes 27 add calls: the
        /// shared nineteen, three punches, three kicks, pj and esquiveD. The three bodyguard
        /// loaders share this layout at different sheet rows.
        /// </summary>
        public static void LoadAnimationBodyguard0()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            // Extras are built before the shared animations; the perso.add calls below decide
            // their places.
            Animation Bgmp = new Animation(3);
            Animation Bpp = new Animation(3);
            Animation Bgmd = new Animation(3);
            Animation piedbgp = new Animation(2);
            Animation piedgp = new Animation(2);
            Animation piedbp = new Animation(2);

            // Bgmp's frames are added in the x order 267, 494, 362 on the top row, giving widths
            // 93, 118, 130.
            Bgmp.add(new Rectangle(267, 0, 93, 220), 0, 0);
            Bgmp.add(new Rectangle(494, 0, 118, 220), 0, 0);
            Bgmp.add(new Rectangle(362, 0, 130, 220), 0, 0);

            // Bpp's frames sit left to right with 2-pixel gaps: 614 + 93 = 707 before x 709, and
            // 709 + 118 = 827 before x 829.
            Bpp.add(new Rectangle(614, 0, 93, 220), 0, 0);
            Bpp.add(new Rectangle(709, 0, 118, 220), 0, 0);
            Bpp.add(new Rectangle(829, 0, 130, 220), 0, 0);

            // Bgmd continues the top row from x 961.
            Bgmd.add(new Rectangle(961, 0, 93, 220), 0, 0);
            Bgmd.add(new Rectangle(1056, 0, 118, 220), 0, 0);
            Bgmd.add(new Rectangle(1188, 0, 130, 220), 0, 0);

            // All three kicks open on (607, 228, 134×200); the second frames sit on the same row
            // at x 1180 (179 wide), 959 (220) and 743 (214).
            piedbgp.add(new Rectangle(607, 228, 134, 200), -10, 16);
            piedbgp.add(new Rectangle(1180, 228, 179, 200), -10, 15);

            piedgp.add(new Rectangle(607, 228, 134, 200), -10, 16);
            piedgp.add(new Rectangle(959, 228, 220, 200), -10, 15);

            piedbp.add(new Rectangle(607, 228, 134, 200), -10, 16);
            piedbp.add(new Rectangle(743, 228, 214, 200), -10, 15);


            ////// GARDE 
            garde.add(new Rectangle(0, 0, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(267, 0, 93, 220), 0, 0);
            poing.add(new Rectangle(362, 0, 118, 220), 0, 0);
            poing.add(new Rectangle(494, 0, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(607, 228, 134, 200), -10, 16);
            pied.add(new Rectangle(1180, 228, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 0, 90, 220), 0, 0);
            marche.add(new Rectangle(92, 0, 83, 220), 7, 0);
            marche.add(new Rectangle(177, 0, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(1539, 0, 78, 221), -7, -1);
            touche.add(new Rectangle(1425, 0, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(1361, 228, 221, 78), -148, 148);
            ausol.add(new Rectangle(1361, 308, 220, 55), -3, 168);

            // The frame blocks below are built in a different order from the other loaders; only
            // the perso.add sequence decides each animation's place.
            attrape.add(new Rectangle(1320, 0, 103, 215), 0, 5);

            toucheGenou.add(new Rectangle(1619, 0, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(1719, 0, 108, 168), 3, 52);

            // touchePJ's frames sit left to right on the y 228 row: 0 + 163 = 163 before x 164,
            // 164 + 185 = 349 before 351, 351 + 119 = 470 before 472, and 472 + 133 = 605 before
            // the kick frame at 607.
            touchePJ.add(new Rectangle(0, 228, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(164, 228, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(351, 228, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(472, 228, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(1361, 228, 221, 78), 204, 56);

            toucheProjection.add(new Rectangle(1842, 0, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(351, 228, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(1361, 228, 221, 78), 0, 0);

            toucheCt.add(new Rectangle(1320, 0, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(0, 228, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(164, 228, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(351, 228, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(472, 228, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(1361, 228, 221, 78), 40, 125);

            genou.add(new Rectangle(0, 0, 0, 0), 9, 0);
            genou.add(new Rectangle(0, 0, 0, 0), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(0, 0, 0, 0), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);


            // The twenty-seventh add, near the bottom of the sheet at y 1849–1879.
            Animation esquiveD = new Animation(2);
            esquiveD.add(new Rectangle(1320, 1879, 95, 165), 0, 55);
            esquiveD.add(new Rectangle(1418, 1849, 101, 193), 11, 26);

            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            // Extras in order: Bgmp, Bpp, Bgmd, then the kicks piedbp, piedgp, piedbgp with second
            // frames 214, 220, 179 wide, then pj and esquiveD.
            perso.add(Bgmp);
            perso.add(Bpp);
            perso.add(Bgmd);
            perso.add(piedbp);
            perso.add(piedgp);
            perso.add(piedbgp);
            perso.add(pj);
            perso.add(esquiveD);
            // LoadBodyguard0 attaches this array to its enemy.
            animationBodyguard0 = perso.animation;
        }

        /// <summary>
        /// Builds the second bodyguard's array from rectangles on the Ennemis2 sheet and stores it
        /// in animationBodyguard1 for LoadBodyguard1. It repeats LoadAnimationBodyguard0's
        /// structure and pairs, with its frames on the y 920 and y 689 rows.
        /// </summary>
        public static void LoadAnimationBodyguard1()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            Animation Bgmp = new Animation(3);
            Animation Bpp = new Animation(3);
            Animation Bgmd = new Animation(3);
            Animation piedbgp = new Animation(2);
            Animation piedgp = new Animation(2);
            Animation piedbp = new Animation(2);

            // The same x positions and sizes as Bodyguard0's punches, one region lower at y 920.
            Bgmp.add(new Rectangle(267, 920, 93, 220), 0, 0);
            Bgmp.add(new Rectangle(494, 920, 118, 220), 0, 0);
            Bgmp.add(new Rectangle(362, 920, 130, 220), 0, 0);

            Bpp.add(new Rectangle(614, 920, 93, 220), 0, 0);
            Bpp.add(new Rectangle(709, 920, 118, 220), 0, 0);
            Bpp.add(new Rectangle(829, 920, 130, 220), 0, 0);

            Bgmd.add(new Rectangle(961, 920, 93, 220), 0, 0);
            Bgmd.add(new Rectangle(1056, 920, 118, 220), 0, 0);
            Bgmd.add(new Rectangle(1188, 920, 130, 220), 0, 0);

            // The kicks lie on the y 689 row with 1-to-2-pixel gaps: 1363 + 134 = 1497 before x
            // 1498, and 1498 + 214 = 1712 before x 1714; the 179-wide frame sits apart at (1855,
            // 914).
            piedbgp.add(new Rectangle(1363, 689, 134, 200), -10, 16);
            piedbgp.add(new Rectangle(1855, 914, 179, 200), -10, 15);

            piedgp.add(new Rectangle(1363, 689, 134, 200), -10, 16);
            piedgp.add(new Rectangle(1714, 689, 220, 200), -10, 15);

            piedbp.add(new Rectangle(1363, 689, 134, 200), -10, 16);
            piedbp.add(new Rectangle(1498, 689, 214, 200), -10, 15);


            ////// GARDE 
            garde.add(new Rectangle(0, 920, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(267, 920, 93, 220), 0, 0);
            poing.add(new Rectangle(494, 920, 118, 220), 0, 0);
            poing.add(new Rectangle(362, 920, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(1363, 689, 134, 200), -10, 16);
            pied.add(new Rectangle(1855, 914, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 920, 90, 220), 0, 0);
            marche.add(new Rectangle(92, 920, 83, 220), 7, 0);
            marche.add(new Rectangle(177, 920, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(1536, 920, 78, 221), -7, -1);
            touche.add(new Rectangle(1423, 920, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(1818, 215, 221, 78), -148, 148);
            // ausol sits at the right edge of the sheet (x 1818–1822); the first rectangle closes
            // touchePJ, toucheProjection and toucheCt.
            ausol.add(new Rectangle(1822, 300, 220, 55), -3, 168);

            attrape.add(new Rectangle(1318, 920, 103, 215), 0, 5);

            toucheGenou.add(new Rectangle(1616, 920, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(1716, 920, 108, 168), 3, 52);

            // touchePJ and toucheCt take their hit frames from the y 1166–1216 band.
            touchePJ.add(new Rectangle(226, 1183, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(406, 1216, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(624, 1166, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(787, 1202, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(1818, 215, 221, 78), 204, 56);

            toucheProjection.add(new Rectangle(5, 1167, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(624, 1166, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(1818, 215, 221, 78), 0, 0);

            toucheCt.add(new Rectangle(1318, 920, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(226, 1183, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(406, 1216, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(624, 1166, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(787, 1202, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(1818, 215, 221, 78), 40, 125);

            genou.add(new Rectangle(0, 0, 0, 0), 9, 0);
            genou.add(new Rectangle(0, 0, 0, 0), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(0, 0, 0, 0), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);


            // The twenty-seventh add, at the bottom of the sheet near y 1847–1876.
            Animation esquiveD = new Animation(2);
            esquiveD.add(new Rectangle(1635, 1876, 95, 165), 0, 55);
            esquiveD.add(new Rectangle(1521, 1847, 101, 193), 11, 26);

            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            perso.add(Bgmp);
            perso.add(Bpp);
            perso.add(Bgmd);
            perso.add(piedbp);
            perso.add(piedgp);
            perso.add(piedbgp);
            perso.add(pj);
            perso.add(esquiveD);
            // LoadBodyguard1 attaches this array to its enemy.
            animationBodyguard1 = perso.animation;
        }

        /// <summary>
        /// Builds the third bodyguard's array from rectangles on the Ennemis2 sheet and stores it
        /// in animationBodyguard2 for LoadBodyguard2. It repeats the bodyguard structure and pairs,
        /// with its frames on the y 458 and y 689 rows.
        /// </summary>
        public static void LoadAnimationBodyguard2()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            Animation Bgmp = new Animation(3);
            Animation Bpp = new Animation(3);
            Animation Bgmd = new Animation(3);
            Animation piedbgp = new Animation(2);
            Animation piedgp = new Animation(2);
            Animation piedbp = new Animation(2);

            // The punches reuse Bodyguard0's x positions and sizes on the y 458 row.
            Bgmp.add(new Rectangle(267, 458, 93, 220), 0, 0);
            Bgmp.add(new Rectangle(494, 458, 118, 220), 0, 0);
            Bgmp.add(new Rectangle(362, 458, 130, 220), 0, 0);

            Bpp.add(new Rectangle(614, 458, 93, 220), 0, 0);
            Bpp.add(new Rectangle(709, 458, 118, 220), 0, 0);
            Bpp.add(new Rectangle(829, 458, 130, 220), 0, 0);

            Bgmd.add(new Rectangle(961, 458, 93, 220), 0, 0);
            Bgmd.add(new Rectangle(1056, 458, 118, 220), 0, 0);
            Bgmd.add(new Rectangle(1188, 458, 130, 220), 0, 0);

            // The kicks sit left to right on the y 689 row: 608 + 134 = 742 before 744, 744 + 214
            // = 958 before 960, and 960 + 220 = 1180 before the 179-wide frame at 1182.
            piedbgp.add(new Rectangle(608, 689, 134, 200), -10, 16);
            piedbgp.add(new Rectangle(1182, 689, 179, 200), -10, 15);

            piedgp.add(new Rectangle(608, 689, 134, 200), -10, 16);
            piedgp.add(new Rectangle(960, 689, 220, 200), -10, 15);

            piedbp.add(new Rectangle(608, 689, 134, 200), -10, 16);
            piedbp.add(new Rectangle(744, 689, 214, 200), -10, 15);


            ////// GARDE 
            garde.add(new Rectangle(0, 458, 90, 220), 0, 0);

            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -7, -1);
            esquiveArriere.add(new Rectangle(0, 0, 0, 0), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveBas.add(new Rectangle(0, 0, 0, 0), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(267, 458, 93, 220), 0, 0);
            poing.add(new Rectangle(494, 458, 118, 220), 0, 0);
            poing.add(new Rectangle(362, 458, 130, 220), 0, 0);

            //////PIED
            pied.add(new Rectangle(608, 689, 134, 200), -10, 16);
            pied.add(new Rectangle(1182, 689, 179, 200), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 458, 90, 220), 0, 0);
            marche.add(new Rectangle(92, 458, 83, 220), 7, 0);
            marche.add(new Rectangle(177, 458, 88, 220), 1, 0);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(1538, 458, 78, 221), -7, -1);
            touche.add(new Rectangle(1425, 458, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(1584, 228, 221, 78), -148, 148);
            // ausol sits at x 1583–1584; the first rectangle closes touchePJ, toucheProjection and
            // toucheCt.
            ausol.add(new Rectangle(1583, 308, 220, 55), -3, 168);

            attrape.add(new Rectangle(1320, 458, 103, 215), 0, 5);

            toucheGenou.add(new Rectangle(1618, 458, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(1718, 458, 108, 168), 3, 52);

            // touchePJ uses the same x positions as Van Dat's (0, 165, 352, 473), here on the y
            // 689 row.
            touchePJ.add(new Rectangle(0, 689, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(165, 689, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(352, 689, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(473, 689, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(1584, 228, 221, 78), 204, 56);

            toucheProjection.add(new Rectangle(1839, 464, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(352, 689, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(1584, 228, 221, 78), 0, 0);

            toucheCt.add(new Rectangle(1320, 458, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(0, 689, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(165, 689, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(352, 689, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(473, 689, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(1584, 228, 221, 78), 40, 125);

            genou.add(new Rectangle(0, 0, 0, 0), 9, 0);
            genou.add(new Rectangle(0, 0, 0, 0), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);
            attrapeur.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(0, 0, 0, 0), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);


            // The twenty-seventh add, at the bottom of the sheet near y 1850–1871.
            Animation esquiveD = new Animation(2);
            esquiveD.add(new Rectangle(1840, 1871, 95, 165), 0, 55);
            esquiveD.add(new Rectangle(1733, 1850, 101, 193), 11, 26);

            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            perso.add(Bgmp);
            perso.add(Bpp);
            perso.add(Bgmd);
            perso.add(piedbp);
            perso.add(piedgp);
            perso.add(piedbgp);
            perso.add(pj);
            perso.add(esquiveD);
            // LoadBodyguard2 attaches this array to its enemy.
            animationBodyguard2 = perso.animation;
        }


        /// <summary>
        /// Builds Van Dat's array from rectangles on the Ennemis2 sheet, which LoadVanDat assigns,
        /// and stores it in animationVanDat. After the shared nineteen it adds twelve extras, 31
        /// add calls in all: three punches, three kicks, ciseau, esquiveD, esquiveDouble, chute and
        /// two further animations.
        /// </summary>
        public static void LoadAnimationVanDat()
        {
            Ennemi perso = new Ennemi(Color.White, random);

            esquiveA = new Texture2D[2];
            esquiveArriere = new Animation(2);
            esquiveBas = new Animation(2);
            parade = new Animation(2);
            poing = new Animation(3);
            marche = new Animation(3);
            pied = new Animation(2);
            garde = new Animation(1);
            touche = new Animation(2);
            ausol = new Animation(2);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);

            ct = new Animation(4);
            toucheCt = new Animation(6);

            toucheGenou = new Animation(2);
            genou = new Animation(2);

            attrapeur = new Animation(3);
            attrape = new Animation(1);

            touchePJ = new Animation(5);
            toucheProjection = new Animation(3);
            pj = new Animation(2);
            projection = new Animation(1);


            // Twelve extras are declared here; each count matches the frames added below, e.g.
            // Djabuppercut 9 and esquiveDouble 4.
            Animation Djibgarde9 = new Animation(3);
            Animation Djibgarde8 = new Animation(3);
            Animation Djibgarde7 = new Animation(3);
            Animation piedb = new Animation(2);
            Animation piedg = new Animation(2);
            Animation piedbg = new Animation(2);
            Animation ciseau = new Animation(2);
            Animation esquiveD = new Animation(2);
            Animation esquiveDouble = new Animation(4);
            Animation chute = new Animation(3);
            Animation Djabuppercut = new Animation(9);
            Animation Djabuppercutn = new Animation(2);


            // Punches on the y 1394 row, added in the x order 267, 494, 362, the same positions as
            // the bodyguards' Bgmp.
            Djibgarde9.add(new Rectangle(267, 1394, 93, 220), 0, 0);
            Djibgarde9.add(new Rectangle(494, 1394, 118, 220), 0, 0);
            Djibgarde9.add(new Rectangle(362, 1394, 130, 220), 0, 0);

            // Added in the x order 614, 839, 707, giving widths 93, 118, 130.
            Djibgarde8.add(new Rectangle(614, 1394, 93, 220), 0, 0);
            Djibgarde8.add(new Rectangle(839, 1394, 118, 220), 0, 0);
            Djibgarde8.add(new Rectangle(707, 1394, 130, 220), 0, 0);

            Djibgarde7.add(new Rectangle(959, 1394, 93, 220), 0, 0);
            Djibgarde7.add(new Rectangle(1186, 1394, 118, 220), 0, 0);
            Djibgarde7.add(new Rectangle(1054, 1394, 130, 220), 0, 0);

            // The kicks sit left to right on the y 1177 row: 950 + 134 = 1084 before 1086 (214
            // wide), 1086 + 214 = 1300 before 1302 (220 wide), and 1302 + 220 = 1522 before the
            // 179-wide frame at 1524.
            piedbg.add(new Rectangle(950, 1177, 134, 200), -10, 16);
            piedbg.add(new Rectangle(1524, 1177, 179, 200), -10, 15);


            piedg.add(new Rectangle(950, 1177, 134, 200), -10, 16);
            piedg.add(new Rectangle(1302, 1177, 220, 200), -10, 15);

            piedb.add(new Rectangle(950, 1177, 134, 200), -10, 16);
            piedb.add(new Rectangle(1086, 1177, 214, 200), -10, 15);

            ////// GARDE 
            garde.add(new Rectangle(0, 1394, 90, 220), 0, 0);

            esquiveArriere.add(esquiveA[0], new Rectangle(507, 1822, 86, 221), -7, -1);
            esquiveArriere.add(esquiveA[1], new Rectangle(605, 1825, 94, 220), -23, 0);

            ///// ESQUIVE 
            esquiveBas.add(esquiveBas2, new Rectangle(283, 1868, 101, 193), 0, 26);
            esquiveBas.add(esquiveBas1, new Rectangle(395, 1847, 95, 165), 11, 55);

            ////// PARADE
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);
            parade.add(new Rectangle(0, 0, 0, 0), 0, 0);

            ////// POING
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);
            poing.add(new Rectangle(0, 0, 0, 0), 0, 0);

            //////PIED
            pied.add(new Rectangle(0, 0, 0, 0), -10, 16);
            pied.add(new Rectangle(0, 0, 0, 0), -10, 15);

            /////// MARCHE 
            marche.add(new Rectangle(0, 1394, 90, 220), 0, 0);
            // Both later walk frames use 2, 1, as for John and Frank Platz.
            marche.add(new Rectangle(92, 1394, 83, 220), 2, 1);
            marche.add(new Rectangle(177, 1394, 88, 220), 2, 1);

            ////////TOUCHE EN L AIR
            touche.add(new Rectangle(1524, 1394, 78, 221), -7, -1);
            touche.add(new Rectangle(1411, 1394, 111, 215), 2, 10);


            ////////TOUCHE SUR LE SOL 
            ausol.add(new Rectangle(1770, 1174, 221, 78), -148, 148);
            // The first ausol rectangle (1770, 1174) also closes touchePJ, toucheProjection and
            // toucheCt and opens Djabuppercut.
            ausol.add(new Rectangle(1778, 1300, 220, 55), -3, 168);

            toucheGenou.add(new Rectangle(1603, 1394, 98, 198), 3, 23);
            toucheGenou.add(new Rectangle(1703, 1394, 108, 168), 3, 52);

            genou.add(new Rectangle(0, 1169, 92, 216), 9, 0);
            genou.add(new Rectangle(122, 1169, 81, 224), 17, -8);

            ////// ATTRAPEUR 

            attrapeur.add(new Rectangle(0, 932, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(148, 932, 109, 220), 0, 0);
            attrapeur.add(new Rectangle(0, 932, 109, 220), 0, 0);

            ////// ATTRAPE 

            attrape.add(new Rectangle(1306, 1394, 103, 215), 0, 5);

            ////// TOUCHE ATTRAPEUR

            touchePJ.add(new Rectangle(0, 1630, 163, 164), 84, -19);
            touchePJ.add(new Rectangle(165, 1630, 185, 119), 169, -45);
            touchePJ.add(new Rectangle(352, 1630, 119, 206), 196, -52);
            touchePJ.add(new Rectangle(473, 1630, 133, 177), 301, -39);
            touchePJ.add(new Rectangle(1770, 1174, 221, 78), 204, 56);

            ////// TOUCHE ATTRAPE
            toucheProjection.add(new Rectangle(1813, 1394, 206, 139), -14, -21);
            toucheProjection.add(new Rectangle(352, 1630, 119, 206), 0, 0);
            toucheProjection.add(new Rectangle(1770, 1174, 221, 78), 0, 0);

            ////// ATTRAPE 
            projection.add(new Rectangle(298, 31, 185, 163), -18, 49);

            pj.add(new Rectangle(0, 0, 0, 0), -60, 35);
            pj.add(new Rectangle(0, 0, 0, 0), -120, 89);

            ct.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ct.add(new Rectangle(0, 0, 0, 0), 2, 32);
            ct.add(new Rectangle(0, 0, 0, 0), -52, 13);
            ct.add(new Rectangle(0, 0, 0, 0), -97, 120);

            toucheCt.add(new Rectangle(1306, 1394, 103, 215), 0, 5);
            toucheCt.add(new Rectangle(0, 1630, 163, 164), -55, 26);
            toucheCt.add(new Rectangle(165, 1630, 185, 119), 17, -86);
            toucheCt.add(new Rectangle(352, 1630, 119, 206), 133, -96);
            toucheCt.add(new Rectangle(473, 1630, 133, 177), 112, 54);
            toucheCt.add(new Rectangle(1770, 1174, 221, 78), 40, 125);

            ciseau.add(new Rectangle(0, 0, 0, 0), 9, 0);
            ciseau.add(new Rectangle(0, 0, 0, 0), 2, 32);

            // The twenty-seventh add; its second rectangle (395, 1847, 101×193) is also
            // Djabuppercut's last frame.
            esquiveD.add(new Rectangle(1222, 1879, 95, 165), 0, 55);
            esquiveD.add(new Rectangle(395, 1847, 101, 193), 11, 26);

            // Four 0×0 frames that alternate esquiveBas's two pairs: 0, 26 then 11, 55, twice.
            esquiveDouble.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveDouble.add(new Rectangle(0, 0, 0, 0), 11, 55);
            esquiveDouble.add(new Rectangle(0, 0, 0, 0), 0, 26);
            esquiveDouble.add(new Rectangle(0, 0, 0, 0), 11, 55);

            // Three frames stepping leftwards on the sheet (x 1049, 865, 620), the last the widest
            // at 245×174.
            chute.add(new Rectangle(1049, 1643, 163, 164), 0, 56);
            chute.add(new Rectangle(865, 1643, 183, 164), 0, 56);
            chute.add(new Rectangle(620, 1640, 245, 174), 0, 46);

            // Nine frames, all with pair 0, 0: it opens on ausol's first rectangle, then runs
            // through 133×177 frames and closes on the 101×193 rectangle shared with esquiveD.
            Djabuppercut.add(new Rectangle(1770, 1174, 221, 78), 0, 0);
            Djabuppercut.add(new Rectangle(1213, 1650, 133, 177), 0, 0);
            Djabuppercut.add(new Rectangle(1353, 1650, 133, 177), 0, 0);
            Djabuppercut.add(new Rectangle(1509, 1654, 133, 177), 0, 0);
            // The fifth and sixth frames repeat the third and second rectangles (1353, then 1213),
            // before the run continues at x 1697 and 1901.
            Djabuppercut.add(new Rectangle(1353, 1650, 133, 177), 0, 0);
            Djabuppercut.add(new Rectangle(1213, 1650, 133, 177), 0, 0);
            Djabuppercut.add(new Rectangle(1697, 1654, 133, 177), 0, 0);
            Djabuppercut.add(new Rectangle(1901, 1642, 133, 177), 0, 0);
            Djabuppercut.add(new Rectangle(395, 1847, 101, 193), 0, 0);

            // Two 118×220 frames side by side on the y 1825–1826 row.
            Djabuppercutn.add(new Rectangle(712, 1826, 118, 220), 0, 0);
            Djabuppercutn.add(new Rectangle(839, 1825, 118, 220), 0, 0);


            perso.add(garde);
            perso.add(pied);
            perso.add(poing);
            perso.add(parade);
            perso.add(esquiveBas);
            perso.add(esquiveArriere);
            perso.add(marche);
            perso.add(touche);
            perso.add(ausol);

            perso.add(attrapeur);
            perso.add(attrape);

            perso.add(genou);
            perso.add(toucheGenou);

            perso.add(projection);
            perso.add(toucheProjection);


            perso.add(pj);
            perso.add(touchePJ);

            perso.add(ct);
            perso.add(toucheCt);

            // Extras take the twentieth to thirty-first places, with the kicks twenty-third to
            // twenty-fifth in the width order 214, 220, 179 and esquiveD twenty-seventh, as for
            // the other enemies.
            perso.add(Djibgarde9);
            perso.add(Djibgarde8);
            perso.add(Djibgarde7);
            perso.add(piedb);
            perso.add(piedg);
            perso.add(piedbg);
            perso.add(ciseau);
            perso.add(esquiveD);
            perso.add(esquiveDouble);
            perso.add(chute);
            perso.add(Djabuppercut);
            perso.add(Djabuppercutn);

            // LoadVanDat attaches this array to its enemy.
            animationVanDat = perso.animation;
        }

        #endregion
       

        /// <summary>
        /// Returns a playable John: rebuilds animationJohn, then creates the real Joueur from the
        /// caller's arguments and attaches that array, the shared impact texture and the JohnAdams
        /// sheet. initLoadPerso must have run, since impact, textureJohn and the Content used by
        /// LoadAnimationJohn come from it.
        /// </summary>
        public static Joueur LoadJohn(string nom, Color color, EnergyBar e, PlayerIndex pi)
        {
            // Runs first so animationJohn holds the Animation objects built by this call before
            // they are attached; it also leaves its collector in p, which the Joueur created below
            // replaces.
            LoadAnimationJohn();
            v = new Vector2(0, 0);
            p = new Joueur(nom, pi, color, e);
            p.typeJoueur = Joueur.TypeJoueur.john;
            // The player takes the array built by the collector, so its animations sit in the 38
            // places set up in LoadAnimationJohn.
            p.animation = animationJohn;
            // The shared impact field, not the per-folder impact textures that LoadJuan and
            // LoadErwin2 load.
            p.impact = impact;
            p.texture = textureJohn;
            // nbVie is set on the player's energyBar after construction.
            p.energyBar.nbVie = 3;
            return p;
        }

        /// <summary>
        /// Returns a playable Erwin in the same steps as LoadJohn, using animationErwin and the
        /// Erwin sheet from Content/Personnages.
        /// </summary>
        public static Joueur LoadErwin(string nom, Color color, EnergyBar e, PlayerIndex pi)
        {
            // Rebuilds animationErwin before the array is attached; the collector it leaves in p
            // is replaced on the next line but one.
            LoadAnimationErwin();
            v = new Vector2(0, 0);
            p = new Joueur(nom, pi, color, e);
            // The same type value that LoadErwin2 gives its textured player.
            p.typeJoueur = Joueur.TypeJoueur.mike;
            p.animation = animationErwin;
            p.impact = impact;
            p.texture = textureErwin;
            p.energyBar.nbVie = 3;
            return p;
        }

        /// <summary>
        /// Each enemy factory follows the same steps: rebuild the animation array, create the
        /// Ennemi with the caller's colour and the shared random, attach the array, impact texture
        /// and sheet texture, then give it a new EnergyBar, a name and its vitesse and tpsReaction
        /// values. initLoadPerso must have run for the texture, impact and random to be set.
        /// </summary>
        public static Ennemi LoadDjib(Game game, Color color)
        {
            LoadAnimationDjib();
            // The collector created inside LoadAnimationDjib is discarded; this is the enemy the
            // caller receives.
            Ennemi e = new Ennemi(color, random);
            // The EnergyBar is built from game.Content, the game's own content manager, not from
            // the shared Content used by the animation loaders.
            EnergyBar eb = new EnergyBar(game.Content, 40);
            e.animation = animationDjib;
            e.impact = impact;
            e.texture = textureEnnemis;
            e.energyBar = eb;
            e.nom = "Djib";
            // Djib gets vitesse 3 and tpsReaction 5.
            e.vitesse = 3;
            e.tpsReaction = 5;
            return e;
        }

        /// <summary>
        /// Builds Djob on the Ennemis sheet with a new EnergyBar built with the integer 4 and
        /// vitesse 2.
        /// </summary>
        public static Ennemi LoadDjob(Game game, Color color)
        {
            LoadAnimationDjob();
            Ennemi e = new Ennemi(color, random);
            EnergyBar eb = new EnergyBar(game.Content, 4);
            e.animation = animationDjob;
            e.impact = impact;
            e.texture = textureEnnemis;
            e.energyBar = eb;
            e.nom = "Djob";
            // tpsReaction is not set here, so it keeps whatever the Ennemi constructor gives it;
            // the same holds for Djab, Mustafa and Hakim.
            e.vitesse = 2;
            return e;
        }

        /// <summary>
        /// Builds Djab on the Ennemis sheet with EnergyBar integer 6 and vitesse 2, leaving
        /// tpsReaction at its constructor value.
        /// </summary>
        public static Ennemi LoadDjab(Game game, Color color)
        {
            LoadAnimationDjab();
            Ennemi e = new Ennemi(color, random);
            EnergyBar eb = new EnergyBar(game.Content, 6);
            e.animation = animationDjab;
            e.impact = impact;
            e.texture = textureEnnemis;
            e.energyBar = eb;
            e.nom = "Djab";
            e.vitesse = 2;
            return e;
        }

        /// <summary>
        /// Builds Miles on the Ennemis sheet with EnergyBar integer 50, vitesse 3 and tpsReaction
        /// 10.
        /// </summary>
        public static Ennemi LoadMiles(Game game, Color color)
        {
            LoadAnimationMiles();
            Ennemi e = new Ennemi(color, random);
            EnergyBar eb = new EnergyBar(game.Content, 50);
            e.animation = animationMiles;
            e.impact = impact;
            e.texture = textureEnnemis;
            e.energyBar = eb;
            e.nom = "Miles";
            e.vitesse = 3;
            // The same tpsReaction as Bodyguard2 and twice Djib's 5.
            e.tpsReaction = 10;
            return e;
        }

        /// <summary>
        /// Builds Mustafa on the Ennemis sheet with EnergyBar integer 10 and vitesse 2, leaving
        /// tpsReaction unset.
        /// </summary>
        public static Ennemi LoadMustafa(Game game, Color color)
        {
            LoadAnimationMustafa();
            Ennemi e = new Ennemi(color, random);
            EnergyBar eb = new EnergyBar(game.Content, 10);
            e.animation = animationMustafa;
            e.impact = impact;
            e.texture = textureEnnemis;
            e.energyBar = eb;
            e.nom = "Mustafa";
            e.vitesse = 2;
            return e;
        }

        /// <summary>
        /// Builds Hakim on the Ennemis sheet with EnergyBar integer 6 and vitesse 2, leaving
        /// tpsReaction unset.
        /// </summary>
        public static Ennemi LoadHakim(Game game, Color color)
        {
            LoadAnimationHakim();
            Ennemi e = new Ennemi(color, random);
            EnergyBar eb = new EnergyBar(game.Content, 6);
            e.animation = animationHakim;
            e.impact = impact;
            e.texture = textureEnnemis;
            e.energyBar = eb;
            e.nom = "Hakim";
            e.vitesse = 2;
            return e;
        }

        /// <summary>
        /// The three bodyguards share the Ennemis2 sheet and differ in numbers: EnergyBar integers
        /// 10, 15 and 20, vitesse 2, 3 and 4, and tpsReaction 45, 30 and 10 for Bodyguard0, 1 and
        /// 2.
        /// </summary>
        public static Ennemi LoadBodyguard0(Game game, Color color)
        {
            LoadAnimationBodyguard0();
            Ennemi e = new Ennemi(color, random);
            EnergyBar eb = new EnergyBar(game.Content, 10);
            e.animation = animationBodyguard0;
            e.impact = impact;
            e.texture = textureEnnemis2;
            e.energyBar = eb;
            e.nom = "Bodyguard0";
            e.vitesse = 2;
            // Bodyguard0 has the largest tpsReaction value set anywhere in this class.
            e.tpsReaction = 45;
            return e;
        }

        /// <summary>
        /// Builds Bodyguard1 with EnergyBar integer 15, vitesse 3 and tpsReaction 30.
        /// </summary>
        public static Ennemi LoadBodyguard1(Game game, Color color)
        {
            LoadAnimationBodyguard1();
            Ennemi e = new Ennemi(color, random);
            EnergyBar eb = new EnergyBar(game.Content, 15);
            e.animation = animationBodyguard1;
            e.impact = impact;
            e.texture = textureEnnemis2;
            e.energyBar = eb;
            e.nom = "Bodyguard1";
            e.vitesse = 3;
            e.tpsReaction = 30;
            return e;
        }

        /// <summary>
        /// Builds Bodyguard2 with EnergyBar integer 20, vitesse 4 and tpsReaction 10; it sets nom
        /// last, after the numeric values.
        /// </summary>
        public static Ennemi LoadBodyguard2(Game game, Color color)
        {
            LoadAnimationBodyguard2();
            Ennemi e = new Ennemi(color, random);
            EnergyBar eb = new EnergyBar(game.Content, 20);
            e.animation = animationBodyguard2;
            e.impact = impact;
            e.texture = textureEnnemis2;
            e.energyBar = eb;
            e.vitesse = 4;
            e.tpsReaction = 10;
            e.nom = "Bodyguard2";
            return e;
        }

        /// <summary>
        /// Builds the final boss on the FrankPlatz sheet with the array from
        /// LoadAnimationFrankPlatz, tpsReaction 20 and vitesse 3.
        /// </summary>
        public static Ennemi LoadFrankPlatz(Game game, Color color)
        {
            LoadAnimationFrankPlatz();
            Ennemi e = new Ennemi(color, random);
            e.animation = animationFinalBoss;
            e.impact = impact;
            e.texture = textureFrank;
            // EnergyBar integer 100, the largest given by any enemy factory here.
            e.energyBar = new EnergyBar(game.Content, 100);
            e.nom = "Frank Platz";
            e.tpsReaction = 20;
            e.vitesse = 3;
            return e;
        }

        /// <summary>
        /// Builds Van Dat on the Ennemis2 sheet. Unlike the other enemy factories it takes its
        /// EnergyBar from the caller and derives tpsReaction from it, so eb must not be null:
        /// reading energieMax would throw.
        /// </summary>
        public static Ennemi LoadVanDat(Game game, Color color, EnergyBar eb)
        {
            LoadAnimationVanDat();
            Ennemi e = new Ennemi(color, random);
            e.animation = animationVanDat;
            e.impact = impact;
            e.texture = textureEnnemis2;
            // The caller's bar is attached as passed; no new EnergyBar is built here.
            e.energyBar = eb;
            e.nom = "Van Dat";
            // The threshold is strict: energieMax 201 gives tpsReaction 5, while exactly 200, or
            // anything lower, gives 15.
            if (eb.energieMax > 200)
            {
                e.tpsReaction = 5;
            }
            else
            {
                e.tpsReaction = 15;
            }
            // vitesse 4 matches Bodyguard2, the highest value any factory sets.
            e.vitesse = 4;
            return e;
        }
    }
}
