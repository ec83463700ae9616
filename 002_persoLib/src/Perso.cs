/*
 * Base fighter for a 2D brawler built on XNA, run as a per-tick state machine. currentPosition
 * names the current move and indexes the animation array, and numFrame counts the ticks spent in
 * that move. The parametres methods are input entry points: each accepts a move only from certain
 * poses, resets numFrame and switches currentPosition. The gestion methods advance numFrame, pick
 * the sprite frame through currentAnim, move the fighter, apply damage through energyBar and
 * finally switch to a follow-up pose. Grabs link two fighters through attrapeur/attrape and
 * persoAttrape/persoAttrapeur, and each side's handler reads the other's pose, so both fighters
 * must be ticked for a throw to play out. Draw renders the current pose plus an optional impact
 * sprite, and CompareTo orders fighters for drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;
using System.Collections.Generic;

namespace persoLib
{
    /// <summary>
    /// Abstract so that each concrete fighter supplies Update, which drives the gestion handlers
    /// below; IComparable lets a list of fighters be sorted into draw order.
    /// </summary>
    public abstract class Perso : IComparable
    {
        /// <summary>
        /// aucune means no horizontal input this tick; lastDirectionH keeps the facing, so code
        /// that needs a side falls back to it when currentDirectionH is aucune.
        /// </summary>
        public enum DirectionHorizontale { gauche, droite, aucune };

        public enum DirectionVerticale { bas, haut, aucune };

        /// <summary>
        /// Side from which the last hit came; gestionAuSol uses it to choose the fallen frame and
        /// the direction of the floor slide.
        /// </summary>
        public enum coteAttack { gauche, droite };

        /// <summary>
        /// Each value's integer is an index into animation, and add fills that array in call order,
        /// so animations must be added in exactly this enum order; inserting or reordering a value
        /// shifts every later index.
        /// </summary>
        public enum Position
        {
            enGarde,
            coupPied,
            coupPoing,
            parade,
            esquiveBas,
            esquiveArriere,
            marche,
            touche,
            auSol,
            attrapeur,
            attrape,
            genou,
            toucheGenou,
            projection,
            toucheProjection,
            planchetteJaponaise,
            touchePJ,
            ciseauTete,
            toucheCiseauTete,
            jab,
            direct,
            uppercut,
            lowKick,
            middleKick,
            highKick,
            poingVentre,
            seRelever,
            doubleGenou,
            superDirect,
            releverCarpe,
            provocation,
            piedArriere,
            direct2,
            uppercut2,
            frontKick,
            retourne,
            chasse,
            mitraillette
        };

        public enum StatePerso
        {
            repos,
            appproche,
            combat,
            touche,
            kd,
            ko,
            kill,
            parre
        }

        /// <summary>
        /// Chooses the pixel offset Draw applies to the impact sprite; nada and any unlisted value
        /// leave the sprite at positionScreen unshifted.
        /// </summary>
        public enum CoteImpact
        {
            hautgauchedos, hautdroitedos, milieugauchedos, milieudroitedos, basgauchedos, basdroitedos,
            hautgaucheface, hautdroiteface, milieugaucheface, milieudroiteface, basgaucheface, basdroiteface,
            nada
        }

        /// <summary>
        /// Used for walking and for the floor slide; it must be set through setCollisionManager
        /// before gestionMarche or gestionAuSol runs.
        /// </summary>
        public MyCollisionManager myColm;

        public int cool;
        /// <summary>
        /// Y saved before a throw shifts the sprite, restored when the throw ends;
        /// parametresCiseauTete saves it on the attacker side.
        /// </summary>
        public Vector2 tempPosition;
        /// <summary>
        /// Must be set before any attack entry point that plays a sound, and before
        /// gestionToucheGenou reaches its damage tick.
        /// </summary>
        public MySoundManager mysm;
        public bool marcheArriere;
        /// <summary>
        /// Reset by initAttrapeur; gestionToucheGenou drops the held fighter to the floor once the
        /// grabber's value reaches 2.
        /// </summary>
        public int coupAtt;
        public bool coupDonne;
        public Combinaison combos;
        public bool touchant;
        public bool dead;
        /// <summary>
        /// Incremented on every gestionAttrapeur tick; not reset by initAttrapeur.
        /// </summary>
        public int cptAttrapeur;
        public string nom;
        public Texture2D impact;

        public int cas = 5;
        /// <summary>
        /// Not used for damage in this class (energyBar holds that); CompareTo uses it only as a
        /// tie-break between fighters at equal Y.
        /// </summary>
        public int energie = 5;
        public DirectionHorizontale lastDirectionH = DirectionHorizontale.droite;
        public DirectionHorizontale currentDirectionH = DirectionHorizontale.droite;
        public DirectionVerticale currentDirectionV = DirectionVerticale.aucune;
        /// <summary>
        /// Passed to the animation on each MISAJOURPOSITION refresh, so it decides which way the
        /// sprite is mirrored.
        /// </summary>
        public SpriteEffects seDirection = SpriteEffects.FlipHorizontally;

        /// <summary>
        /// Sixty slots indexed by (int)Position, which has 38 values; slots past the last added
        /// animation stay null.
        /// </summary>
        public Animation[] animation;
        /// <summary>
        /// Next free slot for add, which is also the count of animations added so far.
        /// </summary>
        public int cptAnimation;

        /// <summary>
        /// Toggled by gestionKO to make a defeated fighter blink, and passed to the animation's
        /// Update and Draw.
        /// </summary>
        public bool invisible;
        public bool touche;
        public bool ko;
        protected int nbAnimation;
        public Vector2 position;
        public Vector2 positionScreen;
        /// <summary>
        /// Vertical draw offset passed to the animation; gestionAuSol builds the knock-down arc in
        /// it and resets it to 0 when the arc ends.
        /// </summary>
        public int sautY;
        protected Color color;
        /// <summary>
        /// Tick counter for the current pose; every entry point resets it to 0, and each handler
        /// reads it to choose the frame and decide when to leave the pose.
        /// </summary>
        public int numFrame;
        /// <summary>
        /// Counts ticks spent in the defeat blink; gestionKO increments it and it is never reset
        /// here.
        /// </summary>
        protected int cptKO;
        protected bool playable;
        /// <summary>
        /// Grab state: attrapeur and persoAttrape describe this fighter holding another, while
        /// attrape and persoAttrapeur describe this fighter being held.
        /// </summary>
        public bool attrapeur;
        public bool attrape;
        public Perso persoAttrape;
        public Perso persoAttrapeur;

        /// <summary>
        /// Set by code outside this file; Draw reads it only while afficheImpact is true.
        /// </summary>
        public CoteImpact coteImpact = CoteImpact.nada;

        public Animation[] barreEnergie;
        public bool hitting;
        public bool afficheImpact;
        public int vitesse;

        public bool touchantRetourne;
        /// <summary>
        /// Ticks spent lying on the floor after the knock-down arc, before getting up; reset to 0
        /// when the fighter stands.
        /// </summary>
        public int cptSol;

        /// <summary>
        /// Recreated empty by parametresRetourne and parametresChasse, so each of those attacks
        /// starts with no fighters recorded.
        /// </summary>
        public List<Perso> listTouches;
        public List<Perso> listRetourne2;
        public EnergyBar energyBar;

        /// <summary>
        /// Landing Y for the projection victim, taken from the grabber's feet on the first tick of
        /// gestionToucheProjection.
        /// </summary>
        public float positionSol;
        public Texture2D texture;
        public string lastTouche;
        public int timerLT;
        public coteAttack toucheCote;

        /// <summary>
        /// Called once per game tick with the level; the gestion handlers here are meant to be
        /// dispatched from it according to currentPosition.
        /// </summary>
        public abstract void Update(Level l);

        /// <summary>
        /// End-of-action requests set by the parametresFin methods; gestionMarche consumes
        /// boolFinMarche, and the other three are cleared when a new action starts.
        /// </summary>
        public bool boolFinEsquiveBas;
        public bool boolFinMarche;
        public bool boolFinEsquiveArriere;
        public bool boolFinParade;

        public StatePerso etat;
        public Position currentPosition;

        /// <summary>
        /// Feet Y is the sprite top plus the height of the current source frame; for example, Y 300
        /// with a 180-pixel-high frame gives 480.
        /// </summary>
        public float getPositionPied()
        {
            return position.Y + animation[(int)currentPosition].rectSource[animation[(int)currentPosition].currentAnim].Height;
        }

        /// <summary>
        /// Width of the source rectangle for the frame the current pose is showing now, so it
        /// changes from frame to frame.
        /// </summary>
        public int getWidth()
        {
            return animation[(int)currentPosition].rectSource[animation[(int)currentPosition].currentAnim].Width;
        }

        /// <summary>
        /// Leaves animation and barreEnergie null, so a subclass using this constructor must create
        /// them before add or any handler runs.
        /// </summary>
        public Perso()
        {
        }

        public void setCollisionManager(MyCollisionManager m)
        {
            myColm = m;
        }

        public void setSoundManager(MySoundManager m)
        {
            mysm = m;
        }

        /// <summary>
        /// Releases a grab from the grabber's side: clears both fighters' links and resets coupAtt.
        /// numFrame is reset only when a held fighter existed. Called on the held fighter, it
        /// clears only that fighter's own fields and leaves the grabber's untouched.
        /// </summary>
        public void initAttrapeur()
        {
            attrape = false;
            attrapeur = false;
            coupAtt = 0;
            if (persoAttrape != null)
            {
                persoAttrape.attrape = false;
                persoAttrape.attrapeur = false;
                persoAttrape.persoAttrape = null;
                persoAttrape.persoAttrapeur = null;
                // Only the held-only poses are reset to enGarde; a victim already in a throw pose
                // such as touchePJ keeps playing it.
                if (persoAttrape.currentPosition == Position.attrape ||
                   persoAttrape.currentPosition == Position.toucheGenou ||
                   persoAttrape.currentPosition == Position.poingVentre)
                {
                    persoAttrape.currentPosition = Position.enGarde;
                }
                numFrame = 0;
            }
            persoAttrape = null;
            persoAttrapeur = null;
        }

        /// <summary>
        /// Sets up 60 animation slots and 10 energy-bar slots and places the fighter at (0, 300);
        /// play records whether the fighter is player-controlled.
        /// </summary>
        public Perso(Color col, bool play)
        {
            nbAnimation = 60;
            animation = new Animation[nbAnimation];
            barreEnergie = new Animation[10];
            color = col;
            position = new Vector2(0, 300);
            playable = play;
        }

        /// <summary>
        /// Same setup as the two-argument constructor, with playable set to false.
        /// </summary>
        public Perso(Color col)
        {
            nbAnimation = 60;
            animation = new Animation[nbAnimation];
            barreEnergie = new Animation[10];
            color = col;
            position = new Vector2(0, 300);
            playable = false;
        }

        /// <summary>
        /// Stores the animation in the next slot and tints it with this fighter's color; a 61st
        /// call throws IndexOutOfRangeException because the array has 60 slots.
        /// </summary>
        public void add(Animation anim)
        {
            animation[cptAnimation] = anim;
            animation[cptAnimation].color = color;
            cptAnimation++;
            return;
        }

        /// <summary>
        /// Converts world coordinates to screen coordinates by subtracting the level scroll; for
        /// example, world X 500 with the level scrolled to 200 gives screen X 300.
        /// </summary>
        public void gestionPosition(Level l)
        {
            positionScreen.X = position.X - l.levelPositionX();
            positionScreen.Y = position.Y - l.levelPositionY();
        }

        /// <summary>
        /// Blink timeline for a defeated fighter: visible for ticks 1 to 79, then it alternates in
        /// 10-tick blocks starting with invisible at 80. dead becomes true during 160 to 169. From
        /// 170 no branch matches, so the fighter stays invisible.
        /// </summary>
        public void gestionKO()
        {
            cptKO++;
            if (cptKO < 80)
            {
                invisible = false;
            }
            else if (cptKO < 90)
            {
                invisible = true;
            }
            else if (cptKO < 100)
            {
                invisible = false;
            }
            else if (cptKO < 110)
            {
                invisible = true;
            }
            else if (cptKO < 120)
            {
                invisible = false;
            }
            else if (cptKO < 130)
            {
                invisible = true;
            }
            else if (cptKO < 140)
            {
                invisible = false;
            }
            else if (cptKO < 150)
            {
                invisible = true;
            }
            else if (cptKO < 160)
            {
                invisible = false;
            }
            else if (cptKO < 170)
            {
                invisible = true;
                dead = true;
            }
        }

        /// <summary>
        /// Knock-down handler. Frame 0 is shown when the hit came from the side the fighter faces,
        /// otherwise frame 1. For ticks 0 to 59 it plays a vertical arc and slides 3 pixels per
        /// tick away from the hit, unless the collision manager blocks the move.
        /// </summary>
        public virtual void gestionAuSol()
        {
            if((toucheCote == coteAttack.droite && lastDirectionH == DirectionHorizontale.droite) || (toucheCote == coteAttack.gauche && lastDirectionH == DirectionHorizontale.gauche))
                animation[(int)currentPosition].currentAnim = 0;
            else
                animation[(int)currentPosition].currentAnim = 1;
            // Pending combo input is dropped so nothing chains out of a knock-down.
            combos.initCombinaison();
            hitting = false;
            afficheImpact = false;
            if (numFrame < 60)
            {
                // Arc traced from sautY 0: after ticks 0 to 19 it is -80, after 20 to 29 it is
                // -90, and after 30 to 39 it is back to -80. Tick 40 matches no branch, and ticks
                // 41 to 59 add 152, ending at +72. The next tick snaps it to 0.
                if (numFrame < 20)
                {
                    sautY -= 4;
                    touche = false;
                }
                else if (numFrame < 30)
                    sautY -= 1;
                else if (numFrame < 40)
                    sautY += 1;
                if (numFrame > 40)
                    sautY += 8;
                numFrame++;
                // A hit from the left pushes the fighter right (+X), and a hit from the right
                // pushes it left.
                if (toucheCote == coteAttack.gauche)
                {
                    if (!myColm.collisionAuSolRight(this))
                        position.X += 3;
                }
                else if (!myColm.collisionAuSolLeft(this))
                    position.X -= 3;
            }
            else
            {
                // numFrame stays at 60 from here on, so each later call lands in this branch;
                // handlers that set numFrame to 60 or 70 skip the arc entirely.
                sautY = 0;
                if (isAlive())
                {
                    // Floor wait in ticks; for the one fighter name tested it shrinks as energy
                    // rises: above 30 gives 15, above 20 gives 30, above 10 gives 45, above 0
                    // gives 60, and 0 or less keeps 45.
                    int nombreFrameTemp = 45;
                    if (nom == "Van Dat")
                    {
                        if (energyBar.energie > 30)
                            nombreFrameTemp = 15;
                        else if (energyBar.energie > 20)
                            nombreFrameTemp = 30;
                        else if (energyBar.energie > 10)
                            nombreFrameTemp = 45;
                        else if (energyBar.energie > 0)
                            nombreFrameTemp = 60;
                    }
                    if (cptSol < nombreFrameTemp)
                    {
                        cptSol++;
                        return;
                    }
                    else
                    {
                        // The named fighter gets up through the seRelever pose; every other
                        // fighter returns straight to enGarde.
                        if (nom == "Van Dat")
                        {
                            currentPosition = Position.seRelever;
                            numFrame = 0;
                            touche = false;
                        }
                        else
                        {
                            currentPosition = Position.enGarde;
                            touche = false;
                            numFrame = 0;
                        }
                        numFrame = 0;
                        cptSol = 0;
                    }
                }
                else
                {
                    // A fighter with no energy left stays down and runs the KO blink instead of
                    // getting up.
                    gestionKO();
                }
            }
        }

        /// <summary>
        /// Held fighter's tick: it clears any attack flags and, for the first 10 ticks, shows the
        /// guard pose's first frame with combos cleared. It never changes currentPosition itself,
        /// so leaving the hold depends on initAttrapeur or on a hit pose set by the grabber.
        /// </summary>
        public void gestionAttrape()
        {
            touchant = false;
            afficheImpact = false;
            coupDonne = false;
            if (numFrame < 10)
            {
                combos.initCombinaison();
                animation[(int)Position.enGarde].currentAnim = 0;
            }
            else
                animation[(int)currentPosition].currentAnim = 0;
            numFrame++;
        }

        /// <summary>
        /// Grab attempt: frames 0, 1, 2, 0 over ticks 0 to 14, then frame 0 is held. At tick 20
        /// numFrame stops advancing. Without the attrapeur flag the attempt ends in enGarde; with
        /// it the hold continues and is released once the held fighter is no longer alive.
        /// </summary>
        public void gestionAttrapeur()
        {
            if (numFrame < 2)
                animation[(int)currentPosition].currentAnim = 0;
            else if (numFrame < 5)
                animation[(int)currentPosition].currentAnim = 1;
            else if (numFrame < 10)
                animation[(int)currentPosition].currentAnim = 2;
            else if (numFrame < 15)
                animation[(int)currentPosition].currentAnim = 0;
            if (numFrame >= 20)
            {

                if (!attrapeur)
                {
                    numFrame = 0;
                    currentPosition = Position.enGarde;
                }
                else
                {
                    if (persoAttrape != null)
                    {
                        if (!persoAttrape.isAlive())
                        {
                            persoAttrape.attrape = false;
                            attrapeur = false;
                            initAttrapeur();
                        }
                    }
                }
            }
            else
                numFrame++;
            cptAttrapeur++;
        }

        /// <summary>
        /// Knee strike from a hold. numFrame is incremented first, so the first tick counts as 1.
        /// Ticks 1 to 5 show frame 0, ticks 6 to 11 show frame 1, and ticks 12 to 19 show frame 0
        /// again. Tick 20 returns to enGarde.
        /// </summary>
        public virtual void gestionGenou()
        {
            numFrame++;
            if (numFrame < 6)
                animation[(int)currentPosition].currentAnim = 0;
            else if (numFrame < 12)
            {
                animation[(int)currentPosition].currentAnim = 1;
                // The hold flag is dropped during the strike frame; persoAttrape stays set, which
                // is how the victim still reads this fighter's pose.
                attrapeur = false;
            }
            else if (numFrame < 20)
            {
                touchant = false;
                animation[(int)currentPosition].currentAnim = 0;
            }
            else
            {
                numFrame = 10;
                currentPosition = Position.enGarde;
                hitting = false;
                touchant = false;
            }
        }

        /// <summary>
        /// Victim of a held knee or belly punch. Damage lands once, on tick 6. During ticks 12 to
        /// 19 the victim is knocked down if the grabber is still in genou or has landed 2 strikes.
        /// Otherwise, at tick 20 the victim goes back to being held.
        /// </summary>
        public virtual void gestionToucheGenou()
        {
            numFrame++;
            if (numFrame < 6)
                animation[(int)currentPosition].currentAnim = 0;
            else if (numFrame < 12)
            {
                animation[(int)currentPosition].currentAnim = 1;
                touche = true;
                if(numFrame == 6)
                {
                    mysm.playTouche();
                    // The amount depends on the grabber's pose at that tick: 1 during poingVentre,
                    // 3 for anything else.
                    if (persoAttrapeur.currentPosition == Position.poingVentre)
                        energyBar.setDamages(1);
                    else
                        energyBar.setDamages(3);
                }
            }
            else if (numFrame < 20)
            {
                animation[(int)currentPosition].currentAnim = 0;
                touche = false;
                // Started on the same tick as gestionGenou, the grabber is still in genou during
                // ticks 12 to 19, so a knee always knocks the victim down here.
                if (persoAttrapeur.currentPosition == Position.genou || persoAttrapeur.coupAtt >= 2)
                {
                    // The knock-down arc starts 80 pixels higher than usual, and MISAJOURPOSITION
                    // pushes the new auSol pose to its animation right away, before the next
                    // Update.
                    sautY = -80;
                    currentPosition = Position.auSol;
                    MISAJOURPOSITION(this);
                    numFrame = 0;
                    attrape = false;
                    attrapeur = false;
                    return;
                }
             }
            else
            {
                numFrame = 0;
                currentPosition = Position.attrape;
            }
        }

        /// <summary>
        /// Belly-punch victim: same timing as gestionToucheGenou, but it deals 4 damage on tick 6
        /// and always returns to the held pose at tick 20.
        /// </summary>
        public void gestionTouchePoingVentre()
        {
            numFrame++;
            if (numFrame < 6)
                animation[(int)currentPosition].currentAnim = 0;
            else if (numFrame < 12)
            {
                animation[(int)currentPosition].currentAnim = 1;
                touche = true;
                if(numFrame == 6)
                    energyBar.setDamages(4);
            }
            else if (numFrame < 20)
            {
                animation[(int)currentPosition].currentAnim = 0;
                touche = false;
            }
            else
            {
                numFrame = 0;
                currentPosition = Position.attrape;
            }
        }

        /// <summary>
        /// Throw attacker: frame 0 for ticks 1 to 5 and frame 1 for ticks 6 to 25. At 26 it
        /// releases the hold and gets up, while the victim, in touchePJ, is not reset by
        /// initAttrapeur and keeps playing its fall.
        /// </summary>
        public void gestionPJ()
        {
            numFrame++;
            if (numFrame < 6)
                animation[(int)currentPosition].currentAnim = 0;
            else if (numFrame < 26)
            {
                animation[(int)currentPosition].currentAnim = 1;
            }
            else
            {
                numFrame = 0;
                initAttrapeur();
                currentPosition = Position.seRelever;
            }
        }

        /// <summary>
        /// Scissor-head attacker: frames 0 to 3 over ticks 1 to 65. The sprite drops 4 pixels per
        /// tick during ticks 27 to 34, 32 pixels in all. At 66 the Y saved by parametresCiseauTete
        /// is restored and the fighter returns to guard.
        /// </summary>
        public void gestionCiseauTete()
        {
            numFrame++;
            if (numFrame < 15)
            {
                animation[(int)currentPosition].currentAnim = 0;
            }
            else if (numFrame < 21)
            {
                animation[(int)currentPosition].currentAnim = 1;
            }
            else if (numFrame < 27)
            {
                animation[(int)currentPosition].currentAnim = 2;
            }
            else if (numFrame < 66)
            {
                animation[(int)currentPosition].currentAnim = 3;
                if (numFrame < 35)
                    position.Y += 4;
            }
            else
            {
                numFrame = 10;
                attrapeur = false;
                // Shifts X by the last frame's diffX in the facing direction so the standing pose
                // lines up with where the throw frame ended.
                if (lastDirectionH == DirectionHorizontale.gauche)
                    position.X -= animation[(int)currentPosition].diffX[3];
                else
                    position.X += animation[(int)currentPosition].diffX[3];
                position.Y = tempPosition.Y;
                currentPosition = Position.enGarde;
            }
        }

        /// <summary>
        /// Victim side of the scissor-head throw. Each pose change shifts the sprite by that pose's
        /// diffX/diffY so the figure stays in place.
        /// </summary>
        public void gestionToucheCiseauTete()
        {
            numFrame++;
            afficheImpact = false;
            // Ticks 15, 21, 27, 33 and 36 each start a new frame and apply that frame's offset
            // exactly once, because of the equality checks.
            if (numFrame < 15)
                animation[(int)currentPosition].currentAnim = 0;
            else if (numFrame < 21)
            {
                if (numFrame == 15)
                {
                    position.Y += animation[(int)currentPosition].diffY[0];
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= animation[(int)currentPosition].diffX[0];
                    else
                        position.X += animation[(int)currentPosition].diffX[0];
                }

                animation[(int)currentPosition].currentAnim = 1;
            }
            else if (numFrame < 27)
            {
                if (numFrame == 21)
                {
                    position.Y += animation[(int)currentPosition].diffY[1];
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= animation[(int)currentPosition].diffX[1];
                    else
                        position.X += animation[(int)currentPosition].diffX[1];
                }
                animation[(int)currentPosition].currentAnim = 2;
            }
            else if (numFrame < 33)
            {
                if (numFrame == 27)
                {
                    position.Y += animation[(int)currentPosition].diffY[2];
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= animation[(int)currentPosition].diffX[2];
                    else
                        position.X += animation[(int)currentPosition].diffX[2];
                }
                animation[(int)currentPosition].currentAnim = 3;
            }
            else if (numFrame < 36)
            {
                if (numFrame == 33)
                {
                    position.Y += animation[(int)currentPosition].diffY[3];
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= animation[(int)currentPosition].diffX[3];
                    else
                        position.X += animation[(int)currentPosition].diffX[3];
                }
                animation[(int)currentPosition].currentAnim = 4;
            }
            else if (numFrame < 90)
            {
                if (numFrame == 36)
                {
                    position.Y += animation[(int)currentPosition].diffY[4];
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= animation[(int)currentPosition].diffX[4];
                    else
                        position.X += animation[(int)currentPosition].diffX[4];
                }
                // During ticks 36 to 50 the victim slides 8 pixels down and 2 sideways per tick,
                // 120 down and 30 sideways in all.
                if (numFrame < 51)
                {
                    {
                        position.Y += 8;
                        if (lastDirectionH == DirectionHorizontale.gauche)
                            position.X -= 2;
                        else
                            position.X += 2;
                    }
                }
                animation[(int)currentPosition].currentAnim = 5;
            }
            else
            {
                // Recovery at tick 90: back to the saved Y, aligned with the last frame's diffX,
                // then the get-up pose.
                attrape = false;
                position.Y = tempPosition.Y;
                if (lastDirectionH == DirectionHorizontale.gauche)
                    position.X -= animation[(int)currentPosition].diffX[5];
                else
                    position.X += animation[(int)currentPosition].diffX[5];
                currentPosition = Position.seRelever;
                sautY = 0;
            }
            // Damage check on tick 51. A defeated victim is pushed 260 pixels in its facing
            // direction and put in auSol at numFrame 70, so gestionAuSol skips the arc and goes
            // straight to the KO blink.
            if (numFrame == 51)
            {
                energyBar.setDamages(3);
                
                if (!isAlive())
                {
                    position.Y = tempPosition.Y;
                    if (lastDirectionH == DirectionHorizontale.droite)
                        position.X += 260;
                    else
                        position.X -= 260;
                    sautY = 0;
                    ko = true;
                    numFrame = 70;
                    currentPosition = Position.auSol;
                }
            }
        }

        /// <summary>
        /// Grabber side of the projection. On the call where numFrame is 1, facing is flipped so
        /// the grabber turns with the throw. Ticks up to 2 show the guard frame, ticks 3 to 22 show
        /// the throw frame, and tick 23 returns to guard.
        /// </summary>
        public void gestionProjection()
        {
            if (numFrame == 1)
            {
                if (lastDirectionH == DirectionHorizontale.gauche)
                {
                    lastDirectionH = DirectionHorizontale.droite;
                    currentDirectionH = DirectionHorizontale.droite;
                }
                else
                {
                    lastDirectionH = DirectionHorizontale.gauche;
                    currentDirectionH = DirectionHorizontale.gauche;
                }
            }
            numFrame++;
            if (numFrame < 3)
                animation[(int)Position.enGarde].currentAnim = 0;
            else if (numFrame < 23)
                animation[(int)currentPosition].currentAnim = 0;
            else
            {
                numFrame = 0;
                attrapeur = false;
                currentPosition = Position.enGarde;
            }
        }

        /// <summary>
        /// Victim of the throw started by parametresPJ: frames 0 to 2 over ticks 1 to 15, then
        /// frame 3 drifts 2 pixels per tick sideways for ticks 16 to 25. Frame 4 falls 8 down and 2
        /// sideways per tick during ticks 26 to 35.
        /// </summary>
        public void gestionTouchePJ()
        {
            numFrame++;
            afficheImpact = false;
            if (numFrame < 6)
                animation[(int)currentPosition].currentAnim = 0;
            else if (numFrame < 12)
                animation[(int)currentPosition].currentAnim = 1;
            else if (numFrame < 16)
                animation[(int)currentPosition].currentAnim = 2;
            else if (numFrame < 26)
            {
                if (lastDirectionH == DirectionHorizontale.gauche)
                    position.X -= 2;
                else
                    position.X += 2;
                animation[(int)currentPosition].currentAnim = 3;
            }
            else if (numFrame < 90)
            {
                if (numFrame < 36)
                {
                    position.Y += 8;
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= 2;
                    else
                        position.X += 2;
                }
                animation[(int)currentPosition].currentAnim = 4;
                // Damage lands on tick 36. A defeated victim is restored to its saved Y, pushed
                // 352 pixels, refreshed in auSol frame 0 and given numFrame 60, so gestionAuSol
                // skips the arc.
                if (numFrame == 36)
                {
                    energyBar.setDamages(3);
                    if (!isAlive())
                    {
                        position.Y = tempPosition.Y;
                        if (lastDirectionH == DirectionHorizontale.droite)
                            position.X += 352;
                        else
                            position.X -= 352;
                        currentPosition = Position.auSol;
                        animation[(int)currentPosition].currentAnim = 0;
                        MISAJOURPOSITION(this);
                        ko = true;
                        numFrame = 60;
                    }
                }
            }
            else
            {
                // Recovery at tick 90, aligned with frame 4's diffX before getting up.
                attrape = false;
                position.Y = tempPosition.Y;
                if (lastDirectionH == DirectionHorizontale.gauche)
                    position.X -= animation[(int)currentPosition].diffX[4];
                else
                    position.X += animation[(int)currentPosition].diffX[4];
                currentPosition = Position.seRelever;
                sautY = 0;
            }
        }

        /// <summary>
        /// Projection victim. The landing line is fixed on the first tick: for example, grabber
        /// feet at 480 give positionSol 460.
        /// </summary>
        public virtual void gestionToucheProjection()
        {
            afficheImpact = false;
            if (numFrame == 0)
            {
                positionSol = persoAttrapeur.getPositionPied() - 20;
            }
            numFrame++;
            if (numFrame < 8)
            {
                // The fixed jumps move the sprite onto each throw frame's anchor: 39 sideways and
                // 12 up on tick 1, then 121 sideways and 175 up on tick 8.
                if(numFrame == 1)
                {
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= 39;
                    else
                        position.X += 39;
                    position.Y -= 12;
                    animation[(int)currentPosition].currentAnim = 0;
                }
            }
            else if (numFrame < 16)
            {
                if (numFrame == 8)
                {
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= 121;
                    else
                        position.X += 121;
                    position.Y -= 175;

                }
                animation[(int)currentPosition].currentAnim = 1;
            }
            else if (numFrame < 90)
            {
                // While above the landing line the victim falls 15 pixels per tick. Tick 16 also
                // adds a one-time 40 sideways and 135 down if the victim is still above the line
                // then. Once the line is reached, Y is clamped to it.
                if (position.Y < positionSol)
                {
                    if (numFrame == 16)
                    {
                        if (lastDirectionH == DirectionHorizontale.gauche)
                            position.X -= 40;
                        else
                            position.X += 40;
                        position.Y += 135;
                    }
                    position.Y += 15;
                    if (lastDirectionH == DirectionHorizontale.gauche)
                        position.X -= 1;
                    else
                        position.X += 1;
                    animation[(int)currentPosition].currentAnim = 2;
                }
                else
                {
                    position.Y = positionSol;
                    // Damage is checked only on tick 89, and only if the victim has reached the
                    // line by then. A defeated victim is shifted 148 in X and raised 148, then put
                    // in auSol at numFrame 70 so the arc is skipped.
                    if (numFrame == 89)
                    {
                        energyBar.setDamages(3);
                        if (!isAlive())
                        {
                            currentPosition = Position.auSol;
                            touche = false;
                            if (lastDirectionH == DirectionHorizontale.droite)
                                position.X += 148;
                            else
                                position.X -= 148;
                            sautY = 0;
                            ko = true;
                            numFrame = 70;
                           position.Y -= 148;
                           attrape = false;
                           attrapeur = false;
                        }
                    }
                }
            }
            else
            {
                 // At tick 90 the victim is placed 142 above the landing line and gets up with
                 // numFrame reset.
                 attrape = false;
                 attrapeur = false;
                 position.Y = positionSol - 142;
                 currentPosition = Position.seRelever;
                numFrame = 0;
            }
        }
        /// <summary>
        /// Starts a grab attempt from guard, parry or walk. The attrapeur flag is not set here, so
        /// gestionAttrapeur falls back to guard after 20 ticks unless something else sets it.
        /// </summary>
        public void parametresAttrapeur()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                currentPosition = Position.attrapeur;
            }
        }
        /// <summary>
        /// The follow-ups below work only while the fighter is in the grab pose; called in any
        /// other pose they do nothing.
        /// </summary>
        public void parametresGenou()
        {
            if (currentPosition == Position.attrapeur)
            {
                numFrame = 0;
                hitting = true;
                currentPosition = Position.genou;
            }
        }

        public void parametresPoingVentre()
        {
            if (currentPosition == Position.attrapeur)
            {
                numFrame = 0;
                hitting = true;
                currentPosition = Position.poingVentre;
            }
        }

        public void parametresCiseauTete()
        {
            if (currentPosition == Position.attrapeur)
            {
                numFrame = 0;
                currentPosition = Position.ciseauTete;
                // Saves Y so gestionCiseauTete can undo its downward slide at the end.
                tempPosition.Y = position.Y;
            }
        }

        public void parametresPJ()
        {
            if (currentPosition == Position.attrapeur)
            {
                numFrame = 0;
                currentPosition = Position.planchetteJaponaise;
            }
        }

        public void parametresProjection()
        {
            if (currentPosition == Position.attrapeur)
            {
                numFrame = 0;
                currentPosition = Position.projection;
            }
        }

        /// <summary>
        /// Kick: frame 1 from tick 5 to 14 and frame 0 from tick 15. Ticks 0 to 4 keep whatever
        /// frame the kick animation last showed. On the 21st call (numFrame 20) it returns to guard
        /// and clears hitting.
        /// </summary>
        public void gestionCoupPied()
        {
            if (numFrame < 20)
            {
                if (numFrame == 5)
                    animation[(int)currentPosition].currentAnim = 1;
                if (numFrame == 15)
                    animation[(int)currentPosition].currentAnim = 0;
                numFrame++;
            }
            else
            {
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
            }
        }

        /// <summary>
        /// Punch frames by tick: 0 for 0 to 2, 1 for 3, 2 for 4 to 9, 1 for 10 to 15, and 0 for 16.
        /// Ticks 17 to 19 keep frame 0, and tick 20 returns to guard.
        /// </summary>
        public void gestionCoupPoing()
        {
            if (numFrame < 20)
            {
                if (numFrame < 3)
                    animation[(int)currentPosition].currentAnim = 0;
                else if (numFrame < 4)
                    animation[(int)currentPosition].currentAnim = 1;

                else if (numFrame < 10)
                    animation[(int)currentPosition].currentAnim = 2;
                else if (numFrame < 16)
                    animation[(int)currentPosition].currentAnim = 1;
                else if (numFrame < 17)
                    animation[(int)currentPosition].currentAnim = 0;
                numFrame++;
            }
            else
            {
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
            }
        }

        /// <summary>
        /// Pushes screen position, mirroring, visibility and sautY into the current pose's
        /// animation; it is called right after a pose switch so the new animation uses current
        /// values this tick.
        /// </summary>
        public void MISAJOURPOSITION(Perso p)
        {
            p.animation[(int)p.currentPosition].Update(p.positionScreen, p.seDirection, p.invisible, p.sautY);
        }

        /// <summary>
        /// Walk cycle of 40 ticks: frame 1 at tick 1, 2 at 11, 1 at 21, 0 at 31. At tick 40,
        /// numFrame wraps to 0 and the same call increments it to 1, so the cycle restarts with no
        /// pause.
        /// </summary>
        public virtual void gestionMarche(Level l)
        {
            if (!boolFinMarche)
            {
                if (numFrame < 41)
                {
                    if (numFrame == 1)
                        animation[(int)currentPosition].currentAnim = 1;
                    if (numFrame == 11)
                        animation[(int)currentPosition].currentAnim = 2;
                    if (numFrame == 21)
                        animation[(int)currentPosition].currentAnim = 1;
                    if (numFrame == 31)
                        animation[(int)currentPosition].currentAnim = 0;
                    if (numFrame == 40)
                        numFrame = 0;
                    numFrame++;
                }

                // Horizontal and vertical moves are both requested from the collision manager on
                // the same tick, which gives diagonal walking.
                if (currentDirectionH == DirectionHorizontale.droite)
                    myColm.aDroite();
                else if (currentDirectionH == DirectionHorizontale.gauche)
                    myColm.aGauche();
                if (currentDirectionV == DirectionVerticale.bas)
                    myColm.enBas();
                else if (currentDirectionV == DirectionVerticale.haut)
                    myColm.enHaut();

            }
            else
            {
                // A stop on either axis ends the whole walk in this tick, since both
                // parametresFinMarche methods set the same flag.
                animation[(int)Position.marche].currentAnim = 0;
                numFrame = 0;
                boolFinMarche = false;
                currentPosition = Position.enGarde;
            }
        }

        /// <summary>
        /// Keeps numFrame at 0 and frame 0 on every guard tick, and clears coupDonne so the next
        /// attack starts with no hit recorded.
        /// </summary>
        public void gestionEnGarde()
        {
            numFrame = 0;
            coupDonne = false;
            animation[(int)currentPosition].currentAnim = 0;
        }

        /// <summary>
        /// Attack entry points share one rule: they fire only from guard, parry or walk, and they
        /// clear boolFinParade so a pending parry release does not carry into the next parry.
        /// Called from any other pose, they are ignored.
        /// </summary>
        public void parametresCoupPoing()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.coupPoing;
                mysm.playHitting();
            }
        }
        public void parametresJab()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.jab;
                mysm.playHitting();
            }
        }

        public void parametresMitraillette()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.mitraillette;
                mysm.playHitting();
                // Also clears coupDonne on entry, so a hit recorded before this attack does not
                // carry over.
                coupDonne = false;
            }
        }


        public void parametresDirect()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.direct;
                mysm.playHitting();
            }
        }

        /// <summary>
        /// Unlike most attack entry points, this one plays no hit sound on entry.
        /// </summary>
        public void parametresDirect2()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.direct2;
            }
        }

        public void parametresRetourne()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.retourne;
                // Fresh lists mean no fighter is carried over from a previous spin kick.
                listRetourne2 = new List<Perso>();
                listTouches = new List<Perso>();
            }
        }

        public void parametresChasse()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.chasse;
                listTouches = new List<Perso>();
            }
        }

        public void parametresUppercut()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.uppercut;
                mysm.playHitting();
            }
         }

        public void parametresUppercut2()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.uppercut2;
                mysm.playHitting();
            }
        }

        /// <summary>
        /// Puts this fighter in the held pose only; it does not link the grabber, so persoAttrapeur
        /// must be set by the caller.
        /// </summary>
        public void parametresAttrape()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                currentPosition = Position.attrape;
            }
        }

        public void parametresCoupPied()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.coupPied;
                mysm.playHitting();
            }
        }

        public void parametresLowKick()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.lowKick;
                mysm.playHitting();
            }
        }

        public void parametresMiddleKick()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.middleKick;
                mysm.playHitting();
            }
        }

        public void parametresHighKick()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.highKick;
                mysm.playHitting();
            }
        }

        public void parametresPiedArriere()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.piedArriere;
                mysm.playHitting();
            }
        }

        public void parametresFrontKick()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                boolFinParade = false;
                numFrame = 0;
                hitting = true;
                currentPosition = Position.frontKick;
                mysm.playHitting();
            }
        }

        /// <summary>
        /// Parry starts only from guard or walk, so holding the input while already parrying does
        /// not restart it. After a release it stays blocked until boolFinParade is cleared by
        /// another action's entry point.
        /// </summary>
        public void parametresParade()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.marche)
            {
                if (!boolFinParade)
                {
                    currentPosition = Position.parade;
                    animation[(int)Position.parade].currentAnim = 0;
                    numFrame = 0;
                    boolFinParade = false;
                }
            }
        }

        /// <summary>
        /// Marks the parry for release and restarts numFrame so the release phase counts from zero.
        /// </summary>
        public void parametresFinParade()
        {
            if (currentPosition == Position.parade && !boolFinParade)
            {
                boolFinParade = true;
                numFrame = 0;
            }
        }

        /// <summary>
        /// Backward dodge to the left is allowed only when facing right, whether moving right now
        /// or last facing right while standing still.
        /// </summary>
        public void parametresEsquiveArriereGauche()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                if (currentDirectionH == DirectionHorizontale.droite
                || (currentDirectionH == DirectionHorizontale.aucune && lastDirectionH == DirectionHorizontale.droite))
                {
                    if (!boolFinEsquiveArriere)
                    {
                        boolFinParade = false;
                        currentPosition = Position.esquiveArriere;
                        numFrame = 0;
                        boolFinEsquiveArriere = false;
                        animation[(int)Position.esquiveArriere].currentAnim = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of parametresEsquiveArriereGauche: allowed only when facing left.
        /// </summary>
        public void parametresEsquiveArriereDroite()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                if (currentDirectionH == DirectionHorizontale.gauche
                || (currentDirectionH == DirectionHorizontale.aucune && lastDirectionH == DirectionHorizontale.gauche))
                {
                    if (!boolFinEsquiveArriere)
                    {
                        boolFinParade = false;
                        currentPosition = Position.esquiveArriere;
                        numFrame = 0;
                        boolFinEsquiveArriere = false;
                        animation[(int)Position.esquiveArriere].currentAnim = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Ducking dodge from guard, parry or walk; it is blocked while an earlier duck is still
        /// marked as ending.
        /// </summary>
        public void parametresEsquiveBas()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.parade
                || currentPosition == Position.marche)
            {
                if (!boolFinEsquiveBas)
                {
                    currentPosition = Position.esquiveBas;
                    boolFinParade = false;
                    boolFinEsquiveBas = false;
                    numFrame = 0;
                    animation[(int)Position.esquiveBas].currentAnim = 0;


                }
            }
        }

        /// <summary>
        /// Walking can start only from guard or an existing walk; the direction fields are set by
        /// the caller.
        /// </summary>
        public void parametresMarcheVerticale()
        {
            if ((currentPosition == Position.enGarde || currentPosition == Position.marche))
            {
                currentPosition = Position.marche;
                boolFinMarche = false;


            }
        }

        public void parametresMarcheHorizontale()
        {
            if (currentPosition == Position.enGarde || currentPosition == Position.marche)
            {
                currentPosition = Position.marche;
                boolFinMarche = false;
            }
        }

        /// <summary>
        /// Marks the duck as ending and restarts numFrame for the release phase.
        /// </summary>
        public void parametresFinEsquiveBas()
        {
            if (currentPosition == Position.esquiveBas && !boolFinEsquiveBas)
            {
                currentPosition = Position.esquiveBas;
                boolFinEsquiveBas = true;
                numFrame = 0;
            }
        }

        public void parametresFinEsquiveArriere()
        {
            if (currentPosition == Position.esquiveArriere && !boolFinEsquiveArriere)
            {
                boolFinEsquiveArriere = true;
                numFrame = 0;
            }
        }

        /// <summary>
        /// Clears only the vertical direction, but the shared flag ends the walk in gestionMarche.
        /// </summary>
        public void parametresFinMarcheVerticale()
        {
            if (currentPosition == Position.marche && !boolFinMarche)
            {
                boolFinMarche = true;
                currentDirectionV = DirectionVerticale.aucune;
            }
        }

        public void parametresFinMarcheHorizontale()
        {
            if (currentPosition == Position.marche && !boolFinMarche)
            {
                boolFinMarche = true;
                currentDirectionH = DirectionHorizontale.aucune;
            }
        }

        /// <summary>
        /// Delegates to energyBar, which must be set before any handler that checks life runs.
        /// </summary>
        public bool isAlive()
        {
            return energyBar.isAlive();
        }

        /// <summary>
        /// Hit stun of 15 ticks (numFrame 0 to 14), then back to guard. Attack flags and combos are
        /// cleared each tick. initAttrapeur breaks any hold this fighter has on another fighter.
        /// </summary>
        public virtual void gestionTouche()
        {
            coupDonne = false;
            afficheImpact = false;
            touchant = false;
            hitting = false;
            initAttrapeur();
            if (numFrame < 15)
            {
                animation[(int)currentPosition].currentAnim = 0;
                numFrame++;
                combos.initCombinaison();
            }
            else
            {
                combos.initCombinaison();
                numFrame = 0;
                currentPosition = Position.enGarde;
                touche = false;
            }
        }


        /// <summary>
        /// Same as starting a horizontal walk, but flagged as backward.
        /// </summary>
        public void parametresMarcheArriere()
        {
            parametresMarcheHorizontale();
            marcheArriere = true;
        }

        public void parametresFinMarcheArriere()
        {
            parametresFinMarcheHorizontale();
            marcheArriere = false;
        }

        /// <summary>
        /// Empty hook that subclasses override to handle their own collisions.
        /// </summary>
        public virtual void gestionCollision()
        {
        }

        /// <summary>
        /// The color parameter is passed to the animation and hides the field of the same name. The
        /// impact sprite gets its own Begin/End, so this must be called while the caller's batch is
        /// not between Begin and End; otherwise SpriteBatch.Begin throws.
        /// </summary>
        public void Draw(SpriteBatch spriteBatch, Color color)
        {
            animation[(int)currentPosition].Draw(spriteBatch, texture, invisible, color);
            if (afficheImpact)
            {
                Vector2 positionImpact = positionScreen;
                // Offsets place the impact sprite on the struck body part; for example,
                // hautgaucheface draws it 30 pixels right and 10 pixels down from the fighter's
                // screen position.
                switch (coteImpact)
                {
                    case CoteImpact.basdroitedos:
                        positionImpact.Y += 138;
                        positionImpact.X += 86;
                        break;
                    case CoteImpact.basgauchedos:
                        positionImpact.Y += 142;
                        positionImpact.X -= 7;
                        break;
                    case CoteImpact.milieudroitedos:
                        positionImpact.Y += 86;
                        positionImpact.X += 76;
                        break;
                    case CoteImpact.milieugauchedos:
                        positionImpact.Y += 94;
                        positionImpact.X += 10;
                        break;
                    case CoteImpact.hautdroitedos:
                        positionImpact.Y += 10;
                        positionImpact.X += 20;
                        break;
                    case CoteImpact.hautgauchedos:
                        positionImpact.Y += 6;
                        positionImpact.X += 50;
                        break;
                    case CoteImpact.basdroiteface:
                        positionImpact.Y += 156;
                        positionImpact.X += 51;
                        break;
                    case CoteImpact.basgaucheface:
                        positionImpact.Y += 152;
                        positionImpact.X += 5;
                        break;
                    case CoteImpact.milieudroiteface:
                        positionImpact.Y += 79;
                        positionImpact.X += 38;
                        break;
                    case CoteImpact.milieugaucheface:
                        positionImpact.Y += 85;
                        positionImpact.X += 30;
                        break;
                    case CoteImpact.hautdroiteface:
                        positionImpact.Y += 10;
                        positionImpact.X += 20;
                        break;
                    case CoteImpact.hautgaucheface:
                        positionImpact.Y += 10;
                        positionImpact.X += 30;
                        break;
                    default:
                        break;
                }
                spriteBatch.Begin();
                spriteBatch.Draw(impact, positionImpact, Color.White);
                spriteBatch.End();
            }
        }
        public void DrawReflet(SpriteBatch spriteBatch, float rotate)
        {
            animation[(int)currentPosition].DrawReflet(spriteBatch, rotate);
        }
        /// <summary>
        /// The cast throws InvalidCastException for a non-fighter, and a null argument leads to a
        /// NullReferenceException in the typed overload. The call resolves to CompareTo(Perso), the
        /// more specific overload, so there is no recursion.
        /// </summary>
        public int CompareTo(object o)
        {
            Perso p = (Perso)o;
            return this.CompareTo(p);
        }

        /// <summary>
        /// Draw-order comparison: a grabber always sorts after the fighter it holds, so it is drawn
        /// on top; otherwise a higher Y (lower on screen) sorts later. Equal Y and equal energie
        /// compare equal, as List.Sort requires of a fighter compared with itself.
        /// </summary>
        public int CompareTo(Perso p)
        {
            // Both fighters' links must agree for this rule to apply; if one side has already been
            // cleared, the pair falls through to ordering by Y.
            if (attrapeur && persoAttrape == p && p.attrape && p.persoAttrapeur == this)
                return 1;
            if (p.attrapeur && p.persoAttrape == this && attrape && persoAttrapeur == p)
                return -1;
            // For example, Y 300 against Y 320 returns -1, so the first fighter is drawn earlier,
            // behind the second.
            if (position.Y > p.position.Y)
                return 1;
            else if (position.Y < p.position.Y)
                return -1;
            // Tie-break on energie only when Y is equal.
            if (energie > p.energie)
                return 1;
            return energie < p.energie ? -1 : 0;
        }
    }
}
