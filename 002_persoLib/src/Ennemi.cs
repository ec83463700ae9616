/*
 * Runs a computer-controlled fighter. Each Update either drops it to the ground once its energy
 * bar is spent, or runs a decision routine chosen by its nom; it then advances the current move
 * through gestionDeplacementIA and refreshes the animation slot for currentPosition. Decisions
 * live in ennemiState (pick, approach, circle, keep distance, attack, taunt). The inherited
 * currentPosition selects which frame-counted move handler runs. Attack routines queue punch and
 * kick keys in combos and, whenever the fighter is back in guard, turn the next queued move into a
 * jab, direct, uppercut or kick. The target must be set through addJoueur before any routine runs.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace persoLib
{
    /// <summary>
    /// Holds the per-enemy decision state on top of Perso. The fields declared here are timers,
    /// thresholds and flags read by the decision routines. Position, animation, energy, facing and
    /// move flags are inherited and shared with the move handlers, so a decision routine and a
    /// handler can both write currentPosition within one frame.
    /// </summary>
    public class Ennemi : Perso
    {
        public enum ComportementPerso { agressif, normal, faible};

        /// <summary>
        /// Every fighter registered through addJoueur, keyed by the Joueur object with its cible
        /// flag as value. Hashtable.Add throws ArgumentException when the same Joueur is added
        /// twice. The routines in this class read the joueur field rather than this table.
        /// </summary>
        public Hashtable listeJoueurs;
        /// <summary>
        /// The single fighter that all distance, facing and hit logic in this class targets. It
        /// stays null until addJoueur is called with cible true, and every decision routine
        /// dereferences it, so Update must not run before that.
        /// </summary>
        public Joueur joueur;
        public bool actif;
        /// <summary>
        /// Vertical tolerance in pixels between the two getPositionPied values. With 20, feet 15
        /// apart count as the same lane and feet 25 apart do not. gestionConfronterIA uses
        /// distanceY - 5, which is 15, as its own lane test.
        /// </summary>
        public int distanceY = 20;
        /// <summary>
        /// Horizontal gap, as returned by getDistance, inside which the enemy may switch to attack.
        /// With 6, a gap of 5 starts an attack because the triggers use a strict &lt;. A gap of
        /// exactly 6 still keeps an attack going because the attack handlers use &lt;=.
        /// </summary>
        public int distanceX = 6;
        /// <summary>
        /// Number of frames cptA must count before a new attack choice. The constructor draws it
        /// between 45 and 89; GIA_VD and GIA_FP overwrite it on every frame from the energy bar.
        /// </summary>
        public int tpsReaction;
        public ComportementPerso comportement = ComportementPerso.faible;
        public String energieDrink;
     
        /// <summary>
        /// Frame count for the current circling pass. It is zeroed by initContourner, by the attack
        /// triggers and when the pass ends. Once it is above 600, gestionContourner abandons the
        /// pass and draws a new state.
        /// </summary>
        private int timerContourner;
        /// <summary>
        /// Counts calls spent in adistance. gestionADistance forces a new choice once it exceeds
        /// 300 and zeroes it then; the attack triggers also zero it.
        /// </summary>
        private int timerAdistance;
        /// <summary>
        /// Raised when the backing-away phase of a circling pass has carried the enemy far enough
        /// past the target. The next gestionContourner call consumes it and returns to confronter.
        /// </summary>
        private bool finContourner;
        /// <summary>
        /// True from the moment the enemy has reached the target's screen X during a circling pass.
        /// From then on gestionContourner only backs away and checks the exit distance.
        /// </summary>
        private bool transitionContourner=false;
        /// <summary>
        /// Generator passed in by the caller. Every random branch in this class draws from it, so
        /// enemies built with the same instance share one sequence of draws.
        /// </summary>
        private Random random;
        /// <summary>
        /// Side of the target the circling pass started from. initContourner sets it together with
        /// the two fields below.
        /// </summary>
        private PositionSpatiale contPositionIni;
        /// <summary>
        /// Side the circling pass travels toward. gestionContourner tests it to decide which sign
        /// of the X difference ends the backing-away phase.
        /// </summary>
        private PositionSpatiale contDirection;
        /// <summary>
        /// Side of the target the enemy is currently on. It is updated when the enemy crosses the
        /// target's X during a pass.
        /// </summary>
        private PositionSpatiale currentContPosition;
        /// <summary>
        /// Current decision state. It is public so outside code can set it; WakeUp, gestionAuChoix,
        /// the circling handler and the attack handlers rewrite it.
        /// </summary>
        public EnnemiState ennemiState;
        /// <summary>
        /// Frames waited toward tpsReaction. It counts only while an attack handler sees the target
        /// in range with nothing queued or running. It is zeroed after each choice and on any frame
        /// the enemy is hurt, grabbed or down.
        /// </summary>
        private int cptA;
        /// <summary>
        /// Values of ennemiState. enattente makes gestionIA call gestionAuChoix, and vient forces
        /// the taunt position. The other values select the approach, circling, distance and attack
        /// handlers; each GIA routine handles only some of them.
        /// </summary>
        public enum EnnemiState { enattente, contourner, adistance, confronter, attaque,vient };
        /// <summary>
        /// Side of the target along X, used only by the circling logic.
        /// </summary>
        private enum PositionSpatiale { gauche, droite };
        

        
        /// <summary>
        /// Starts the enemy idle: state enattente, actif false and no target yet. The Random is
        /// shared rather than created here. The 31-slot animation array is indexed by (int)Position
        /// throughout this class, so every Position used must convert to a value below 31.
        /// </summary>
        public Ennemi(Color color, Random rnd)
            : base(color)
        {
            // Empty until addJoueur runs; joueur stays null until then as well.
            listeJoueurs = new Hashtable();
            ennemiState=EnnemiState.enattente;
            this.actif = false;
            this.random = rnd;
            // Random.Next(45, 90) excludes its upper bound, so the wait before the first attack
            // choice is 45 to 89 frames. For example, a draw of 60 means 60 waiting calls in range
            // before a choice is made.
            tpsReaction=this.random.Next(45,90);
            // Slots stay null here and are indexed by (int)currentPosition in Update and in every
            // handler, so each position the enemy can enter needs its slot filled before Update
            // runs.
            this.animation = new Animation[31];
            // Combinaison receives this fighter. The attack handlers queue keys in it, and the
            // move handlers call its endMove when a move's frames run out.
            this.combos = new Combinaison(this);
        }

        /// <summary>
        /// Registers a fighter. Only a call with cible true sets joueur, and a later such call
        /// replaces it. The table entry is added in both cases, so passing the same Joueur twice
        /// throws.
        /// </summary>
        public void addJoueur(Joueur j, bool cible)
        {
            if (cible == true)
            {
                this.joueur = j;
            }
            this.listeJoueurs.Add(j, cible);
        }

        /// <summary>
        /// Chooses the next decision state from nom. The first group of six names picks confronter
        /// or contourner with equal odds. The second group of two names adds adistance, at one
        /// chance in three each. Every other name goes straight to confronter. It is called from
        /// gestionIA in enattente, when a grounded enemy gets up, and when a high kick, uppercut or
        /// direct finishes.
        /// </summary>
        public void gestionAuChoix()
        {
            if (nom == "Djob" || nom == "Djab" || nom == "Djib" || nom == "Miles" || nom == "Bodyguard0" || nom == "Bodyguard1")
            {
                // Preset before the draw, so confronter stands even if the draw matches no case.
                // marcheArriere is cleared on every path, so the new state never starts with the
                // enemy walking backwards.
                ennemiState = EnnemiState.confronter;
                marcheArriere = false;
                // Next(2) returns 0 or 1, so each branch has one chance in two.
                int alea = random.Next(2);

                switch (alea)
                {
                    case 0:
                        ennemiState = EnnemiState.confronter;
                        marcheArriere = false;
                        break;
                    case 1:
                        ennemiState = EnnemiState.contourner;
                        marcheArriere = false;
                        // initContourner reads joueur's screen X to choose the starting side and
                        // zeroes the circling timer and both phase flags. A pass started without
                        // it would reuse whatever those fields held from the last pass.
                        initContourner();
                        break;
                    default:
                        break;
                }
            }
          
            else if (nom == "Mustafa" || nom == "Hakim")
            {
                // Same preset as the first group, before a three-way draw.
                ennemiState = EnnemiState.confronter;
                marcheArriere = false;
                // Next(3) returns 0, 1 or 2, giving confronter, contourner and adistance one
                // chance in three each.
                int alea = random.Next(3);

                switch (alea)
                {
                    case 0:
                        ennemiState = EnnemiState.confronter;
                        marcheArriere = false;
                        break;
                    case 1:
                        ennemiState = EnnemiState.contourner;
                        marcheArriere = false;
                        initContourner();
                        break;
                    case 2:
                        // adistance needs no setup here. gestionADistance starts from the
                        // timerAdistance value left by its last exit or by an attack trigger, both
                        // of which zero it.
                        ennemiState = EnnemiState.adistance;
                        marcheArriere = false;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                // Names outside both groups always approach directly.
                ennemiState = EnnemiState.confronter;
                marcheArriere = false;
            }
        }

        /// <summary>
        /// Returns the horizontal gap between the fighters as the absolute X distance minus one
        /// body width. Facing right, this fighter's own width is removed; facing left, the target's
        /// width is removed; with any other facing nothing is removed. Example: facing right at X
        /// 100 with width 50 and the target at X 200 gives 100 - 50 = 50. The result can be
        /// negative.
        /// </summary>
        public int getDistance(Joueur j)
        {
            int dis = 0;
            if (lastDirectionH == DirectionHorizontale.droite)
            {
                dis -= this.getWidth();
            }
            else if (lastDirectionH == DirectionHorizontale.gauche)
            {
                dis -= j.getWidth();
            }
            // Math.Abs makes the distance the same whichever side the target is on. Only
            // lastDirectionH decides which width is removed, so the facing must already point at
            // the target for the result to be the gap between bodies.
            dis += (int)Math.Abs(this.positionScreen.X - j.positionScreen.X);
            return dis;
        }

        /// <summary>
        /// Keeps the enemy at range using distance bands. Below 200, or after more than 300 calls
        /// here, it chooses between confronter and contourner. From 200 to 279 it backs away, from
        /// 280 to 320 it stops backing, and beyond 320 it walks forward. Example: a gap of 250
        /// calls parametresMarcheArriere and counts one more call.
        /// </summary>
        public void gestionADistance()
        {
            if (this.getDistance(joueur) < 200 || timerAdistance>300)
            {
                // Runs before the state changes, whichever of the two states is drawn.
                this.parametresFinMarcheArriere();
                // Next(2): confronter or a fresh circling pass, with equal odds.
                int alea = random.Next(2);

                switch (alea)
                {
                    case 0:
                        ennemiState = EnnemiState.confronter;
                        marcheArriere = false;
                        break;
                    case 1:
                        ennemiState = EnnemiState.contourner;
                        marcheArriere = false;
                        initContourner();
                        break;
                    default:
                        break;
                }
                // Zeroed on exit so the next adistance stint gets its full allowance; the return
                // below skips the increment.
                timerAdistance = 0;
                return;
            }
            else if (getDistance(joueur) < 280)
            {
                // The else-if chain makes the bands exclusive. Reaching here means a gap of 200 to
                // 279 with the timer still at or under 300.
                this.parametresMarcheArriere();
            }
            else if (getDistance(joueur) <= 320)
            {
                // A gap of 280 to 320 holds position.
                this.parametresFinMarcheArriere();
            }
            else if (getDistance(joueur) > 320)
            {
                // marcheArriere is cleared before the forward walk so gestionMarcheIA steps in the
                // facing direction instead of against it.
                this.marcheArriere = false;
                this.parametresMarcheHorizontale();
            }
            // Counts only the calls that did not switch state, so the limit is reached after 301
            // counted calls without the target coming within 200.
            timerAdistance++;
        }

        /// <summary>
        /// Clears the vertical direction only when the enemy is in the walking position and its
        /// walk is not already flagged to end. In any other position, such as a hit or an attack,
        /// currentDirectionV is left unchanged.
        /// </summary>
        public void parametresFinMarcheVerticaleIA()
        {
            if (this.currentPosition == Position.marche)
            {
                if (!this.boolFinMarche)
                {
                    this.currentDirectionV = DirectionVerticale.aucune;
                }
            }
        }

        /// <summary>
        /// Horizontal counterpart, with the same two conditions. Calling it every frame while
        /// standing in guard therefore changes nothing.
        /// </summary>
        public void parametresFinMarcheHorizontaleIA()
        {
            if (this.currentPosition == Position.marche)
            {
                if (!this.boolFinMarche)
                {
                    this.currentDirectionH = DirectionHorizontale.aucune;
                }
            }
        }

        /// <summary>
        /// Generic approach used by gestionIA. It flags the walk to end once both directions are
        /// none. It walks horizontally while the gap exceeds distanceX + 300, lines up vertically
        /// while the gap lies between distanceX and that limit, and stops horizontal walking inside
        /// distanceX. Example with the defaults: a gap of 400 only walks horizontally, while a gap
        /// of 100 with this enemy's feet 40 px lower than the target's makes it move up.
        /// </summary>
        public void gestionConfronter()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                // gestionMarcheIA reads boolFinMarche on its next call to reset the walk cycle and
                // return to guard.
                this.boolFinMarche = true;
            }
            // With distanceX at 6, this limit is 306.
            if (getDistance(joueur) > distanceX + 300)
            {
                parametresMarcheHorizontale();
            }
            else if (getDistance(joueur) > distanceX)
            {
                // A positive difference means this enemy's feet have the larger Y. haut makes
                // gestionMarcheIA subtract vitesse from Y, which closes the difference.
                if (getPositionPied() - joueur.getPositionPied() > distanceY)
                {
                    this.currentDirectionV = DirectionVerticale.haut;
                    this.parametresMarcheVerticale();
                }
                else if (getPositionPied() - joueur.getPositionPied() <= distanceY && getPositionPied() - joueur.getPositionPied() >= -distanceY)
                {
                    this.parametresFinMarcheVerticaleIA();
                }
                else if (getPositionPied() - joueur.getPositionPied() < -distanceY)
                {
                    // Feet more than distanceY above the target's (smaller Y): bas adds vitesse to
                    // Y each walking frame.
                    this.currentDirectionV = DirectionVerticale.bas;
                    this.parametresMarcheVerticale();
                }
            }
            else
            {
                // Inside distanceX only horizontal walking is stopped. gestionIA's trigger then
                // switches to attaque when the lanes also match.
                parametresFinMarcheHorizontaleIA();
            }
        }

        /// <summary>
        /// Activates the enemy. The fighter whose nom selects GIA_VD in Update enters vient and
        /// taunts. The two name groups draw their opening state as gestionAuChoix does, and
        /// everyone else approaches. MISAJOURPOSITION is then called with this fighter.
        /// </summary>
        public void WakeUp()
        {
            if (nom == "Van Dat")
            {
                this.ennemiState = EnnemiState.vient;
            }
            else if (nom == "Djob" || nom == "Djab" || nom == "Djib" || nom == "Miles" || nom == "Bodyguard0" || nom == "Bodyguard1")
            {
                // There is no preset in this group because Next(2) only yields 0 or 1, and both of
                // them set a state.
                int alea = random.Next(2);

                switch (alea)
                {
                    case 0:
                        ennemiState = EnnemiState.confronter;
                        marcheArriere = false;
                        break;
                    case 1:
                        ennemiState = EnnemiState.contourner;
                        marcheArriere = false;
                        initContourner();
                        break;
                    default:
                        break;
                }
            }
            else if (nom == "Mustafa" || nom == "Hakim")
            {
                // The second group presets confronter before its three-way draw, as gestionAuChoix
                // does.
                ennemiState = EnnemiState.confronter;
                marcheArriere = false;
                int alea = random.Next(3);

                switch (alea)
                {
                    case 0:
                        ennemiState = EnnemiState.confronter;
                        marcheArriere = false;
                        break;
                    case 1:
                        ennemiState = EnnemiState.contourner;
                        marcheArriere = false;
                        initContourner();
                        break;
                    case 2:
                        ennemiState = EnnemiState.adistance;
                        marcheArriere = false;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                this.ennemiState = EnnemiState.confronter;
                marcheArriere = false;
             }
                
            // Runs after every branch, once the opening state is set.
            this.MISAJOURPOSITION(this);
        }

        /// <summary>
        /// Prepares a circling pass. A fighter with smaller screen X than the target starts on
        /// gauche and heads droite; otherwise, equal X included, it starts on droite and heads
        /// gauche. The timer and both phase flags are zeroed so the pass starts in its approach
        /// phase. joueur must be set.
        /// </summary>
        public void initContourner()
        {
            
            if (this.positionScreen.X - joueur.positionScreen.X < 0)
            {
                 this.contPositionIni = currentContPosition = PositionSpatiale.gauche;
                 this.contDirection = PositionSpatiale.droite;
            }
            else
            {
                this.contPositionIni = currentContPosition = PositionSpatiale.droite;
                this.contDirection = PositionSpatiale.gauche;
            }
            // A zero timer gives the pass its full allowance before the timeout in
            // gestionContourner.
            this.timerContourner = 0;
            this.finContourner = false;
            this.transitionContourner = false;
        }

        /// <summary>
        /// Circles the target in phases. First it approaches along X until within 5 px of the
        /// target's screen X, stepping vertically to keep the lanes at least 50 px apart so that it
        /// passes beside the target. It then flips its facing and backs away until it is 150 px
        /// past the target in contDirection, which raises finContourner; the next call returns to
        /// confronter. A timer above 600 abandons the pass and draws a new state by name group.
        /// </summary>
        public void gestionContourner()
        {
            this.timerContourner++;
            // Checked first, so the finished flag is consumed on the call after it was set. It
            // restores confronter, raises boolFinMarche for gestionMarcheIA and calls both
            // end-walk setups.
            if (this.finContourner)
            {
                this.timerContourner = 0;
                this.finContourner = false;
                this.ennemiState = EnnemiState.confronter;
                this.boolFinMarche = true;
                marcheArriere = false;
                this.parametresFinMarcheHorizontale();
                this.parametresFinMarcheVerticale();

            }
            else if (timerContourner > 600 && !finContourner)
            {
                // Timeout for the first group. confronter is set and both end-walk setups run
                // first; the draw may then start a fresh pass through initContourner, which zeroes
                // the timer again.
                if (nom == "Djob" || nom == "Djab" || nom == "Djib" || nom == "Miles" || nom == "Bodyguard0" || nom == "Bodyguard1")
                {
                    this.ennemiState = EnnemiState.confronter;
                    marcheArriere = false;
                    this.timerContourner = 0;
                    this.finContourner = false;
                    this.parametresFinMarcheHorizontale();
                    this.parametresFinMarcheVerticale();
                    int alea = random.Next(2);

                    switch (alea)
                    {
                        case 0:
                            ennemiState = EnnemiState.confronter;
                            marcheArriere = false;
                            break;
                        case 1:
                            ennemiState = EnnemiState.contourner;
                            marcheArriere = false;
                            initContourner();
                            break;
                        default:
                            break;
                    }
                }
                else if (nom == "Mustafa" || nom == "Hakim")
                {
                    // Same timeout handling for the second group, with a three-way draw.
                    this.ennemiState = EnnemiState.confronter;
                    marcheArriere = false;
                    this.timerContourner = 0;
                    this.finContourner = false;
                    this.parametresFinMarcheHorizontale();
                    this.parametresFinMarcheVerticale();
                    int alea = random.Next(3);

                    switch (alea)
                    {
                        case 0:
                            ennemiState = EnnemiState.confronter;
                            marcheArriere = false;
                            break;
                        case 1:
                            ennemiState = EnnemiState.contourner;
                            marcheArriere = false;
                            initContourner();
                            break;
                        case 2:
                            ennemiState = EnnemiState.adistance;
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // Other names leave the pass for confronter without calling the end-walk
                    // setups.
                    this.ennemiState = EnnemiState.confronter;
                    marcheArriere = false;
                }

            }

            else if (this.timerContourner <= 600)
            {
                // Backing-away phase. Unlike the approach phase, it compares world positions
                // rather than screen positions. Example with contDirection droite: the enemy at X
                // 500 and the target at X 340 differ by 160, which exceeds 150 and ends the pass.
                if (this.transitionContourner)
                {
                    // Called on every frame of this phase until the exit test below succeeds.
                    this.parametresMarcheArriere();

                    if ((contDirection == PositionSpatiale.droite && this.position.X - this.joueur.position.X > 150) || (contDirection == PositionSpatiale.gauche && this.position.X - joueur.position.X < -150))
                    {
                        this.finContourner = true;
                    }
                }
                else if (this.lastDirectionH == DirectionHorizontale.droite && this.positionScreen.X >= joueur.positionScreen.X - 5)
                {
                    // On reaching the target while facing right, the enemy now faces left, records
                    // that it is on the right, starts walking backwards and jumps 10 px further
                    // right. With marcheArriere set, gestionMarcheIA adds vitesse to X for a
                    // left-facing fighter, so it keeps travelling right while facing the target.
                    this.lastDirectionH = DirectionHorizontale.gauche;
                    this.currentContPosition = PositionSpatiale.droite;
                    this.parametresMarcheArriere();
                    this.transitionContourner = true;
                    this.position.X += 10;
                }
                else if (this.lastDirectionH == DirectionHorizontale.gauche && this.positionScreen.X <= joueur.positionScreen.X + 5)
                {
                    // Mirror case for a fighter approaching from the right. It turns to face
                    // right, is recorded on the left and jumps 10 px further left, then backs away
                    // leftwards.
                    this.currentContPosition = PositionSpatiale.gauche;
                    this.lastDirectionH = DirectionHorizontale.droite;
                    this.parametresMarcheArriere();
                    this.transitionContourner = true;
                    this.position.X -= 10;
                }
                else
                {
                    // The target is not yet reached, so the walk along X continues.
                    this.parametresMarcheHorizontale();
                }

                // Vertical sidestep while circling. Feet 0 to 49 px lower than the target's
                // (larger Y) move further down, and feet 1 to 49 px higher move further up. A
                // difference of 50 or more stops vertical walking. Example: feet 20 px lower step
                // down each walking frame until the difference reaches 50.
                if (getPositionPied() - joueur.getPositionPied() < 50 && getPositionPied() - joueur.getPositionPied() >= 0)
                {
                    this.currentDirectionV = DirectionVerticale.bas;
                    this.parametresMarcheVerticale();
                }
                else if (getPositionPied() - joueur.getPositionPied() > -50 && getPositionPied() - joueur.getPositionPied() < 0)
                {
                    this.currentDirectionV = DirectionVerticale.haut;
                    this.parametresMarcheVerticale();
                }
                else
                {
                    this.parametresFinMarcheVerticaleIA();
                }
                timerContourner++;
            }
        }

        /// <summary>
        /// Attack handler for gestionIA. While the target is within distanceY vertically and
        /// distanceX horizontally, it waits until cptA reaches tpsReaction and then draws one of
        /// five outcomes. Draws 0 to 3 go to the attack-position branch, and draw 4 redraws the
        /// state among confronter, contourner and adistance. Leaving the range returns to
        /// confronter. Example: with tpsReaction 60, the choice comes on the first in-range call
        /// after 60 waiting calls.
        /// </summary>
        public void gestionAttaque()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {
                if (cptA >= tpsReaction)
                {
                    // Next(5) returns 0 to 4, so the attack branch gets four chances in five.
                    int alea = random.Next(5);

                    switch (alea)
                    {
                        //coupPied;
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                            if (nom == "Djab")
                            {
                                currentPosition = Position.coupPied;
                            }
                            else if (nom == "Djob")
                            {
                                currentPosition = Position.coupPoing;
                            }
                            break;
                        //changerPosition
                        case 4:
                            // Next(3): confronter, contourner or adistance with equal odds, giving
                            // each of them one chance in fifteen of the original five-way draw.
                            int alea2 = random.Next(3);
                            switch (alea2)
                            {
                                case 0:
                                    ennemiState = EnnemiState.confronter;
                                    marcheArriere = false;
                                    break;
                                case 1:
                                    ennemiState = EnnemiState.contourner;
                                    marcheArriere = false;
                                    initContourner();
                                    break;
                                case 2:
                                    ennemiState = EnnemiState.adistance;
                                    marcheArriere = false;
                                    break;
                                default:
                                    break;
                            }
                            break;

                        default:
                            break;
                    }
                    // Zeroed after every choice, state changes included, so the next choice waits
                    // a full tpsReaction again.
                    cptA = 0;
                }
                else
                {
                    cptA++;
                }
            }
            else
            {
                // Out of range: back to approaching. cptA keeps its count for the next time the
                // target is in range.
                ennemiState = EnnemiState.confronter;
                marcheArriere = false;
            }
        }

        /// <summary>
        /// Generic decision routine for names without their own GIA routine. It turns toward the
        /// target, switches to attaque when in reach, runs the handler for the current state, and
        /// zeroes cptA when hurt.
        /// </summary>
        public void gestionIA()
        {
            // Turns toward the target through both direction fields. It faces left only while
            // standing in guard to the target's right, and faces right whenever it is at or left
            // of the target's screen X. The state handlers below read these fields on the same
            // frame.
            if (this.positionScreen.X > this.joueur.positionScreen.X)
            {
                if (this.currentPosition == Position.enGarde)
                {
                    lastDirectionH = currentDirectionH = DirectionHorizontale.gauche;
                }
            }
            else
            {
                lastDirectionH = currentDirectionH = DirectionHorizontale.droite;
            }
            // The attack trigger uses strict comparisons, while gestionAttaque keeps attacking
            // with <=. With the defaults, a feet difference of exactly 20 or a gap of exactly 6
            // keeps an ongoing attack but cannot start one. The enemy must not be hit, down or
            // grabbed, and the target must not be down.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX)
            {
                if (this.currentPosition != Position.touche && this.currentPosition != Position.auSol && this.currentPosition != Position.attrape)
                {
                    if (this.joueur.currentPosition != Position.auSol)
                    {
                        this.ennemiState = EnnemiState.attaque;
                        // Ending the walk and zeroing both timers means a later circling or
                        // distance state starts fresh.
                        this.boolFinMarche = true;
                        this.timerAdistance = 0;
                        this.timerContourner = 0;
                        this.finContourner = false;
                    }
                }
            }

            switch (ennemiState)
            {
                case EnnemiState.vient:
                    // Forcing the taunt position each frame lets gestionProvocation run. It sets
                    // ennemiState to confronter when the taunt ends, so the taunt plays once.
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.enattente:
                    // enattente has no handler of its own; it is turned into a real state on its
                    // first frame.
                    this.gestionAuChoix();
                    break;
                case EnnemiState.adistance:
                    this.gestionADistance();
                    break;
                case EnnemiState.confronter:
                    this.gestionConfronter();
                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                case EnnemiState.attaque:
                    this.gestionAttaque();
                    break;
                default:
                    break;
            }

            // Any hurt, grabbed, thrown or knocked-down position restarts the attack wait, so the
            // enemy cannot attack on the first frame after recovering.
            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Hit stun lasting 20 frames. Frames 0 to 19 show animation 0 when the hit side matches
        /// the facing and animation 1 when it does not. The enemy then returns to guard with its
        /// hit flags cleared and cptA zeroed. Example: facing droite and hit on gauche shows
        /// animation 1.
        /// </summary>
        public override void gestionTouche()
        {
            listTouches = new List<Perso>();
            afficheImpact = true;
            touchant = false;
            // Any other facing leaves the animation index as it was, but the frame count still
            // advances.
            if (this.numFrame < 20)
            {
                if (currentDirectionH == DirectionHorizontale.droite && toucheCote == coteAttack.droite)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (currentDirectionH == DirectionHorizontale.droite && toucheCote == coteAttack.gauche)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (currentDirectionH == DirectionHorizontale.gauche && toucheCote == coteAttack.gauche)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (currentDirectionH == DirectionHorizontale.gauche && toucheCote == coteAttack.droite)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                this.numFrame++;
            }
            else
            {
                // Resetting numFrame lets the guard handler and the next move start at frame 0.
                numFrame = 0;
                currentPosition = Position.enGarde;
                touche = false;
                coupDonne = false;
                cptA = 0;
                afficheImpact = false;
            }
        }

        /// <summary>
        /// Processes one frame of the enemy, and the order matters. The decision routine may change
        /// currentPosition, gestionDeplacementIA then runs that position's handler, and
        /// gestionPosition follows. Only then is the animation slot for the final currentPosition
        /// updated with positionScreen, facing and sautY.
        /// </summary>
        public override void Update(Level l)
        {
            // Energy spent: the knock-down is set up only if the enemy is not already on the
            // ground. Later frames skip all decisions, and gestionAuSolIA, run below, finishes the
            // fall and calls gestionKO once isAlive returns false.
            if (!this.energyBar.isAlive())
            {
                if (this.currentPosition != Position.auSol)
                {

                    numFrame = 0;
                    // sautY starts at -80 and numFrame at 0 because gestionAuSolIA plays its
                    // 60-frame arc from these values.
                    sautY = -80;
                    touche = false;
                    currentPosition = Position.auSol;
                    // Animation 0 when the hit side matches the last facing and 1 when it does
                    // not, the same rule gestionTouche applies.
                    if (lastDirectionH == DirectionHorizontale.droite && toucheCote == coteAttack.droite)
                    {
                        animation[(int)currentPosition].currentAnim = 0;
                    }
                    else if (lastDirectionH == DirectionHorizontale.droite && toucheCote == coteAttack.gauche)
                    {
                        animation[(int)currentPosition].currentAnim = 1;
                    }
                    else if (lastDirectionH == DirectionHorizontale.gauche && toucheCote == coteAttack.gauche)
                    {
                        animation[(int)currentPosition].currentAnim = 0;
                    }
                    else if (lastDirectionH == DirectionHorizontale.gauche && toucheCote == coteAttack.droite)
                    {
                        animation[(int)currentPosition].currentAnim = 1;
                    }

                    ko = true;
                }
            }
            else
            {
                // Combos advance once per living frame, before the decision routine reads
                // currentEnCours and hasNext.
                this.combos.Update();

                // Each listed nom gets its own GIA routine; any other name falls back to
                // gestionIA.
                switch (this.nom)
                {
                    case "Van Dat":
                        this.GIA_VD();
                        break;
                    case "Frank Platz":
                        this.GIA_FP();
                        break;
                    case "Miles": 
                        this.GIA_Miles();
                        break;
                    case "Djib": 
                        this.GIA_Djib();
                        break;
                    case "Djab": 
                        this.GIA_Djab();
                        break;
                    case "Djob": 
                        this.GIA_Djob();
                        break;
                    case "Mustafa": 
                        this.GIA_Mustafa();
                        break;
                    case "Hakim": 
                        this.GIA_Hakim();
                        break;
                    case "Bodyguard0": 
                        this.GIA_BG0();
                        break;
                    case "Bodyguard1": 
                        this.GIA_BG1();
                        break;
                    case "Bodyguard2": 
                        this.GIA_BG2();
                        break;
                    default:
                        this.gestionIA();
                        break;
                }

                // Sprites are drawn flipped when facing right and unflipped when facing left. Any
                // other facing keeps the previous seDirection.
                switch (this.lastDirectionH)
                {
                    case DirectionHorizontale.droite:
                        this.seDirection = SpriteEffects.FlipHorizontally;
                        break;
                    case DirectionHorizontale.gauche:
                        this.seDirection = SpriteEffects.None;
                        break;
                }
            }
            // Runs whether the enemy is alive or not, so knock-down and KO frames still advance.
            this.gestionDeplacementIA(l);
            this.gestionPosition(l);

            // The slot is indexed by currentPosition after the handlers ran, so a position changed
            // this frame draws its new animation at once.
            animation[(int)this.currentPosition].Update(this.positionScreen, this.seDirection, invisible, sautY);
        }
        /**********************************  Position **/
        public void gestionMarcheIA(Level l)
        {
            // Walk handler. While the walk is not flagged to end, it cycles the walk animation
            // every 10 frames and moves vitesse pixels along each active direction. Once
            // boolFinMarche is set, it returns to guard instead of moving.
            if (!boolFinMarche)
            {
                // The walk cycle runs over frames 1 to 40, with animation 1 at frame 1, 2 at 11, 1
                // at 21 and 0 at 31. At 40, numFrame is set to 0 and immediately incremented to 1,
                // so the loop stays in that range.
                if (this.numFrame < 41)
                {
                    if (this.numFrame == 1)
                    {
                        animation[(int)this.currentPosition].currentAnim = 1;
                    }
                    if (this.numFrame == 11)
                    {
                        animation[(int)this.currentPosition].currentAnim = 2;

                    }
                    if (this.numFrame == 21)
                    {
                        animation[(int)this.currentPosition].currentAnim = 1;

                    }
                    if (this.numFrame == 31)
                    {
                        animation[(int)this.currentPosition].currentAnim = 0;

                    }
                    if (this.numFrame == 40)
                    {
                        this.numFrame = 0;

                    }
                    this.numFrame++;
                }

                //gestion des collisions											
                if (currentDirectionH == DirectionHorizontale.droite)
                {
                    // The enemy moves only when collisionRightDeplacement reports no collision or
                    // level.droite() returns true. marcheArriere reverses the step, so a
                    // right-facing fighter walking backwards loses vitesse on X.
                    if (!myColm.collisionRightDeplacement(this) || this.myColm.level.droite())
                    {
                        if (marcheArriere)
                        {
                            this.position.X -= vitesse;
                        }
                        else
                        {
                            this.position.X += vitesse;
                        }
                    }

                }
                else if (currentDirectionH == DirectionHorizontale.gauche)
                {
                    // Left-facing mirror: walking backwards adds vitesse, which is how the
                    // circling pass keeps moving right while facing left.
                    if (!myColm.collisionLeftDeplacement(this) || this.myColm.level.gauche())
                    {
                        if (marcheArriere)
                        {
                            this.position.X += vitesse;
                        }
                        else
                        {
                            this.position.X -= vitesse;
                        }
                    }
                }

                // Vertical steps ignore marcheArriere. bas always adds vitesse to Y and haut
                // subtracts it, each only when the matching collision check or level test allows.
                if (currentDirectionV == DirectionVerticale.bas)
                {
                    if (!myColm.collisionBottomDeplacement(this) || this.myColm.level.bas())
                    {
                        this.position.Y += vitesse;
                    }
                }
                else if (currentDirectionV == DirectionVerticale.haut)
                {
                    if (!myColm.collisionTopDeplacement(this) || this.myColm.level.haut())
                    {
                        this.position.Y -= vitesse;
                    }
                }
            }
            else
            {
                // Ending the walk resets the walk animation to its first frame and puts the
                // enemy back in guard.
                this.animation[(int)Position.marche].currentAnim = 0;
                // numFrame restarts at 0 so the guard handler and the next walk begin from their
                // first frame.
                this.numFrame = 0;
                // Cleared so the next walk is not ended on its first call.
                boolFinMarche = false;
                this.currentPosition = Position.enGarde;
            }
        }

        /// <summary>
        /// A 90-frame recovery from a launch that ends by switching straight into superDirect. On
        /// the first call it clears the combos and shifts 20 px along X: plus when toucheCote is
        /// gauche, minus otherwise.
        /// </summary>
        public void gestionReleverCarpe()
        {
            sautY = 0;
            afficheImpact = false;
            // Setup runs only when numFrame is 0, before the increment below, so it happens once
            // per recovery.
            if (numFrame == 0)
            {
                combos.initCombinaison();
                if (this.toucheCote == coteAttack.gauche)
                {
                    this.position.X += 20;
                }
                else
                {
                    this.position.X -= 20;
                }
            }
            numFrame++;
            // Frames 1 to 44 move the body up 2 px a frame through frame 23, then down 4 px a
            // frame from frame 24. Every frame through 49 also drifts 3 px in the same X direction
            // as the initial shift. Example: frames 1 to 23 rise 46 px and frames 24 to 44 drop 84
            // px.
            if (numFrame < 45)
            {
                if (numFrame < 20)
                {
                    this.position.Y -= 2;
                    // touche is cleared on each of the first 19 counted frames of the rise.
                    this.touche = false;
                }

                else if (numFrame < 24)
                {
                    this.position.Y -= 2;
                }
                else if (numFrame > 23)
                {
                    this.position.Y += 4;
                }

                if (this.toucheCote == coteAttack.gauche)
                {
                    this.position.X += 3;
                }
                else
                {
                    this.position.X -= 3;
                }
                animation[(int)currentPosition].currentAnim = 0;



            }
            else if (numFrame < 50)
            {
                // Frames 45 to 49 settle 1 px a frame and keep drifting. Frames 50 to 67 only hold
                // animations 2, 3 and 4.
                this.position.Y += 1;
                if (this.toucheCote == coteAttack.gauche)
                {
                    this.position.X += 3;
                }
                else
                {
                    this.position.X -= 3;
                }
                animation[(int)currentPosition].currentAnim = 1;
            }
            else if (numFrame < 54)
            {
                animation[(int)currentPosition].currentAnim = 2;

            }
            else if (numFrame < 64)
            {
                animation[(int)currentPosition].currentAnim = 3;

            }
            else if (numFrame < 68)
            {
                animation[(int)currentPosition].currentAnim = 4;

            }
            else if (numFrame < 72)
            {
                // Frames 68 to 75 hop up, 8 px then 7 px a frame, while drifting 3 px back against
                // the initial shift. The drift back totals 66 px over frames 68 to 89.
                this.position.Y -= 8;
                if (this.toucheCote == coteAttack.gauche)
                {
                    this.position.X -= 3;
                }
                else
                {
                    this.position.X += 3;
                }
                animation[(int)currentPosition].currentAnim = 5;
            }
            else if (numFrame < 76)
            {
                this.position.Y -= 7;
                if (this.toucheCote == coteAttack.gauche)
                {
                    this.position.X -= 3;
                }
                else
                {
                    this.position.X += 3;
                }
                animation[(int)currentPosition].currentAnim = 6;
            }
            else if (numFrame < 80)
            {
                // The last 14 frames fall 1 px each, so the hop's 60 px rise is partly undone
                // before the counterattack.
                this.position.Y += 1;
                if (this.toucheCote == coteAttack.gauche)
                {
                    this.position.X -= 3;
                }
                else
                {
                    this.position.X += 3;
                }
                animation[(int)currentPosition].currentAnim = 7;
            }
            else if (numFrame < 90)
            {
                this.position.Y += 1;
                if (this.toucheCote == coteAttack.gauche)
                {
                    this.position.X -= 3;
                }
                else
                {
                    this.position.X += 3;
                }
                animation[(int)currentPosition].currentAnim = 8;
            }
            else
            {
                // numFrame is zeroed so gestionSuperDirect starts from its first frame.
                this.numFrame = 0;
                this.currentPosition = Position.superDirect;
            }
        }
        /// <summary>
        /// Dispatches currentPosition to its per-frame handler. Handlers not defined in this class
        /// are inherited. A position without a case runs no handler this frame, and its animation
        /// slot is still updated by Update.
        /// </summary>
        public void gestionDeplacementIA(Level l)
        {

            switch (this.currentPosition)
            {
                case Position.enGarde:
                    this.gestionEnGarde();
                    break;
                case Position.coupPied:
                    this.gestionCoupPied();
                    break;
                case Position.coupPoing:
                    this.gestionCoupPoing();
                    break;
                case Position.esquiveArriere:
                    this.gestionEsquiveArriereIA();
                    break;
                case Position.esquiveBas:
                    this.gestionEsquiveBasIA();
                    break;
                case Position.marche:
                    this.gestionMarcheIA(l);
                    break;
                case Position.parade:
                    this.gestionParadeIA();
                    break;
                case Position.auSol:
                    this.gestionAuSolIA();
                    break;
                case Position.touche:
                    this.gestionTouche();
                    break;
                case Position.attrape:
                    this.gestionAttrape();
                    break;
                case Position.attrapeur:
                    this.gestionAttrapeur();
                    break;
                case Position.genou:
                    this.gestionGenou();
                    break;
                case Position.toucheGenou:
                    this.gestionToucheGenou();
                    break;
                case Position.planchetteJaponaise:
                    this.gestionPJ();
                    break;
                case Position.touchePJ:
                    this.gestionTouchePJ();
                    break;
                case Position.projection:
                    this.gestionProjection();
                    break;
                case Position.toucheProjection:
                    this.gestionToucheProjection();
                    break;
                case Position.ciseauTete:
                    this.gestionCiseauTete();
                    break;
                case Position.toucheCiseauTete:
                    this.gestionToucheCiseauTete();
                    break;
                case Position.releverCarpe:
                    this.gestionReleverCarpe();
                    break;
                case Position.superDirect:
                    this.gestionSuperDirect();
                    break;
                case Position.seRelever:
                    this.gestionSeRelever();
                    break;
                case Position.provocation:
                    this.gestionProvocation();
                    break;
                case Position.jab:
                    this.gestionJabIA();
                    break;
                case Position.direct:
                    this.gestionDirectIA();
                    break;
                case Position.uppercut:
                    this.gestionUppercutIA();
                    break;
                case Position.highKick:
                    this.gestionHighKickIA();
                    break;
                case Position.middleKick:
                    this.gestionMiddleKickIA();
                    break;
                case Position.lowKick:
                    this.gestionLowKickIA();
                    break;
            }
        }
        /// <summary>
        /// Ground sequence. A 60-frame fall shapes sautY and slides the body 3 px a frame. Then, if
        /// the enemy is alive, it waits a number of frames on the ground before switching to
        /// seRelever; if it is not alive, gestionKO is called. Combos and hitting are cleared on
        /// every call, so no attack survives a knock-down.
        /// </summary>
        public void gestionAuSolIA()
        {
            combos.initCombinaison();
            hitting = false;
            afficheImpact = false;
            // Trace from the sautY of -80 set by the knock-down. Frames 0 to 19 reach -160, frames
            // 20 to 29 reach -170, frames 30 to 39 return to -160, and frame 40 holds. Frames 41
            // to 59 add 8 each, ending at -8, and sautY is then set to 0.
            if (this.numFrame < 60)
            {
                if (numFrame < 20)
                {
                    sautY -= 4;
                    touche = false;
                }
                else if (numFrame < 30)
                {
                    sautY -= 1;

                }
                else if (numFrame < 40)
                {
                    sautY += 1;
                }
                if (numFrame > 40)
                {
                    sautY += 8;
                }

                numFrame++;

                // Over the 60 frames the slide totals 180 px, toward plus X when toucheCote is
                // gauche and minus X otherwise.
                if (toucheCote == coteAttack.gauche)
                {
                    this.position.X += 3;
                }
                else
                {
                    this.position.X -= 3;
                }
            }
            else
            {
                sautY = 0;
                if (isAlive())
                {
                    // Ground wait in frames, 45 by default. The GIA_VD fighter gets up faster the
                    // more energy it has: above 30 it waits 15, above 20 it waits 30, above 10 it
                    // waits 45, and above 0 it waits 60. Example: energy 25 waits 30 frames.
                    int temps = 45;
                    if (nom == "Van Dat")
                    {
                        if (energyBar.energie > 30)
                        {
                            temps = 15;

                        }
                        else if (energyBar.energie > 20)
                        {
                            temps = 30;

                        }
                        else if (energyBar.energie > 10)
                        {
                            temps = 45;


                        }
                        else if (energyBar.energie > 0)
                        {
                            temps = 60;
                        }
                    }
                    // cptSol counts the wait across calls and is zeroed when the enemy gets up.
                    if (this.cptSol < temps)
                    {
                        this.cptSol++;
                    }
                    else
                    {

                        this.currentPosition = Position.seRelever;

                        numFrame = 0;
                        this.cptSol = 0;
                        // The new decision state is drawn now, while the position is already
                        // seRelever. gestionSeRelever may set or draw it again when it finishes.
                        this.gestionAuChoix();
                    }
                }
                else
                {
                    // Not alive after the fall: KO handling takes over, and no stand-up follows.
                    gestionKO();
                }
            }
        }

        /// <summary>
        /// Stand-up animation. The GIA_VD fighter's duration shrinks with energy, and it then
        /// returns to confronter. Every other fighter takes 15 frames, after which the eight listed
        /// names draw their next state.
        /// </summary>
        public void gestionSeRelever()
        {
            afficheImpact = false;
            if (nom == "Van Dat")
            {
                // The duration is 10, 15, 20 or 25 frames, from the top energy tier down; 15
                // applies when no tier matches.
                int temps = 15;
                if (energyBar.energie > 30)
                {
                    temps = 10;

                }
                else if (energyBar.energie > 20)
                {
                    temps = 15;

                }
                else if (energyBar.energie > 10)
                {
                    temps = 20;


                }
                else if (energyBar.energie > 0)
                {
                    temps = 25;
                }
                if (numFrame < temps)
                {
                    // The animation switches halfway through. With temps 15, 15 / 2 is 7 in
                    // integer division, so the switch happens at frame 8.
                    if (numFrame == (temps / 2) + 1)
                    {
                        this.animation[(int)this.currentPosition].currentAnim = 0;
                    }
                    numFrame++;
                }
                else
                {
                    // numFrame is zeroed so guard starts from its first frame, and the enemy
                    // re-engages by approaching.
                    this.numFrame = 0;
                    boolFinEsquiveBas = false;
                    this.currentPosition = Position.enGarde;
                    this.ennemiState = EnnemiState.confronter;
                    this.marcheArriere = false;
                }
            }
            else
            {
                if (numFrame < 15)
                {
                    // The fixed 15-frame stand-up switches its animation at frame 8, matching the
                    // halfway rule of the branch above.
                    if (numFrame == 8)
                    {
                        this.animation[(int)this.currentPosition].currentAnim = 0;
                    }

                    numFrame++;
                }
                else
                {
                    this.numFrame = 0;
                    boolFinEsquiveBas = false;
                    this.currentPosition = Position.enGarde;

                    // Names not listed keep whatever ennemiState they had when they went down.
                    if (nom == "Djib" || nom == "Djab" || nom == "Djob" || nom == "Mustafa" || nom == "Hakim" || nom == "Bodyguard0" || nom == "Bodyguard1" || nom == "Bodyguard2")
                    {
                        int alea = random.Next(3);

                        switch (alea)
                        {
                            case 0:
                                ennemiState = EnnemiState.confronter;
                                marcheArriere = false;
                                break;
                            case 1:
                                ennemiState = EnnemiState.contourner;
                                marcheArriere = false;
                                initContourner();
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Taunt. Over 60 frames the animation alternates between 0 and 1 every 10 frames. The
        /// fighter then returns to guard in confronter, which is what ends the forced taunt of the
        /// vient state.
        /// </summary>
        public void gestionProvocation()
        {
            if (numFrame < 60)
            {
                if (numFrame < 10)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 20)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 30)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 40)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 50)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 60)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 70)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 80)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 90)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 100)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 110)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 120)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 130)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 140)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 150)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 160)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 170)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 180)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                this.numFrame++;

            }
            else
            {
                // Setting confronter here is what stops the GIA routines from forcing provocation
                // again on the next frame.
                this.numFrame = 0;
                boolFinEsquiveBas = false;
                this.currentPosition = Position.enGarde;
                ennemiState = EnnemiState.confronter;
                marcheArriere = false;

            }
        }
        /// <summary>
        /// Heavy punch lasting 25 frames. Wind-up frames 0 to 3 creep 1 px toward plus X, frames 8
        /// to 17 are the hit window, frames 18 to 23 recover, and frame 24 returns to animation 0.
        /// Facing left, the fighter also moves 20 px left at frame 4, 62 px left at frame 8 and 36
        /// px right at the end, a net shift of 4 - 20 - 62 + 36 = -42 px. Facing right it nets +4.
        /// </summary>
        public void gestionSuperDirect()
        {
            if (numFrame < 25)
            {
                if (numFrame < 4)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                    position.X += 1;
                }
                else if (numFrame < 8)
                {
                    if (numFrame == 4)
                    {
                        if (lastDirectionH == DirectionHorizontale.gauche)
                        {
                            position.X -= 20;
                        }
                    }
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 18)
                {
                    if (numFrame == 8)
                    {
                        if (lastDirectionH == DirectionHorizontale.gauche)
                        {
                            position.X -= 62;
                        }
                    }
                    listTouches = new List<Perso>();
                    // coupDonne lets one swing score at most once, even though touchant may stay
                    // true across the window. The hit lands only when the two world Y positions
                    // differ by less than 20. It deals 10 damage, plays the hit sound and knocks
                    // the target down with the same sautY of -80 that Update uses for this class's
                    // own knock-down.
                    if (touchant && !coupDonne)
                    {
                        coupDonne = true;
                        if (Math.Abs(joueur.position.Y - position.Y) < 20)
                        {
                            joueur.energyBar.setDamages(10);
                            this.joueur.mysm.playTouche();

                            joueur.sautY = -80;
                            joueur.numFrame = 0;
                            joueur.currentPosition = Position.auSol;
                            this.MISAJOURPOSITION(this.joueur);
                            joueur.hitting = false;
                            // Clearing the target's combo queue cancels any string it had queued
                            // when it was knocked down.
                            joueur.combos.initCombinaison();
                        }
                    }
                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 24)
                {
                    // touchant is cleared once the window closes, so later contact does not count
                    // for this swing.
                    touchant = false;
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 25)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                this.numFrame++;
            }
            else
            {
                if (lastDirectionH == DirectionHorizontale.gauche)
                {
                    position.X += 36;
                }
                // coupDonne is cleared only here, so the next superDirect can score again.
                this.numFrame = 0;
                this.currentPosition = Position.enGarde;
                hitting = false;
                touchant = false;
                coupDonne = false;

            }
        }

        /// <summary>
        /// Parry lasting 21 calls. numFrame is incremented before the checks, so animation 1 shows
        /// from frame 6 and animation 0 from frame 10. The fighter then returns to guard with
        /// boolFinParade cleared.
        /// </summary>
        public void gestionParadeIA()
        {
            if (this.numFrame < 21)
            {
                this.numFrame++;
                if (this.numFrame == 6)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 1;

                }
                if (this.numFrame == 10)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 0;

                }
            }
            else
            {
                this.numFrame = 0;
                boolFinParade = false;
                this.currentPosition = Position.enGarde;

            }
        }

        /// <summary>
        /// Low dodge. Here numFrame is incremented after the checks, so the animation changes
        /// happen on the calls where it enters as 6 and 17, which are the 7th and 18th calls.
        /// </summary>
        public void gestionEsquiveBasIA()
        {
            if (this.numFrame < 21)
            {
                if (this.numFrame == 6)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 1;
                }
                if (numFrame == 17)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 0;

                }
                this.numFrame++;
            }
            else
            {
                this.numFrame = 0;
                boolFinEsquiveBas = false;
                this.currentPosition = Position.enGarde;
            }
        }

        /// <summary>
        /// Back dodge: animation 1 from frame 6 and 0 from frame 16. Animation 0 is set again on
        /// exit, so the next use of this slot starts from its first frame.
        /// </summary>
        public void gestionEsquiveArriereIA()
        {
            if (this.numFrame < 21)
            {
                this.numFrame++;
                if (this.numFrame == 6)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 1;

                }
                if (this.numFrame == 16)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }
            }
            else
            {
                this.animation[(int)this.currentPosition].currentAnim = 0;
                this.numFrame = 0;
                boolFinEsquiveArriere = false;
                this.currentPosition = Position.enGarde;

            }
        }

        public override void gestionCollision()
        {

        }

        /********** GIA **/

        public void GIA_VD()
        {
            // GIA_VD faces the target only while in guard, walking or taunting, so a move or a hit
            // keeps the facing it started with.
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))

            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;

                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }
            // Energy tiers set the reaction wait and the walking speed on every frame: above 30
            // gives 0 and 4, above 20 gives 15 and 3, above 10 gives 20 and 2, and above 0 gives
            // 25 and 1. Example: energy 18 waits 20 frames between attack choices and walks 2 px
            // per frame. At 0 or below neither value changes.
            if (energyBar.energie > 30)
            {
                tpsReaction = 0;
                vitesse = 4;
            }
            else if (energyBar.energie > 20)
            {
                tpsReaction = 15;
                vitesse = 3;

            }
            else if (energyBar.energie > 10)
            {
                tpsReaction = 20;
                vitesse = 2;

            }
            else if (energyBar.energie > 0)
            {
                tpsReaction = 25;
                vitesse = 1;

            }
            // The attack trigger matches gestionIA's, but walking is ended through
            // parametresFinMarcheHorizontale and parametresFinMarcheVerticale rather than through
            // boolFinMarche.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX)
            {
                if (this.currentPosition != Position.touche && this.currentPosition != Position.auSol && this.currentPosition != Position.attrape)
                {
                    if (this.joueur.currentPosition != Position.auSol)
                    {
                        this.ennemiState = EnnemiState.attaque;
                        this.timerAdistance = 0;
                        this.timerContourner = 0;
                        this.finContourner = false;
                        parametresFinMarcheHorizontale();
                        parametresFinMarcheVerticale();
                    }

                }
            }

            // Only vient, confronter and attaque have handlers here; in any other state this
            // routine moves nothing.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueVD();

                    break;

                default:
                    break;
            }

            // The hurt positions zero the attack wait, as in gestionIA.
            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach shared by every GIA routine. It walks along X while the gap exceeds 5 px and
        /// the target is not down, and stops otherwise. Lane correction happens only within a gap
        /// of 100 and uses distanceY - 5 as its threshold. Example with the defaults: target feet
        /// 30 px above gives a difference of -30, below -15, so this fighter moves up; feet 10 px
        /// apart stop vertical walking.
        /// </summary>
        public void gestionConfronterIA()
        {
            // With no direction left, both end-walk setups run before the directions are chosen
            // again below.
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                parametresFinMarcheHorizontale();
                parametresFinMarcheVerticale();
            }
            // The literal 5 stops the approach inside the default trigger gap of 6, so the GIA
            // routine's attack trigger can fire.
            if (getDistance(joueur) > 5 && joueur.currentPosition != Position.auSol)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (getDistance(joueur) < 100)
            {
                // A downed target fails both conditions, so vertical walking also stops rather
                // than lining up on it.
                if (joueur.getPositionPied() - getPositionPied() < -(distanceY - 5) && joueur.currentPosition != Position.auSol)
                {
                    currentDirectionV = DirectionVerticale.haut;
                    parametresMarcheVerticale();
                }
                else if (joueur.getPositionPied() - getPositionPied() > distanceY - 5 && joueur.currentPosition != Position.auSol)
                {
                    this.currentDirectionV = DirectionVerticale.bas;
                    this.parametresMarcheVerticale();
                }
                else
                {
                    this.parametresFinMarcheVerticaleIA();
                }
            }
        }

        /// <summary>
        /// Attack handler for GIA_VD, reaching 10 px beyond distanceX (16 with the defaults). In
        /// guard with no move running and nothing queued, it waits tpsReaction and draws one of 12:
        /// draws 0 to 7 queue a three-key pattern, and draws 8 to 11 (one chance in three) switch
        /// to superDirect. In guard with keys queued, it starts the next move. Out of range, it
        /// returns to confronter and clears the queue.
        /// </summary>
        public void gestionAttaqueVD()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= (distanceX + 10))
            {
                // Both guard tests keep a queued move from starting mid-animation. Move handlers
                // call combos.endMove and return to guard when they finish, which lets the next
                // move start on a later frame.
                if (!(this.combos.currentEnCours()) && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        int alea = random.Next(12);

                        // The eight patterns cover every punch and kick sequence of length three;
                        // which Attaque each sequence yields is decided inside Combinaison.
                        switch (alea)
                        {
                            case 0:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 1:
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 2:
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 3:
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            case 4:
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            case 5:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 6:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            case 7:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            case 8:
                            case 9:
                            case 10:
                            case 11:
                                // superDirect bypasses the key queue, and its handler runs in this
                                // same frame's gestionDeplacementIA.
                                currentPosition = Position.superDirect;
                                break;
                            default:
                                break;
                        }
                        // cptA restarts after every choice. With tpsReaction 15, the next draw
                        // comes only after 15 more waiting calls once the queue is empty.
                        cptA = 0;
                    }
                    else
                    {
                        cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    // nextMove hands back the move to start, and each case calls the matching
                    // setup; an Attaque outside these six starts nothing.
                    Combinaison.Attaque att = this.combos.nextMove();

                    switch (att)
                    {
                        case Combinaison.Attaque.jab:
                            parametresJab();
                            break;
                        case Combinaison.Attaque.direct:
                            parametresDirect();
                            break;
                        case Combinaison.Attaque.uppercut:
                            parametresUppercut();
                            break;
                        case Combinaison.Attaque.lowkick:
                            parametresLowKick();
                            break;
                        case Combinaison.Attaque.middlekick:
                            parametresMiddleKick();
                            break;
                        case Combinaison.Attaque.highkick:
                            parametresHighKick();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // Clearing the queue on leaving range means an interrupted combo is not resumed
                // later.
                this.ennemiState = EnnemiState.confronter;
                this.marcheArriere = false;
                combos.initCombinaison();
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_FP. Its frame layout is the same as
        /// GIA_VD's, with a reaction wait of 5 at the top energy tier and gestionAttaqueFP as its
        /// attack handler.
        /// </summary>
        public void GIA_FP()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }
            // Example: energy 35 waits 5 frames and walks at 4, and energy 5 waits 25 frames and
            // walks at 1.
            if (energyBar.energie > 30)
            {
                tpsReaction = 5;
                vitesse = 4;
            }
            else if (energyBar.energie > 20)
            {
                tpsReaction = 15;
                vitesse = 3;

            }
            else if (energyBar.energie > 10)
            {
                tpsReaction = 20;
                vitesse = 2;

            }
            else if (energyBar.energie > 0)
            {
                tpsReaction = 25;
                vitesse = 1;

            }
            // Besides the usual checks, a target whose position is toucheProjection does not cause
            // a switch to attaque.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX)
            {
                if (this.currentPosition != Position.touche && this.currentPosition != Position.auSol && this.currentPosition != Position.attrape)
                {
                    if (this.joueur.currentPosition != Position.auSol && this.joueur.currentPosition != Position.toucheProjection)
                    {
                        this.ennemiState = EnnemiState.attaque;
                        this.timerAdistance = 0;
                        this.timerContourner = 0;
                        this.finContourner = false;
                        parametresFinMarcheHorizontale();
                        parametresFinMarcheVerticale();
                    }
                }
            }

            // As in GIA_VD, only vient, confronter and attaque are handled.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueFP();
                    break;

                default:
                    break;
            }

            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant. It stops horizontal walking at distanceX instead of 5 px, corrects the
        /// lane at any gap with the full distanceY threshold, and does not check whether the target
        /// is down. Example: target feet 25 px above with distanceY 20 sends it up even from far
        /// away.
        /// </summary>
        public void gestionConfronterFP()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                // Only the horizontal end-walk setup runs when both directions are none.
                this.parametresFinMarcheHorizontale();
            }
            if (getDistance(joueur) > distanceX)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Attack handler for GIA_FP with a fixed 40 px reach instead of distanceX. While it holds
        /// a grab, meaning the attrapeur position with the attrapeur flag, the grab branch replaces
        /// combo picking. Otherwise it waits tpsReaction and draws one of 13: draws 0 to 7 queue
        /// the same eight patterns as GIA_VD, and draws 8 to 12 (five in thirteen) step 10 px and
        /// start a grab.
        /// </summary>
        public void gestionAttaqueFP()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= 40)
            {

                // The grab check comes first, so a held grab within reach is never interrupted by
                // a combo draw.
                if (this.currentPosition == Position.attrapeur && attrapeur)
                {
                    int alea2 = random.Next(1);

                    switch (alea2)
                    {
                        case 0:
                            parametresProjection();
                            break;
                        case 1:
                            parametresGenou();
                            break;

                        default:
                            break;
                    }

                }
                else
                {
                    if (!combos.currentEnCours() && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                    {

                        if (cptA >= tpsReaction)
                        {
                            // Next(13) returns 0 to 12.
                            int alea = random.Next(13);

                            switch (alea)
                            {
                                case 0:
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    break;
                                case 1:
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    break;
                                case 2:
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    break;
                                case 3:
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    break;
                                case 4:
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    break;
                                case 5:
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    break;
                                case 6:
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    break;
                                case 7:
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    break;
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                case 12:
                                    // Steps 10 px in the facing direction, leftwards when facing
                                    // is not droite, before parametresAttrapeur starts the grab.
                                    if (this.lastDirectionH == DirectionHorizontale.droite)
                                    {
                                        this.position.X += 10;
                                    }
                                    else
                                    {
                                        this.position.X -= 10;
                                    }
                                    this.parametresAttrapeur();
                                    break;
                                default:
                                    break;
                            }
                            // The wait restarts after a grab attempt as after a combo.
                            cptA = 0;
                        }
                        else
                        {
                            cptA++;
                        }
                    }
                    else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                    {
                        // Queued keys become moves here, one each time the fighter is back in
                        // guard with no move running.
                        Combinaison.Attaque att = this.combos.nextMove();

                        switch (att)
                        {
                            case Combinaison.Attaque.jab:
                                parametresJab();
                                break;
                            case Combinaison.Attaque.direct:
                                parametresDirect();
                                break;
                            case Combinaison.Attaque.uppercut:
                                parametresUppercut();
                                break;
                            case Combinaison.Attaque.lowkick:
                                parametresLowKick();
                                break;
                            case Combinaison.Attaque.middlekick:
                                parametresMiddleKick();
                                break;
                            case Combinaison.Attaque.highkick:
                                parametresHighKick();
                                break;
                            default:
                                break;
                        }
                    }
                }

            }
            else
            {
                // Out of the 40 px reach: back to approaching, with the queue cleared.
                this.ennemiState = EnnemiState.confronter;
                this.marcheArriere = false;
                combos.initCombinaison();
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_Miles. There are no energy tiers,
        /// so tpsReaction keeps the value drawn in the constructor and vitesse is left as set
        /// elsewhere; unlike GIA_VD, it also runs the circling handler.
        /// </summary>
        public void GIA_Miles()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }

            // The trigger also ends any circling pass: timerContourner and finContourner are
            // zeroed so a later pass begins fresh.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX)
            {
                if (this.currentPosition != Position.touche && this.currentPosition != Position.auSol && this.currentPosition != Position.attrape)
                {
                    if (this.joueur.currentPosition != Position.auSol)
                    {
                        this.ennemiState = EnnemiState.attaque;
                        this.timerAdistance = 0;
                        this.timerContourner = 0;
                        this.finContourner = false;
                        parametresFinMarcheHorizontale();
                        parametresFinMarcheVerticale();
                    }
                }
            }

            // contourner is handled here because gestionAttaqueMiles can choose it.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueMiles();
                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                default:
                    break;
            }

            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant with the same thresholds as gestionConfronterFP. When no direction is
        /// left, it raises boolFinMarche instead, so gestionMarcheIA returns to guard on its next
        /// call.
        /// </summary>
        public void gestionConfronterMiles()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                this.boolFinMarche = true;
            }
            if (getDistance(joueur) > distanceX)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Attack handler for GIA_Miles. A held grab draws a projection or knee follow-up.
        /// Otherwise, after tpsReaction, it draws one of 12: draws 0 to 3 queue punch-punch-kick, 4
        /// one punch, 5 two punches, 6 switches to adistance, 7 starts a circling pass, and 8 to 11
        /// (one in three) step 10 px and grab.
        /// </summary>
        public void gestionAttaqueMiles()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {
                if (this.currentPosition == Position.attrapeur && attrapeur)
                {
                    // Next(2) returns 0 or 1, giving projection and knee equal odds.
                    int alea2 = random.Next(2);

                    switch (alea2)
                    {
                        case 0:
                            parametresProjection();
                            break;
                        case 1:
                            parametresGenou();
                            break;

                        default:
                            break;
                    }

                }
                else
                {
                    if (!combos.currentEnCours() && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                    {
                        if (cptA >= tpsReaction)
                        {
                            // Next(12): the punch-punch-kick pattern comes up four times in
                            // twelve.
                            int alea = random.Next(12);

                            switch (alea)
                            {
                                case 0:
                                case 1:
                                case 2:
                                case 3:
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.pied);
                                    break;
                                case 4:
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    break;
                                case 5:
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    this.combos.addTouche(Combinaison.Touche.poing);
                                    break;

                                case 6:
                                    this.ennemiState = EnnemiState.adistance;
                                    break;
                                case 7:
                                    this.ennemiState = EnnemiState.contourner;
                                    marcheArriere = false;
                                    // initContourner runs here because the state is changed inside
                                    // the attack handler, which does not go through
                                    // gestionAuChoix.
                                    initContourner();
                                    break;
                                case 8:
                                case 9:
                                case 10:
                                case 11:
                                    if (this.lastDirectionH == DirectionHorizontale.droite)
                                    {
                                        this.position.X += 10;
                                    }
                                    else
                                    {
                                        this.position.X -= 10;
                                    }
                                    this.parametresAttrapeur();
                                    break;
                                default:
                                    break;
                            }
                            // The wait restarts after every draw, including the two that change
                            // the state.
                            cptA = 0;
                        }
                        else
                        {
                            cptA++;
                        }
                    }
                    else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                    {
                        Combinaison.Attaque att = this.combos.nextMove();

                        switch (att)
                        {
                            case Combinaison.Attaque.jab:
                                parametresJab();
                                break;
                            case Combinaison.Attaque.direct:
                                parametresDirect();
                                break;
                            case Combinaison.Attaque.uppercut:
                                parametresUppercut();
                                break;
                            case Combinaison.Attaque.lowkick:
                                parametresLowKick();
                                break;
                            case Combinaison.Attaque.middlekick:
                                parametresMiddleKick();
                                break;
                            case Combinaison.Attaque.highkick:
                                parametresHighKick();
                                break;
                            default:
                                break;
                        }
                    }
                }

            }
            else
            {
                // Out of range, the queue is cleared and the enemy approaches again.
                this.ennemiState = EnnemiState.confronter;
                this.marcheArriere = false;
                combos.initCombinaison();
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_Djib. Its frame layout is the same
        /// as GIA_Miles's, with gestionAttaqueDjib as its attack handler.
        /// </summary>
        public void GIA_Djib()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }

            // The attack trigger stops both walks and resets the circling and distance timers.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX)
            {
                if (this.currentPosition != Position.touche && this.currentPosition != Position.auSol && this.currentPosition != Position.attrape)
                {
                    if (this.joueur.currentPosition != Position.auSol)
                    {
                        this.ennemiState = EnnemiState.attaque;
                        this.timerAdistance = 0;
                        this.timerContourner = 0;
                        this.finContourner = false;
                        parametresFinMarcheHorizontale();
                        parametresFinMarcheVerticale();
                    }
                }
            }

            // Handles vient, confronter, attaque and contourner.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueDjib();
                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                default:
                    break;
            }

            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant with gestionConfronterMiles's rules. It stops at distanceX and corrects
        /// lanes beyond plus or minus distanceY at any gap.
        /// </summary>
        public void gestionConfronterDjib()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                this.boolFinMarche = true;
            }
            if (getDistance(joueur) > distanceX)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Attack handler for GIA_Djib, with no grabs. After tpsReaction it draws one of 8: draws 0
        /// to 3 (half the time) queue punch-punch-kick, 4 one punch, 5 two punches, 6 switches to
        /// adistance and 7 starts a circling pass.
        /// </summary>
        public void gestionAttaqueDjib()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {
                if (!combos.currentEnCours() && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        // Next(8) returns 0 to 7.
                        int alea = random.Next(8);

                        switch (alea)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            case 4:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 5:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 6:
                                this.ennemiState = EnnemiState.adistance;
                                break;
                            case 7:
                                this.ennemiState = EnnemiState.contourner;
                                marcheArriere = false;
                                initContourner();
                                break;
                            default:
                                break;
                        }
                        // The wait restarts after every draw.
                        cptA = 0;
                    }
                    else
                    {
                        cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    // The next queued move starts only from guard with no move running.
                    Combinaison.Attaque att = this.combos.nextMove();
                    switch (att)
                    {
                        case Combinaison.Attaque.jab:
                            parametresJab();
                            break;
                        case Combinaison.Attaque.uppercut:
                            parametresUppercut();
                            break;
                        case Combinaison.Attaque.lowkick:
                            parametresLowKick();
                            break;
                        case Combinaison.Attaque.middlekick:
                            parametresMiddleKick();
                            break;
                        case Combinaison.Attaque.highkick:
                            parametresHighKick();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // Out of range: approach again with the queue cleared.
                this.ennemiState = EnnemiState.confronter;
                this.marcheArriere = false;
                combos.initCombinaison();
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_BG0. Its frame layout is the same
        /// as GIA_Djib's, with gestionAttaqueBG0 as its attack handler.
        /// </summary>
        public void GIA_BG0()
        {

            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }

            // The attack trigger has the same conditions as the other GIA routines of this layout.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX)
            {
                if (this.currentPosition != Position.touche && this.currentPosition != Position.auSol && this.currentPosition != Position.attrape)
                {
                    if (this.joueur.currentPosition != Position.auSol)
                    {
                        this.ennemiState = EnnemiState.attaque;
                        this.timerAdistance = 0;
                        this.timerContourner = 0;
                        this.finContourner = false;
                        parametresFinMarcheHorizontale();
                        parametresFinMarcheVerticale();
                    }
                }
            }

            // Handles vient, confronter, attaque and contourner.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueBG0();
                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                default:
                    break;
            }

            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant with the same rules as gestionConfronterDjib.
        /// </summary>
        public void gestionConfronterBG0()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                this.boolFinMarche = true;
            }
            if (getDistance(joueur) > distanceX)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Attack handler for GIA_BG0, with punches only. After tpsReaction it queues one, two or
        /// three punch keys with one chance in three each. For example, a draw of 2 queues three
        /// punches, which start one by one through nextMove as the fighter returns to guard.
        /// </summary>
        public void gestionAttaqueBG0()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {
                if (!combos.currentEnCours() && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        int alea = random.Next(3);

                        switch (alea)
                        {
                            case 0:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 1:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 2:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            default:
                                break;

                        }
                        cptA = 0;
                    }
                    else
                    {
                        cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    Combinaison.Attaque att = this.combos.nextMove();
                    switch (att)
                    {
                        case Combinaison.Attaque.jab:
                            parametresJab();
                            break;
                        case Combinaison.Attaque.direct:
                            parametresDirect();
                            break;
                        case Combinaison.Attaque.uppercut:
                            parametresUppercut();
                            break;
                        case Combinaison.Attaque.lowkick:
                            parametresLowKick();
                            break;
                        case Combinaison.Attaque.middlekick:
                            parametresMiddleKick();
                            break;
                        case Combinaison.Attaque.highkick:
                            parametresHighKick();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // On leaving range the queue is cleared, so an unfinished punch string is dropped.
                this.ennemiState = EnnemiState.confronter;
                this.combos.initCombinaison();
                this.marcheArriere = false;
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_BG1, with the same frame layout as
        /// GIA_BG0.
        /// </summary>
        public void GIA_BG1()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }

            // The attack trigger ends both walks and resets the circling and distance timers.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX)
            {
                if (this.currentPosition != Position.touche && this.currentPosition != Position.auSol && this.currentPosition != Position.attrape)
                {
                    if (this.joueur.currentPosition != Position.auSol)
                    {
                        this.ennemiState = EnnemiState.attaque;
                        this.timerAdistance = 0;
                        this.timerContourner = 0;
                        this.finContourner = false;
                        parametresFinMarcheHorizontale();
                        parametresFinMarcheVerticale();
                    }
                }
            }

            // Handles vient, confronter, attaque and contourner.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueBG1();
                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                default:
                    break;
            }

            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant with the same rules as gestionConfronterBG0.
        /// </summary>
        public void gestionConfronterBG1()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                this.boolFinMarche = true;
            }
            if (getDistance(joueur) > distanceX)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Attack handler for GIA_BG1, with the same one-to-three-punch draw as gestionAttaqueBG0.
        /// </summary>
        public void gestionAttaqueBG1()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {
                if (!combos.currentEnCours() && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        // Next(3) returns 0, 1 or 2, the number of extra punches after the first.
                        int alea = random.Next(3);

                        switch (alea)
                        {
                            case 0:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 1:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 2:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            default:
                                break;

                        }
                        // The wait restarts after every draw.
                        cptA = 0;
                    }
                    else
                    {
                        cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    Combinaison.Attaque att = this.combos.nextMove();
                    switch (att)
                    {
                        case Combinaison.Attaque.jab:
                            parametresJab();
                            break;
                        case Combinaison.Attaque.direct:
                            parametresDirect();
                            break;
                        case Combinaison.Attaque.uppercut:
                            parametresUppercut();
                            break;
                        case Combinaison.Attaque.lowkick:
                            parametresLowKick();
                            break;
                        case Combinaison.Attaque.middlekick:
                            parametresMiddleKick();
                            break;
                        case Combinaison.Attaque.highkick:
                            parametresHighKick();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // Out of range: the queue is cleared and the enemy approaches.
                this.ennemiState = EnnemiState.confronter;
                this.combos.initCombinaison();
                this.marcheArriere = false;
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_BG2, with the same frame layout as
        /// GIA_BG0.
        /// </summary>
        public void GIA_BG2()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }
            // The attack trigger ends both walks and resets the circling and distance timers.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX)
            {
                if (this.currentPosition != Position.touche && this.currentPosition != Position.auSol && this.currentPosition != Position.attrape)
                {
                    if (this.joueur.currentPosition != Position.auSol)
                    {
                        this.ennemiState = EnnemiState.attaque;
                        this.timerAdistance = 0;
                        this.timerContourner = 0;
                        this.finContourner = false;
                        parametresFinMarcheHorizontale();
                        parametresFinMarcheVerticale();
                    }
                }

            }

            // Handles vient, confronter, attaque and contourner.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueBG2();

                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                default:
                    break;
            }

            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant with the same rules as gestionConfronterBG0.
        /// </summary>
        public void gestionConfronterBG2()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                this.boolFinMarche = true;
            }
            if (getDistance(joueur) > distanceX)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Attack handler for GIA_BG2, with the same one-to-three-punch draw as gestionAttaqueBG0.
        /// </summary>
        public void gestionAttaqueBG2()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {
                if (!combos.currentEnCours() && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        int alea = random.Next(3);

                        switch (alea)
                        {
                            case 0:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 1:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 2:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            default:
                                break;

                        }
                        // The wait restarts after every draw.
                        cptA = 0;
                    }
                    else
                    {
                        cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    Combinaison.Attaque att = this.combos.nextMove();
                    switch (att)
                    {
                        case Combinaison.Attaque.jab:
                            parametresJab();
                            break;
                        case Combinaison.Attaque.direct:
                            parametresDirect();
                            break;
                        case Combinaison.Attaque.uppercut:
                            parametresUppercut();
                            break;
                        case Combinaison.Attaque.lowkick:
                            parametresLowKick();
                            break;
                        case Combinaison.Attaque.middlekick:
                            parametresMiddleKick();
                            break;
                        case Combinaison.Attaque.highkick:
                            parametresHighKick();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // Out of range: the queue is cleared and the enemy approaches.
                this.ennemiState = EnnemiState.confronter;
                this.combos.initCombinaison();
                this.marcheArriere = false;
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_Djob. Its facing rule matches the
        /// other GIA routines, but it merges the attack trigger into one condition and handles only
        /// contourner, confronter and attaque.
        /// </summary>
        public void GIA_Djob()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }
            // The single combined trigger refuses while this enemy is hit, down, getting up,
            // grabbed or in toucheProjection, or while the target is down. It ends both walks
            // before zeroing the timers.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX && currentPosition != Position.touche && currentPosition != Position.auSol && currentPosition != Position.seRelever && currentPosition != Position.attrape && currentPosition != Position.toucheProjection && joueur.currentPosition != Position.auSol)
            {
                this.ennemiState = EnnemiState.attaque;
                parametresFinMarcheHorizontale();
                parametresFinMarcheVerticale();
                this.timerAdistance = 0;
                this.timerContourner = 0;
                this.finContourner = false;
            }

            // A vient state makes this routine move nothing.
            switch (ennemiState)
            {
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueDjob();
                    break;
                default:
                    break;
            }

            // The hurt positions zero the attack wait.
            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant that also stops horizontal walking while the target is down or getting
        /// up, so a downed or rising target is not approached.
        /// </summary>
        public void gestionConfronterDjob()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                this.boolFinMarche = true;
            }
            if (getDistance(joueur) > distanceX && joueur.currentPosition != Position.auSol && joueur.currentPosition != Position.seRelever)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Punch-only attack handler for GIA_Djob. After tpsReaction it queues one, two or three
        /// punch keys with equal odds, and only jab and direct moves are started from the queue.
        /// </summary>
        public void gestionAttaqueDjob()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {
                if (!combos.currentEnCours() && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        int alea = random.Next(3);
                        switch (alea)
                        {
                            case 0:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 1:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 2:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            default:
                                break;

                        }

                        // The wait restarts after every draw.
                        cptA = 0;
                    }
                    else
                    {
                        this.cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    // Queued moves start only from guard with no move running.
                    Combinaison.Attaque att = this.combos.nextMove();
                    switch (att)
                    {
                        case Combinaison.Attaque.jab:
                            this.parametresJab();
                            break;
                        case Combinaison.Attaque.direct:
                            this.parametresDirect();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // Out of range: approach again with the queue cleared.
                this.ennemiState = EnnemiState.confronter;
                this.marcheArriere = false;
                combos.initCombinaison();
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_Hakim. Its attack trigger is
        /// combined as in GIA_Djob, and it handles adistance and contourner as well as vient,
        /// confronter and attaque.
        /// </summary>
        public void GIA_Hakim()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }
            // The attack trigger also refuses while this enemy is getting up.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX && currentPosition != Position.touche && currentPosition != Position.auSol && currentPosition != Position.seRelever && currentPosition != Position.attrape && joueur.currentPosition != Position.auSol)
            {
                this.ennemiState = EnnemiState.attaque;
                this.timerAdistance = 0;
                this.timerContourner = 0;
                this.finContourner = false;
                parametresFinMarcheHorizontale();
                parametresFinMarcheVerticale();
            }
            // adistance is handled here because this name belongs to the group that
            // gestionAuChoix, WakeUp and the circling timeout can send to adistance.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueHakim();
                    break;
                case EnnemiState.adistance:
                    this.gestionADistance();
                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                default:
                    break;
            }

            // cptA is also zeroed while getting up, so the attack wait restarts after the
            // stand-up.
            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.seRelever || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Attack handler for GIA_Hakim. After tpsReaction it queues one punch, two punches or
        /// punch-punch-kick with equal odds, and queued moves start only as a jab or a high kick.
        /// </summary>
        public void gestionAttaqueHakim()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {

                if (!(this.combos.currentEnCours()) && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        int alea = random.Next(3);

                        switch (alea)
                        {
                            case 0:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 1:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 2:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            default:
                                break;

                        }
                        // The wait restarts after every draw.
                        cptA = 0;
                    }
                    else
                    {
                        cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    // Queued moves start only from guard with no move running.
                    Combinaison.Attaque att = this.combos.nextMove();
                    switch (att)
                    {
                        case Combinaison.Attaque.jab:
                            this.parametresJab();
                            break;
                        case Combinaison.Attaque.highkick:
                            this.parametresHighKick();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // Out of range: approach again with the queue cleared.
                this.ennemiState = EnnemiState.confronter;
                this.marcheArriere = false;
                combos.initCombinaison();
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_Mustafa, with the same layout and
        /// state handling as GIA_Hakim.
        /// </summary>
        public void GIA_Mustafa()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }
            // The combined trigger also refuses while this enemy is getting up.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX && currentPosition != Position.touche && currentPosition != Position.auSol && currentPosition != Position.seRelever && currentPosition != Position.attrape && joueur.currentPosition != Position.auSol)
            {
                this.ennemiState = EnnemiState.attaque;
                this.timerAdistance = 0;
                this.timerContourner = 0;
                this.finContourner = false;
                parametresFinMarcheHorizontale();
                parametresFinMarcheVerticale();
            }
            // Handles vient, confronter, attaque, adistance and contourner.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueMustafa();
                    break;
                case EnnemiState.adistance:
                    this.gestionADistance();
                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                default:
                    break;
            }

            // cptA is also zeroed while getting up.
            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.seRelever || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant with the same rules as gestionConfronterMiles.
        /// </summary>
        public void gestionConfronterMustafa()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                this.boolFinMarche = true;
            }
            if (getDistance(joueur) > distanceX)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Attack handler for GIA_Mustafa, with the same draw and move mapping as
        /// gestionAttaqueHakim.
        /// </summary>
        public void gestionAttaqueMustafa()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {

                if (!(this.combos.currentEnCours()) && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        int alea = random.Next(3);

                        switch (alea)
                        {
                            case 0:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 1:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                break;
                            case 2:
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.poing);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            default:
                                break;

                        }
                        // The wait restarts after every draw.
                        cptA = 0;
                    }
                    else
                    {
                        cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    Combinaison.Attaque att = this.combos.nextMove();
                    switch (att)
                    {
                        case Combinaison.Attaque.jab:
                            this.parametresJab();
                            break;
                        case Combinaison.Attaque.highkick:
                            this.parametresHighKick();
                            break;
                        default:
                            break;
                    }
                }

            }
            else
            {
                // Out of range: approach again with the queue cleared.
                this.ennemiState = EnnemiState.confronter;
                this.marcheArriere = false;
                combos.initCombinaison();
            }
        }

        /// <summary>
        /// Decision routine for the nom that Update maps to GIA_Djab, with GIA_Hakim's combined
        /// trigger and handlers for vient, confronter, attaque and contourner.
        /// </summary>
        public void GIA_Djab()
        {
            if ((this.currentPosition == Position.enGarde || this.currentPosition == Position.marche || this.currentPosition == Position.provocation) && !(this.currentPosition == Position.jab || this.currentPosition == Position.direct || this.currentPosition == Position.uppercut || this.currentPosition == Position.highKick || this.currentPosition == Position.middleKick || this.currentPosition == Position.lowKick || this.currentPosition == Position.poingVentre || this.currentPosition == Position.doubleGenou))
            {
                if (this.positionScreen.X > this.joueur.positionScreen.X)
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.gauche;
                }
                else
                {
                    this.lastDirectionH = this.currentDirectionH = DirectionHorizontale.droite;
                }

            }

            // The combined trigger also refuses while this enemy is getting up.
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) < distanceY && ennemiState != EnnemiState.attaque && getDistance(joueur) < distanceX && currentPosition != Position.touche && currentPosition != Position.auSol && currentPosition != Position.seRelever && currentPosition != Position.attrape && joueur.currentPosition != Position.auSol)
            {
                this.ennemiState = EnnemiState.attaque;
                this.timerAdistance = 0;
                this.timerContourner = 0;
                this.finContourner = false;
                parametresFinMarcheHorizontale();
                parametresFinMarcheVerticale();
            }
            // A state outside these four cases makes this routine move nothing.
            switch (ennemiState)
            {
                case EnnemiState.vient:
                    currentPosition = Position.provocation;
                    break;
                case EnnemiState.confronter:
                    gestionConfronterIA();
                    break;
                case EnnemiState.attaque:
                    gestionAttaqueDjab();
                    break;
                case EnnemiState.contourner:
                    this.gestionContourner();
                    break;
                default:
                    break;
            }

            // cptA is also zeroed while getting up.
            if (currentPosition == Position.touche || currentPosition == Position.auSol || currentPosition == Position.seRelever || currentPosition == Position.attrape || currentPosition == Position.toucheGenou || currentPosition == Position.touchePJ || currentPosition == Position.toucheProjection)
            {
                cptA = 0;
            }
        }

        /// <summary>
        /// Approach variant with the same rules as gestionConfronterMiles.
        /// </summary>
        public void gestionConfronterDjab()
        {
            if (currentDirectionH == DirectionHorizontale.aucune && currentDirectionV == DirectionVerticale.aucune)
            {
                this.boolFinMarche = true;
            }
            if (getDistance(joueur) > distanceX)
            {
                parametresMarcheHorizontale();
            }
            else
            {
                parametresFinMarcheHorizontaleIA();
            }
            if (joueur.getPositionPied() - getPositionPied() < -distanceY)
            {
                this.currentDirectionV = DirectionVerticale.haut;
                this.parametresMarcheVerticale();
            }
            else if (joueur.getPositionPied() - getPositionPied() > distanceY)
            {
                this.currentDirectionV = DirectionVerticale.bas;
                this.parametresMarcheVerticale();
            }
            else
            {
                this.parametresFinMarcheVerticaleIA();
            }
        }

        /// <summary>
        /// Kick-only attack handler for GIA_Djab. After tpsReaction it queues one, two or three
        /// kick keys with equal odds, and queued moves start as a low, middle or high kick.
        /// </summary>
        public void gestionAttaqueDjab()
        {
            if (Math.Abs(getPositionPied() - joueur.getPositionPied()) <= distanceY && getDistance(joueur) <= distanceX)
            {

                if (!(this.combos.currentEnCours()) && !(combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    if (cptA >= tpsReaction)
                    {
                        int alea = random.Next(3);

                        switch (alea)
                        {
                            case 0:
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            case 1:
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            case 2:
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                this.combos.addTouche(Combinaison.Touche.pied);
                                break;
                            default:
                                break;

                        }
                        // The wait restarts after every draw.
                        cptA = 0;
                    }
                    else
                    {
                        cptA++;
                    }
                }
                else if (!(this.combos.currentEnCours()) && (combos.hasNext()) && this.currentPosition == Position.enGarde)
                {
                    Combinaison.Attaque att = this.combos.nextMove();

                    switch (att)
                    {

                        case Combinaison.Attaque.lowkick:
                            this.parametresLowKick();
                            break;
                        case Combinaison.Attaque.middlekick:
                            this.parametresMiddleKick();
                            break;
                        case Combinaison.Attaque.highkick:
                            this.parametresHighKick();
                            break;

                    }
                }

            }
            else
            {
                // Out of range: the queue is cleared and the enemy approaches.
                this.ennemiState = EnnemiState.confronter;
                this.combos.initCombinaison();
                this.marcheArriere = false;
            }
        }

        /// <summary>
        /// Low kick lasting 20 frames, with everything resolved at frame 5. If contact was made and
        /// this swing has not scored, it marks the swing; unless the target is down, it deals
        /// damage, plays the hit sound, puts the target in touche, sets the impact side and resets
        /// the target's attack state. Frame 15 closes contact, and the end returns to guard and
        /// calls combos.endMove.
        /// </summary>
        public void gestionLowKickIA()
        {
            if (this.numFrame < 20)
            {
                if (this.numFrame == 5)
                {
                    // coupDonne is set even when the target is down, so a swing that touches a
                    // downed target is spent without damage.
                    if (touchant && !coupDonne)
                    {
                        coupDonne = true;
                        if (this.joueur.currentPosition != Position.auSol)
                        {

                            // Damage is 2 instead of 1 when the GIA_VD fighter hits a target of
                            // TypeJoueur.mike.
                            if (nom == "Van Dat" && joueur.typeJoueur == Joueur.TypeJoueur.mike)
                            {
                                joueur.energyBar.setDamages(2);

                            }
                            else
                            {
                                joueur.energyBar.setDamages(1);
                            }

                            this.joueur.mysm.playTouche();

                            this.joueur.currentPosition = Position.touche;
                            this.MISAJOURPOSITION(this.joueur);
                            // Impact side: when both fighters face the same way it is a back (dos)
                            // hit, and when they face each other it is a front (face) hit. The
                            // droite or gauche part is droite when this fighter faces left and
                            // gauche when it faces right. Example: the target facing droite and
                            // this fighter facing gauche gives basdroiteface. If the target faces
                            // neither way, coteImpact keeps its value.
                            if (joueur.lastDirectionH == DirectionHorizontale.gauche)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.basdroitedos;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.basgaucheface;
                                }

                            }
                            else if (joueur.lastDirectionH == DirectionHorizontale.droite)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.basdroiteface;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.basgauchedos;
                                }
                            }
                            // The target's hitting flag, grab state and combo queue are reset,
                            // which cancels whatever it was doing when hit.
                            this.joueur.hitting = false;
                            joueur.initAttrapeur();
                            joueur.combos.initCombinaison();
                        }
                    }
                    // listTouches is replaced on the contact frame whether or not the swing
                    // scored.
                    listTouches = new List<Perso>();
                    this.animation[(int)this.currentPosition].currentAnim = 1;
                }
                if (this.numFrame == 15)
                {
                    // Contact closes at frame 15, so touchant raised after that does not count.
                    this.touchant = false;
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }

                this.numFrame++;
            }
            else
            {
                this.numFrame = 0;
                this.currentPosition = Position.enGarde;
                hitting = false;
                // combos.endMove closes this move, so the attack handler's guard tests can start
                // the next queued move.
                combos.endMove();
                coupDonne = false;
            }
        }

        /// <summary>
        /// Middle kick with the same 20-frame timing and damage as the low kick. The impact side
        /// uses the middle row of CoteImpact, and MISAJOURPOSITION is called on the target after
        /// coteImpact is set.
        /// </summary>
        public void gestionMiddleKickIA()
        {
            if (this.numFrame < 20)
            {
                if (this.numFrame == 5)
                {
                    if (touchant && !coupDonne)
                    {
                        coupDonne = true;
                        if (this.joueur.currentPosition != Position.auSol)
                        {

                            // Damage is 2 for the GIA_VD fighter against TypeJoueur.mike and 1
                            // otherwise.
                            if (nom == "Van Dat" && joueur.typeJoueur == Joueur.TypeJoueur.mike)
                            {
                                joueur.energyBar.setDamages(2);

                            }
                            else
                            {
                                joueur.energyBar.setDamages(1);
                            }

                            this.joueur.mysm.playTouche();

                            this.joueur.currentPosition = Position.touche;
                            // Same facing table as the low kick, giving the middle row of impact
                            // sides.
                            if (joueur.lastDirectionH == DirectionHorizontale.gauche)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.milieudroitedos;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.milieugaucheface;
                                }

                            }
                            else if (joueur.lastDirectionH == DirectionHorizontale.droite)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.milieudroiteface;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.milieugauchedos;
                                }
                            }
                            this.MISAJOURPOSITION(this.joueur);
                            this.joueur.hitting = false;
                            joueur.initAttrapeur();
                            joueur.combos.initCombinaison();
                        }

                    }
                    listTouches = new List<Perso>();
                    this.animation[(int)this.currentPosition].currentAnim = 1;
                }
                // Contact closes at frame 15.
                if (this.numFrame == 15)
                {
                    this.touchant = false;
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }

                this.numFrame++;
            }
            else
            {
                this.numFrame = 0;
                this.currentPosition = Position.enGarde;
                hitting = false;
                // The move is closed so the next queued key can start from guard.
                combos.endMove();
                coupDonne = false;
            }
        }

        /// <summary>
        /// High kick lasting 20 frames, with the hit at frame 5 using the top row of impact sides.
        /// A target still alive afterwards is launched: sautY -80 into auSol, or into releverCarpe
        /// for a target whose nom equals the GIA_VD fighter's. The end also redraws this enemy's
        /// decision state through gestionAuChoix.
        /// </summary>
        public void gestionHighKickIA()
        {
            if (this.numFrame < 20)
            {
                if (this.numFrame == 5)
                {
                    if (touchant && !coupDonne)
                    {
                        coupDonne = true;
                        if (this.joueur.currentPosition != Position.auSol)
                        {

                            // Damage is 4 for the GIA_VD fighter against TypeJoueur.mike and 2
                            // otherwise, twice the low kick's.
                            if (nom == "Van Dat" && joueur.typeJoueur == Joueur.TypeJoueur.mike)
                            {
                                joueur.energyBar.setDamages(4);

                            }
                            else
                            {
                                joueur.energyBar.setDamages(2);
                            }

                            this.joueur.mysm.playTouche();

                            this.joueur.currentPosition = Position.touche;

                            if (joueur.lastDirectionH == DirectionHorizontale.gauche)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.hautdroitedos;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.hautgaucheface;
                                }

                            }
                            else if (joueur.lastDirectionH == DirectionHorizontale.droite)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.hautdroiteface;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.hautgauchedos;
                                }
                            }
                            this.MISAJOURPOSITION(this.joueur);
                            this.joueur.hitting = false;
                            joueur.combos.initCombinaison();
                            joueur.initAttrapeur();

                            // isAlive is checked after the damage, so a kick that empties the
                            // energy does not set up the launch.
                            if (joueur.isAlive())
                            {
                                joueur.numFrame = 0;
                                if (joueur.nom != "Van Dat")
                                {
                                    joueur.numFrame = 0;
                                    joueur.sautY = -80;
                                    joueur.currentPosition = Position.auSol;
                                    this.MISAJOURPOSITION(this.joueur);
                                }
                                else
                                {
                                    // releverCarpe needs no sautY preset, and numFrame was already
                                    // zeroed just above.
                                    joueur.currentPosition = Position.releverCarpe;
                                    this.MISAJOURPOSITION(this.joueur);
                                }
                            }
                        }
                    }
                    listTouches = new List<Perso>();
                    this.animation[(int)this.currentPosition].currentAnim = 1;
                }
                // Contact closes at frame 15, and the kick ends at frame 20.
                if (this.numFrame == 15)
                {
                    this.touchant = false;
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }
                this.numFrame++;
            }
            else
            {
                this.numFrame = 0;
                this.currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                coupDonne = false;
                // After the kick this enemy re-decides; for example, a first-group enemy then has
                // an even chance of circling.
                this.gestionAuChoix();
            }
        }

        /// <summary>
        /// Jab lasting 20 frames: animation 0 for frames 0 to 2, 1 at frame 3, 2 through the
        /// contact window of frames 4 to 9, 1 while recovering at frames 10 to 15, and 0 from frame
        /// 16. Any contact inside the window scores once, dealing 1 damage, or 2 for the GIA_VD
        /// fighter against TypeJoueur.mike.
        /// </summary>
        public void gestionJabIA()
        {
            if (this.numFrame < 20)
            {
                if (this.numFrame < 3)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }
                else if (this.numFrame < 4)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 1;

                }
                else if (this.numFrame < 10)
                {
                    // The window spans six frames, and coupDonne keeps the jab to a single hit
                    // even if touchant stays true across all of them.
                    if (touchant && !coupDonne)
                    {
                        coupDonne = true;
                        if (this.joueur.currentPosition != Position.auSol)
                        {
                            if (nom == "Van Dat" && joueur.typeJoueur == Joueur.TypeJoueur.mike)
                            {
                                joueur.energyBar.setDamages(2);

                            }
                            else
                            {
                                joueur.energyBar.setDamages(1);
                            }


                            this.joueur.mysm.playTouche();

                            this.joueur.currentPosition = Position.touche;
                            // Jab impacts use the top row of the same facing table as the kicks.
                            if (joueur.lastDirectionH == DirectionHorizontale.gauche)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.hautdroitedos;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.hautgaucheface;
                                }

                            }
                            else if (joueur.lastDirectionH == DirectionHorizontale.droite)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.hautdroiteface;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.hautgauchedos;
                                }
                            }
                            this.joueur.hitting = false;
                            joueur.combos.initCombinaison();
                            joueur.initAttrapeur();
                            this.MISAJOURPOSITION(this.joueur);

                        }
                    }
                    listTouches = new List<Perso>();
                    this.animation[(int)this.currentPosition].currentAnim = 2;

                }
                else if (this.numFrame < 16)
                {
                    // touchant is cleared on each recovery frame, so late contact is ignored.
                    this.touchant = false;
                    this.animation[(int)this.currentPosition].currentAnim = 1;
                }
                else if (this.numFrame < 17)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }

                this.numFrame++;
            }
            else
            {
                // The jab ends without a redraw, so a queued combo continues from guard.
                this.numFrame = 0;
                this.currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                coupDonne = false;
            }
        }


        /// <summary>
        /// Uppercut lasting 40 frames: wind-up at frames 0 to 14, raise at 15 to 19, contact window
        /// at 20 to 34 and recovery at 35 to 39. A scoring hit deals 3 damage, or 8 for the GIA_VD
        /// fighter against TypeJoueur.mike. A target still alive is always launched with sautY -80
        /// into auSol, whatever its nom. The end redraws the decision state.
        /// </summary>
        public void gestionUppercutIA()
        {

            if (this.numFrame < 40)
            {

                if (this.numFrame < 15)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }
                else if (this.numFrame < 20)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 1;

                }
                else if (this.numFrame < 35)
                {
                    // The window spans fifteen frames, and coupDonne keeps it to one hit.
                    if (touchant && !coupDonne)
                    {
                        coupDonne = true;
                        if (this.joueur.currentPosition != Position.auSol)
                        {
                            if (nom == "Van Dat" && joueur.typeJoueur == Joueur.TypeJoueur.mike)
                            {
                                joueur.energyBar.setDamages(8);

                            }
                            else
                            {
                                joueur.energyBar.setDamages(3);
                            }


                            this.joueur.mysm.playTouche();

                            this.joueur.currentPosition = Position.touche;
                            if (joueur.lastDirectionH == DirectionHorizontale.gauche)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.hautdroitedos;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.hautgaucheface;
                                }

                            }
                            else if (joueur.lastDirectionH == DirectionHorizontale.droite)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.hautdroiteface;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.hautgauchedos;
                                }
                            }
                            this.MISAJOURPOSITION(this.joueur);
                            this.joueur.hitting = false;
                            this.joueur.combos.initCombinaison();
                            this.joueur.initAttrapeur();
                            // The launch follows the damage, so only a surviving target is knocked
                            // down here.
                            if (joueur.isAlive())
                            {

                                joueur.numFrame = 0;
                                joueur.sautY = -80;
                                joueur.currentPosition = Position.auSol;
                                this.MISAJOURPOSITION(this.joueur);
                            }
                        }
                    }
                    listTouches = new List<Perso>();

                    this.animation[(int)this.currentPosition].currentAnim = 2;

                }
                else if (this.numFrame < 40)
                {
                    this.touchant = false;
                    this.animation[(int)this.currentPosition].currentAnim = 1;
                }
                this.numFrame++;
            }
            else
            {
                // coupDonne is cleared first so the next swing can score, and gestionAuChoix then
                // picks the next state.
                this.coupDonne = false;
                this.numFrame = 0;
                this.currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                this.gestionAuChoix();
            }
        }

        /// <summary>
        /// Direct lasting 25 frames, with its contact window at frames 4 to 17. Damage is 2, or 4
        /// for the GIA_VD fighter against TypeJoueur.mike. A surviving target is launched as with
        /// the high kick, into auSol or, for a target sharing the GIA_VD fighter's nom, into
        /// releverCarpe; sautY -80 is set in both cases.
        /// </summary>
        public void gestionDirectIA()
        {
            if (this.numFrame < 25)
            {
                if (this.numFrame < 3)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }
                else if (this.numFrame < 4)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 1;

                }
                else if (this.numFrame < 18)
                {
                    // The fourteen-frame window is the widest of the punches, and coupDonne still
                    // limits it to a single hit.
                    if (touchant && !coupDonne)
                    {
                        coupDonne = true;
                        if (this.joueur.currentPosition != Position.auSol)
                        {
                            if (nom == "Van Dat" && joueur.typeJoueur == Joueur.TypeJoueur.mike)
                            {
                                joueur.energyBar.setDamages(4);
                            }
                            else
                            {
                                joueur.energyBar.setDamages(2);
                            }
                            this.joueur.mysm.playTouche();

                            this.joueur.currentPosition = Position.touche;
                            if (joueur.lastDirectionH == DirectionHorizontale.gauche)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.hautdroitedos;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.hautgaucheface;
                                }

                            }
                            else if (joueur.lastDirectionH == DirectionHorizontale.droite)
                            {
                                if (lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    this.joueur.coteImpact = CoteImpact.hautdroiteface;
                                }
                                else
                                {
                                    this.joueur.coteImpact = CoteImpact.hautgauchedos;
                                }
                            }
                            this.MISAJOURPOSITION(this.joueur);
                            this.joueur.hitting = false;
                            this.joueur.combos.initCombinaison();
                            this.joueur.initAttrapeur();

                            if (joueur.isAlive())
                            {

                                joueur.sautY = -80;
                                joueur.numFrame = 0;
                                if (joueur.nom != "Van Dat")
                                {
                                    joueur.currentPosition = Position.auSol;
                                    this.MISAJOURPOSITION(this.joueur);
                                }
                                else
                                {
                                    joueur.currentPosition = Position.releverCarpe;
                                    this.MISAJOURPOSITION(this.joueur);
                                }
                            }
                        }
                    }
                    listTouches = new List<Perso>();

                    this.animation[(int)this.currentPosition].currentAnim = 2;

                }
                else if (this.numFrame < 24)
                {
                    // Recovery runs from frame 18 to 23 with contact closed, and frame 24 returns
                    // to animation 0.
                    this.touchant = false;
                    this.animation[(int)this.currentPosition].currentAnim = 1;

                }
                else if (this.numFrame < 25)
                {
                    this.animation[(int)this.currentPosition].currentAnim = 0;
                }
                this.numFrame++;
            }
            else
            {
                // Ending the direct clears coupDonne, returns to guard, closes the move in combos
                // and redraws the decision state, so any keys still queued start only if the new
                // state is attaque again.
                this.coupDonne = false;
                this.numFrame = 0;
                this.currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                this.gestionAuChoix();
            }
        }
    }
}
