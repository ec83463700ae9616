/*
 * Drives one player-controlled fighter tick by tick. Update first handles a knockout or sets
 * sprite mirroring, then starts the next queued combo move once the fighter is back in enGarde. It
 * then dispatches on currentPosition to a per-state handler and advances that state's animation.
 * Each attack handler is a countdown on numFrame: it picks animation poses, rumbles this player's
 * gamepad, and in one or more hit windows damages each Ennemi in the contact list that is not
 * already auSol, with coupDonne letting each window land once; at the end it resets its fields and
 * leaves the attack state. Reaction handlers run the same kind of timeline when this fighter is
 * hit, grabbed, thrown or floored, and they share numFrame, coupDonne, touchant, hitting and
 * listTouches with the base class and with the opponents the attacks modify.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
namespace persoLib
{
    public class Joueur : Perso
    {
        public KeyboardState previousK;
        public GamePadState previousG;
        /// <summary>
        /// Targets registered through addEnnemi, addJoueur and addGroup, typed as Perso so enemies
        /// and other players share one list; nothing in this class removes entries from it.
        /// </summary>
        private List<Perso> listeE;
        public TypeJoueur typeJoueur;
        private Position jo;
        private float diff;
        public enum TypeJoueur
        {
            mike,
            john,
            juan
        }

        /// <summary>
        /// The pad that every GamePad.SetVibration call in this class targets, so rumble reaches
        /// only this player's controller.
        /// </summary>
        public PlayerIndex index;
        /// <summary>
        /// Joins the previous and current horizontal directions with " - ". string.Concat writes
        /// each enum value as its name, so lastDirectionH droite and currentDirectionH gauche give
        /// "droite - gauche".
        /// </summary>
        public string getDiff()
        {
            return string.Concat(lastDirectionH, " - ", currentDirectionH);
        }
        /// <summary>
        /// Passes color and true to the Perso constructor, then stores the given bar as this
        /// fighter's energyBar and labels it with nom, so the bar shows the same name as the
        /// fighter.
        /// </summary>
        public Joueur(string nom, PlayerIndex pi, Color color, EnergyBar e) : base(color, true)
        {
            // The bar passed in is kept by reference, so every setDamages on this fighter later
            // changes that same bar object. lastTouche starts as an empty string rather than null.
            listeE = new List<Perso>(); index = pi; energyBar = e; this.nom = nom;
            e.setString(nom);
            lastTouche = "";
        }

        /// <summary>
        /// Appends one enemy without a duplicate check, so adding the same enemy twice stores it
        /// twice.
        /// </summary>
        public void addEnnemi(Ennemi e)
        {
            listeE.Add(e);
        }

        /// <summary>
        /// Another player goes into the same list as the enemies, so it is held as a Perso.
        /// </summary>
        public void addJoueur(Joueur j)
        {
            listeE.Add(j);
        }

        /// <summary>
        /// Copies the first g.nbEnnemi entries of g.ennemi, so nbEnnemi must not exceed the array
        /// length; with nbEnnemi 0 nothing is added, and adding the same group twice duplicates
        /// every member.
        /// </summary>
        public void addGroup(Group g)
        {
            for(int i = 0; i < g.nbEnnemi; i++)
            {
                listeE.Add(g.ennemi[i]);
            }
        }
        #region PIED ARRIERE
        /// <summary>
        /// Back-foot kick over 20 ticks (numFrame 0 to 19). Ticks 0–3 show the attack pose, tick 8
        /// runs the single hit check, tick 15 stops the rumble and returns to pose 0. When numFrame
        /// reaches 20 the move resets to enGarde and closes the combo step.
        /// </summary>
        public void gestionPiedArriere()
        {
            // Tick 6 is the combo checkpoint that most attacks share: if touchant is still false
            // then, the pending combination is restarted with initCombinaison.
            if(numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            // This kick has no separate wind-up: the attack pose and the right-motor rumble start
            // on tick 0.
            if (numFrame < 20)
            {
                if (numFrame < 4)
                {
                    // SetVibration takes the left-motor strength then the right-motor strength, so
                    // 0 and 1 run only the right motor.
                    GamePad.SetVibration(index, 0, 1);
                    // Attaque
                    animation[(int)currentPosition].currentAnim = 1;

                }
                else
                {
                    // Attaque reussite !!!
                    if (numFrame == 8)
                    {
                        // coupDonne makes the damage apply once per move, and the final reset
                        // re-arms it for the next attack.
                        if (!coupDonne)
                        {
                            bool b = false;
                            // The foreach casts each listTouches entry to Ennemi. Entries already
                            // in auSol are skipped, so a fighter lying on the ground takes no
                            // further damage from this hit.
                            foreach (Ennemi e in listTouches)
                            {
                                if (e.currentPosition != Position.auSol)
                                {
                                    // Full rumble on both motors marks a landed hit, and it stays
                                    // on until tick 15 switches it off.
                                    GamePad.SetVibration(index, 1, 1);
                                    // Touché au ventre
                                    e.energyBar.setDamages(1);
                                    // b records that at least one target was hit, so the impact
                                    // sound plays once for the whole list rather than once per
                                    // enemy.
                                    b = true;
                                    // Here the impact side depends only on the target's own
                                    // facing: gauche gives milieugaucheface and droite gives
                                    // milieudroiteface. Any other direction leaves coteImpact
                                    // unchanged.
                                    if (e.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.milieugaucheface;

                                    }
                                    else if (e.lastDirectionH == DirectionHorizontale.droite)
                                    {
                                        e.coteImpact = CoteImpact.milieudroiteface;

                                    }
                                    // The target switches to touche before MISAJOURPOSITION runs
                                    // on it, so that call works with the new state.
                                    e.currentPosition = Position.touche;
                                    MISAJOURPOSITION(e);
                                }
                            }
                            if (b)
                            {
                                mysm.playTouche();
                            }
                            // Set even when nothing was hit, so a tick 8 with an empty listTouches
                            // still uses up the single hit check of the move.
                            coupDonne = true;
                        }
                        animation[(int)currentPosition].currentAnim = 2;
                    }
                    // Tick 15 ends the rumble, clears touchant and returns to pose 0 for the last
                    // five ticks.
                    if (numFrame == 15)
                    {
                        GamePad.SetVibration(index, 0f, 0f);
                        touchant = false;
                        animation[(int)currentPosition].currentAnim = 0;
                    }
                }
                numFrame++;
            }
            else
            {
                // Reached on the tick numFrame reaches 20. A new listTouches drops this move's
                // contacts, numFrame and coupDonne are reset for the next attack, and
                // combos.endMove closes this step of the combination.
                listTouches = new List<Perso>();
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                coupDonne = false;
            }
        }
        #endregion

        #region FRONT KICK
        /// <summary>
        /// Front kick over 20 ticks: pose 0 on ticks 0–2, pose 1 with right-motor rumble on 3–5,
        /// pose 2 on 6–11, pose 3 on 12–16 and pose 1 on 17–19. The single hit check is on tick 12.
        /// Unlike the back-foot kick, the impact side depends on the facing of both fighters.
        /// </summary>
        public void gestionFrontKick()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 20)
            {
                if (numFrame < 3)
                {
                    // préparation pour l'attaque
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 6)
                {
                    GamePad.SetVibration(index, 0, 1);
                    // Attaque
                    animation[(int)currentPosition].currentAnim = 1;

                }
                else if (numFrame < 12)
                {
                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 17)
                {
                    animation[(int)currentPosition].currentAnim = 3;
                }
                else if (numFrame < 20)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                // The hit check runs after the pose chain, so on tick 12 it replaces the pose 3
                // chosen above with pose 2.
                if (numFrame == 12)
                {
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                e.energyBar.setDamages(1);
                                GamePad.SetVibration(index, 1, 1);
                                b = true;
                                // Side mapping traced: target gauche with attacker gauche gives
                                // milieudroitedos, target gauche with attacker not gauche gives
                                // milieugaucheface, target droite with attacker gauche gives
                                // milieudroiteface, target droite with attacker not gauche gives
                                // milieugauchedos.
                                if (e.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.milieudroitedos;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.milieugaucheface;
                                    }

                                }
                                else if (e.lastDirectionH == DirectionHorizontale.droite)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.milieudroiteface;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.milieugauchedos;
                                    }

                                }
                                e.currentPosition = Position.touche;
                                MISAJOURPOSITION(e);
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 2;
                }
                // Tick 15 sets pose 0, but tick 16 goes back to pose 3 through the chain above.
                // The rumble is not stopped here.
                if (numFrame == 15)
                {
                    touchant = false;
                    animation[(int)currentPosition].currentAnim = 0;
                }
                numFrame++;
            }
            else
            {
                // The front kick stops the rumble only at the final reset, so full rumble from a
                // landed hit lasts from tick 12 to the end.
                GamePad.SetVibration(index, 0f, 0f);
                listTouches = new List<Perso>();
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                coupDonne = false;
            }
        }

        #endregion

        /// <summary>
        /// Per-tick entry point. It handles death or mirroring, may start a queued combo move, runs
        /// the handler for currentPosition and then gestionPosition, and finally advances the
        /// animation of the resulting state with the screen position, mirroring, invisibility and
        /// the sautY offset.
        /// </summary>
        public override void Update(Level l)
        {
            // When the energy bar reports death and the fighter is not on the ground yet, the
            // knockout is entered. The currentPosition check keeps this block from running again
            // on later ticks.
            if (!(energyBar.isAlive()))
            {
                if (currentPosition != Position.auSol)
                {
                    numFrame = 0;
                    // sautY −80 and numFrame 0 give gestionAuSol a fresh start; its arc begins
                    // from that raised offset.
                    sautY = -80;
                    touche = false;
                    currentPosition = Position.auSol;
                    // The four branches reduce to one rule: pose 0 when lastDirectionH matches
                    // toucheCote (droite/droite or gauche/gauche), pose 1 when they differ. For
                    // example, facing droite and hit on the gauche side gives pose 1.
                    if ((lastDirectionH == DirectionHorizontale.droite && toucheCote == coteAttack.droite)
                        || (lastDirectionH == DirectionHorizontale.gauche && toucheCote == coteAttack.gauche))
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
                // Mirroring is refreshed only while alive, so a dead fighter keeps the facing it
                // had. droite draws the sprite flipped, gauche draws it unflipped, and any other
                // value keeps the previous seDirection.
                switch (lastDirectionH)
                {
                    case DirectionHorizontale.droite:
                        seDirection = SpriteEffects.FlipHorizontally;
                        break;
                    case DirectionHorizontale.gauche:
                        seDirection = SpriteEffects.None;
                        break;
                    default:
                        break;
                }
            }

            // A queued move starts only when the current combo step is finished, another step
            // exists and the fighter is in enGarde; otherwise the request waits in combos until a
            // later tick.
            if (!combos.currentEnCours() && combos.hasNext())
            {
                if (currentPosition == Position.enGarde)
                {
                    // nextMove selects which parametres setup prepares the attack. nada restarts
                    // the combination instead of starting a move, and unlisted values do nothing.
                    switch (combos.nextMove())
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
                        case Combinaison.Attaque.piedarriere:
                            parametresPiedArriere();
                            break;
                        case Combinaison.Attaque.frontkick:
                            parametresFrontKick();
                            break;
                        case Combinaison.Attaque.uppercut2:
                            parametresUppercut2();
                            break;
                        case Combinaison.Attaque.direct2:
                            parametresDirect2();
                            break;
                        case Combinaison.Attaque.retourne:
                            parametresRetourne();
                            break;
                        case Combinaison.Attaque.chasse:
                            parametresChasse();
                            break;
                        case Combinaison.Attaque.mitraillette:
                            parametresMitraillette();
                            break;
                        // nada clears the combination, so any queued moves behind it are dropped.
                        case Combinaison.Attaque.nada:
                            combos.initCombinaison();
                            break;
                        default:
                            break;
                    }
                }
            }
            // The combo setup above runs first, so whatever state a parametres method sets is
            // handled by its gestion method in this same tick, before gestionPosition.
            gestionDeplacement(l);
            gestionPosition(l);

            // The animation array is indexed by the state as it stands after the handlers, so a
            // state change made this tick is drawn immediately.
            animation[(int)currentPosition].Update(positionScreen, seDirection, invisible, sautY);
        }

        #region KICK

        /// <summary>
        /// Low kick over 20 ticks: right-motor rumble on tick 0, a single hit check on tick 5 that
        /// switches to pose 1, then from tick 15 the rumble stops and the pose returns to 0.
        /// Impacts use the bas sides, mapped from both fighters' facing in the same way as the
        /// front kick.
        /// </summary>
        public void gestionLowKick()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 20)
            {
                if (numFrame == 0)
                {
                    GamePad.SetVibration(index, 0f, 0.5f);
                }
                // The hit on tick 5 comes one tick before the tick-6 combo checkpoint, so a landed
                // kick has already called setDamages when the combination is tested.
                if (numFrame == 5)
                {
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                GamePad.SetVibration(index, 1f, 1f);
                                e.energyBar.setDamages(1);
                                b = true;
                                // Traced: target gauche with attacker gauche gives basdroitedos,
                                // target gauche otherwise basgaucheface, target droite with
                                // attacker gauche gives basdroiteface, target droite otherwise
                                // basgauchedos.
                                if (e.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.basdroitedos;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.basgaucheface;
                                    }

                                }
                                else if (e.lastDirectionH == DirectionHorizontale.droite)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.basdroiteface;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.basgauchedos;
                                    }
                                }
                                e.currentPosition = Position.touche;
                                MISAJOURPOSITION(e);
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 1;
                }
                if (numFrame == 15)
                {
                    GamePad.SetVibration(index, 0f, 0f);
                    touchant = false;
                    animation[(int)currentPosition].currentAnim = 0;
                }
                numFrame++;
            }
            else
            {
                listTouches = new List<Perso>();
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                coupDonne = false;
            }
        }
        #endregion

        #region
        /// <summary>
        /// Middle kick with the low kick's 20-tick timing (rumble on 0, hit on 5, recovery from
        /// 15), aiming at the milieu sides with the same four-way facing map as the front kick.
        /// </summary>
        public void gestionMiddleKick()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 20)
            {
                if (numFrame == 0)
                {
                    GamePad.SetVibration(index, 0f, 0.5f);
                }
                if (numFrame == 5)
                {
                    // b is declared outside the coupDonne guard here, and it is still only read
                    // inside it, so the sound plays once per landed kick.
                    bool b = false;
                    if (!coupDonne)
                    {
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                GamePad.SetVibration(index, 1f, 1f);
                                e.energyBar.setDamages(1);
                                b = true;
                                if (e.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.milieudroitedos;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.milieugaucheface;
                                    }

                                }
                                else if (e.lastDirectionH == DirectionHorizontale.droite)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.milieudroiteface;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.milieugauchedos;
                                    }

                                }
                                e.currentPosition = Position.touche;
                                MISAJOURPOSITION(e);
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 1;
                }
                if (numFrame == 15)
                {
                    GamePad.SetVibration(index, 0f, 0f);
                    touchant = false;
                    animation[(int)currentPosition].currentAnim = 0;
                }
                numFrame++;
            }
            else
            {
                listTouches = new List<Perso>();
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                coupDonne = false;
            }
        }
        #endregion
        #region highKick
        /// <summary>
        /// High kick over 20 ticks with one hit check on tick 5. It deals 2 damage and also floors
        /// living targets. It has no tick-6 combo checkpoint, so this move never restarts the
        /// combination before combos.endMove at the end.
        /// </summary>
        public void gestionHighKick()
        {
            if (numFrame < 20)
            {
                if (numFrame == 0)
                {
                    GamePad.SetVibration(index, 0f, 0.5f);
                }
                if (numFrame == 5)
                {
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                e.energyBar.setDamages(2);
                                GamePad.SetVibration(index, 1f, 1f);
                                b = true;
                                // The target is set to touche before the impact side is chosen and
                                // MISAJOURPOSITION runs. If it survives the 2 damage, it moves
                                // straight on to a ground state below.
                                e.currentPosition = Position.touche;
                                if (e.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.hautdroitedos;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.hautgaucheface;
                                    }

                                }
                                else if (e.lastDirectionH == DirectionHorizontale.droite)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.hautdroiteface;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.hautgauchedos;
                                    }

                                }
                                MISAJOURPOSITION(e);
                                // For a living target, sautY −80 and numFrame 0 restart its fall.
                                // Targets whose nom equals the one name tested here go to
                                // releverCarpe instead of auSol. A target killed by the kick is
                                // left in touche by this code.
                                if (e.isAlive())
                                {
                                    e.sautY = -80;
                                    e.numFrame = 0;
                                    // The name comparison is an exact string match, so any other
                                    // nom, including an empty one, takes the auSol branch.
                                    if (e.nom != "Van Dat")
                                    {
                                        e.currentPosition = Position.auSol;
                                        MISAJOURPOSITION(e);
                                    }
                                    else
                                    {
                                        e.currentPosition = Position.releverCarpe;
                                        MISAJOURPOSITION(e);
                                    }
                                }
                            }


                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 1;
                }
                if (numFrame == 15)
                {
                    GamePad.SetVibration(index, 0f, 0f);
                    touchant = false;
                    animation[(int)currentPosition].currentAnim = 0;
                }
                numFrame++;
            }
            else
            {
                listTouches = new List<Perso>();
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                combos.endMove();
                coupDonne = false;
            }
        }
        #endregion
        #region DEPLACEMENT
        /// <summary>
        /// Routes the tick to the handler for currentPosition. Only one handler runs per tick, and
        /// any state without a case, such as releverCarpe, does nothing here.
        /// </summary>
        public void gestionDeplacement(Level l)
        {
            switch (currentPosition)
            {
                case Position.enGarde:
                    gestionEnGarde();
                    break;
                case Position.coupPied:
                    gestionCoupPied();
                    break;
                case Position.coupPoing:
                    gestionCoupPoing();
                    break;
                case Position.esquiveArriere:
                    gestionEsquiveArriere();
                    break;
                case Position.esquiveBas:
                    gestionEsquiveBas();
                    break;
                case Position.marche:
                    // gestionMarche is the only handler that receives the level, which it needs
                    // for walking.
                    gestionMarche(l);
                    break;
                case Position.parade:
                    gestionParade();
                    break;
                case Position.touche:
                    gestionTouche();
                    break;
                case Position.auSol:
                    gestionAuSol();
                    break;

                case Position.attrape:
                    gestionAttrape();
                    break;
                case Position.attrapeur:
                    gestionAttrapeur();
                    break;
                case Position.genou:
                    gestionGenou();
                    break;
                case Position.toucheGenou:
                    gestionToucheGenou();
                    break;
                case Position.planchetteJaponaise:
                    gestionPJ();
                    break;
                case Position.touchePJ:
                    gestionTouchePJ();
                    break;
                case Position.projection:
                    gestionProjection();
                    break;
                case Position.toucheProjection:
                    gestionToucheProjection();
                    break;
                case Position.ciseauTete:
                    gestionCiseauTete();
                    break;
                case Position.jab:
                    gestionJab();
                    break;
                case Position.direct:
                    gestionDirect();
                    break;
                case Position.uppercut:
                    gestionUppercut();
                    break;
                case Position.lowKick:
                    gestionLowKick();
                    break;
                case Position.middleKick:
                    gestionMiddleKick();
                    break;
                case Position.highKick:
                    gestionHighKick();
                    break;
                case Position.poingVentre:
                    gestionPoingVentre();
                    break;
                case Position.seRelever:
                    gestionSeRelever();
                    break;
                case Position.piedArriere:
                    gestionPiedArriere();
                    break;
                case Position.frontKick:
                    gestionFrontKick();
                    break;
                case Position.uppercut2:
                    gestionUppercut2();
                    break;
                case Position.direct2:
                    gestionDirect2();
                    break;
                case Position.retourne:
                    gestionRetourne();
                    break;
                case Position.chasse:
                    gestionChasse();
                    break;
                case Position.mitraillette:
                    gestionMitraillette();
                    break;
                // Unlisted states leave numFrame untouched, so their timeline only advances in
                // code that handles them elsewhere.
                default:
                    break;
            }
        }

        #endregion

        #region GESTION PUNCH

        /// <summary>
        /// Jab over 20 ticks: wind-up pose 0 with right-motor rumble on ticks 0–2, pose 1 on tick
        /// 3, hit window 4–9 in pose 2, pose 1 with rumble off on 10–15, pose 0 on tick 16, then no
        /// change until the reset at 20.
        /// </summary>
        public void gestionJab()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 20)
            {
                if (numFrame < 3)
                {
                    // préparation pour l'attaque
                    animation[(int)currentPosition].currentAnim = 0;
                    GamePad.SetVibration(index, 0f, 0.5f);
                }

                else if (numFrame < 4)
                {
                    // Attaque
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 10)
                {
                    // The window spans six ticks (4 to 9), but coupDonne lets the damage apply
                    // only on tick 4. The later ticks just hold pose 2.
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                e.energyBar.setDamages(1);
                                GamePad.SetVibration(index, 1f, 1f);
                                b = true;
                                if (e.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.hautdroitedos;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.hautgaucheface;
                                    }

                                }
                                else if (e.lastDirectionH == DirectionHorizontale.droite)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.hautdroiteface;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.hautgauchedos;
                                    }

                                }
                                e.currentPosition = Position.touche;
                                MISAJOURPOSITION(e);
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 16)
                {
                    // The rumble stops at tick 10 whether or not the jab landed.
                    GamePad.SetVibration(index, 0f, 0f);
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 17)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                numFrame++;
            }
            else
            {
                listTouches = new List<Perso>();
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;

                // Unlike most attacks, the jab calls combos.endMove only when touchant is still
                // set at the end, and then clears touchant itself.
                if (touchant)
                {
                    combos.endMove();
                }
                touchant = false;
                coupDonne = false;
            }
        }






        /// <summary>
        /// Knee strike while holding an opponent. numFrame is incremented before the tests, so the
        /// counter read here runs 1–5 for the wind-up, 6–11 for the strike (attrapeur is cleared),
        /// 12–19 for recovery, and at 20 the fighter goes back to enGarde with numFrame set to 10
        /// rather than 0. The victim side of this exchange is gestionToucheGenou.
        /// </summary>
        public override void gestionGenou()
        {
            numFrame++;
            if (numFrame < 6)
            {
                GamePad.SetVibration(index, 0, 0.5f);
                animation[(int)currentPosition].currentAnim = 0;
            }
            else if (numFrame < 12)
            {
                GamePad.SetVibration(index, 1, 1);
                animation[(int)currentPosition].currentAnim = 1;
                attrapeur = false;
            }
            else if (numFrame < 20)
            {
                touchant = false;
                animation[(int)currentPosition].currentAnim = 0;
            }
            else
            {
                GamePad.SetVibration(index, 0, 0);

                numFrame = 10;
                currentPosition = Position.enGarde;
                hitting = false;
                touchant = false;
            }
        }
        #endregion

        #region GESTION KICK

        /// <summary>
        /// Uppercut over 40 ticks: wind-up 0–14, strike pose 15–19, hit window 20–34 for 3 damage,
        /// recovery 35–39. A living target is floored; a target the hit kills only gets touche.
        /// </summary>
        public void gestionUppercut()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 40)
            {
                if (numFrame < 15)
                {
                    // préparation pour l'attaque
                    animation[(int)currentPosition].currentAnim = 0;
                    GamePad.SetVibration(index, 0f, 0.5f);
                }

                else if (numFrame < 20)
                {
                    // Attaque
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 35)
                {
                    bool b = false;
                    if (!coupDonne)
                    {
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                e.energyBar.setDamages(3);
                                GamePad.SetVibration(index, 1f, 1f);
                                b = true;
                                e.currentPosition = Position.touche;
                                MISAJOURPOSITION(e);
                                // coteImpact is set only on living targets here, after
                                // MISAJOURPOSITION has already run for the touche state.
                                if (e.isAlive())
                                {
                                    e.numFrame = 0;
                                    e.sautY = -80;
                                    if (e.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroitedos;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgaucheface;
                                        }

                                    }
                                    else if (e.lastDirectionH == DirectionHorizontale.droite)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroiteface;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgauchedos;
                                        }
                                    }
                                    // The second MISAJOURPOSITION applies auSol together with the
                                    // sautY −80 and numFrame 0 just set, which starts the target's
                                    // fall in its gestionAuSol.
                                    e.currentPosition = Position.auSol;
                                    MISAJOURPOSITION(e);
                                }
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 40)
                {
                    GamePad.SetVibration(index, 0f, 0f);
                    animation[(int)currentPosition].currentAnim = 1;
                }
                numFrame++;
            }
            else
            {
                listTouches = new List<Perso>();
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                if (touchant)
                {
                    combos.endMove();
                }
                touchant = false;
                coupDonne = false;
            }
        }



        /// <summary>
        /// Body punch on a held opponent. coupAtt counts punches and is raised when numFrame enters
        /// as 1, before the increment. After the increment, 1–9 is the wind-up with light rumble,
        /// 10–19 the strike with full rumble, and at 20 the fighter either keeps the hold or lets
        /// go.
        /// </summary>
        public void gestionPoingVentre()
        {
            // numFrame reads 1 on exactly one tick per punch, so coupAtt goes up by one each time
            // this state runs.
            if (numFrame == 1)
            {
                coupAtt++;
            }
            numFrame++;
            if (numFrame < 10)
            {
                GamePad.SetVibration(index, 0, 0.5f);
                animation[(int)currentPosition].currentAnim = 0;
            }
            else if (numFrame < 20)
            {
                GamePad.SetVibration(index, 1, 1);
                animation[(int)currentPosition].currentAnim = 1;
            }
            else
            {
                numFrame = 10;
                // Worked case: after the second punch coupAtt is 2, so the hold ends with enGarde
                // and initAttrapeur; after the first it returns to attrapeur for another move. If
                // the held fighter is dead, the hold ends regardless of the count.
                if (persoAttrape.isAlive())
                {
                    if (coupAtt == 2)
                    {
                        currentPosition = Position.enGarde;
                        initAttrapeur();
                    }
                    else
                    {
                        currentPosition = Position.attrapeur;
                    }
                }
                else
                {
                    currentPosition = Position.enGarde;
                    initAttrapeur();
                }
                hitting = false;
                touchant = false;
                GamePad.SetVibration(index, 0, 0);
            }
        }
        #endregion

        /// <summary>
        /// Straight punch with the jab's 20-tick layout and 1 damage in the 4–9 window. Unlike the
        /// jab, it clears touchant during recovery and always calls combos.endMove at the end.
        /// </summary>
        public void gestionDirect()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 20)
            {
                if (numFrame < 3)
                {
                    // préparation pour l'attaque
                    animation[(int)currentPosition].currentAnim = 0;
                    GamePad.SetVibration(index, 0f, 0.5f);
                }

                else if (numFrame < 4)
                {
                    // Attaque
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 10)
                {
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                e.energyBar.setDamages(1);
                                GamePad.SetVibration(index, 1f, 1f);
                                b = true;
                                if (e.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.hautdroitedos;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.hautgaucheface;
                                    }

                                }
                                else if (e.lastDirectionH == DirectionHorizontale.droite)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.hautdroiteface;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.hautgauchedos;
                                    }

                                }
                                e.currentPosition = Position.touche;
                                MISAJOURPOSITION(e);

                            }

                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 16)
                {
                    GamePad.SetVibration(index, 0f, 0f);
                    // touchant is cleared on each recovery tick, 10 to 15, so the end of the move
                    // no longer depends on it.
                    touchant = false;
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 17)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                numFrame++;
            }
            else
            {
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                coupDonne = false;
                listTouches = new List<Perso>();
                combos.endMove();
            }
        }

        #region MITRAILLETTE
        /// <summary>
        /// Four-hit flurry over 48 ticks alternating two arm sequences. Hit windows open on 4–7,
        /// 16–19, 28–31 and 40–43, each dealing 1 damage once, so a target standing through all
        /// four takes 4. Between windows (9–11, 21–23, 33–35) coupDonne is re-armed and listTouches
        /// replaced, so each hit needs contacts gathered after that reset.
        /// </summary>
        public void gestionMitraillette()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 48)
            {
                if (numFrame < 3)
                {
                    // préparation pour l'attaque
                    animation[(int)currentPosition].currentAnim = 0;
                    GamePad.SetVibration(index, 0f, 0.5f);
                }

                else if (numFrame < 4)
                {
                    // Attaque
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else
                {
                    // attaque gauche
                    if (numFrame < 8)
                    {
                        // First hit, left-arm sequence. Pose 2 holds for the rest of the window.
                        if (!coupDonne)
                        {
                            bool b = false;
                            foreach (Ennemi e in listTouches)
                            {
                                if (e.currentPosition != Position.auSol)
                                {
                                    e.energyBar.setDamages(1);
                                    GamePad.SetVibration(index, 1f, 1f);
                                    b = true;
                                    if (e.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroitedos;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgaucheface;
                                        }

                                    }
                                    else if (e.lastDirectionH == DirectionHorizontale.droite)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroiteface;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgauchedos;
                                        }

                                    }
                                    e.currentPosition = Position.touche;
                                    MISAJOURPOSITION(e);
                                }
                            }
                            if (b)
                            {
                                mysm.playTouche();
                            }
                            coupDonne = true;
                        }
                        animation[(int)currentPosition].currentAnim = 2;
                    }
                    else if (numFrame < 9)
                    {
                        GamePad.SetVibration(index, 0f, 0f);
                        touchant = false;
                        animation[(int)currentPosition].currentAnim = 1;
                    }
                    else if (numFrame < 12)
                    {
                        // Re-arming spans three ticks, 9 to 11. Contacts gathered before this
                        // point are dropped with the old list, so the next hit counts only
                        // contacts made after it.
                        animation[(int)currentPosition].currentAnim = 0;
                        coupDonne = false;
                        listTouches = new List<Perso>();
                    }
                    // attaque droite
                    else if (numFrame < 15)
                    {
                        // The right-arm wind-up uses poses 3 to 5 with right-motor rumble on ticks
                        // 12–14.
                        GamePad.SetVibration(index, 0f, 1f);
                        animation[(int)currentPosition].currentAnim = 3;
                    }
                    else if (numFrame < 16)
                    {
                        animation[(int)currentPosition].currentAnim = 4;
                    }
                    else if (numFrame < 20)
                    {
                        // Second hit, in pose 5, over ticks 16–19.
                        if (!coupDonne)
                        {
                            bool b = false;
                            foreach (Ennemi e in listTouches)
                            {
                                if (e.currentPosition != Position.auSol)
                                {
                                    e.energyBar.setDamages(1);
                                    GamePad.SetVibration(index, 1f, 1f);
                                    b = true;
                                    if (e.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroitedos;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgaucheface;
                                        }

                                    }
                                    else if (e.lastDirectionH == DirectionHorizontale.droite)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroiteface;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgauchedos;
                                        }

                                    }
                                    e.currentPosition = Position.touche;
                                    MISAJOURPOSITION(e);
                                }
                            }
                            if (b)
                            {
                                mysm.playTouche();
                            }
                            coupDonne = true;
                        }
                        animation[(int)currentPosition].currentAnim = 5;
                    }
                    else if (numFrame < 21)
                    {
                        GamePad.SetVibration(index, 0f, 0f);
                        touchant = false;
                        animation[(int)currentPosition].currentAnim = 4;
                    }
                    else if (numFrame < 24)
                    {
                        // Re-arm on 21–23 before the third hit, which reuses the left-arm poses 0
                        // to 2 from tick 24.
                        animation[(int)currentPosition].currentAnim = 3;
                        coupDonne = false;
                        listTouches = new List<Perso>();
                    }
                    else if (numFrame < 27)
                    {
                        GamePad.SetVibration(index, 0f, 1f);
                        animation[(int)currentPosition].currentAnim = 0;
                    }
                    else if (numFrame < 28)
                    {
                        animation[(int)currentPosition].currentAnim = 1;
                    }
                    else if (numFrame < 32)
                    {
                        // Third hit, on ticks 28–31, with the same haut side mapping as the first
                        // two.
                        if (!coupDonne)
                        {
                            bool b = false;
                            foreach (Ennemi e in listTouches)
                            {
                                if (e.currentPosition != Position.auSol)
                                {
                                    GamePad.SetVibration(index, 1f, 1f);
                                    e.energyBar.setDamages(1);
                                    b = true;
                                    if (e.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroitedos;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgaucheface;
                                        }

                                    }
                                    else if (e.lastDirectionH == DirectionHorizontale.droite)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroiteface;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgauchedos;
                                        }

                                    }
                                    e.currentPosition = Position.touche;
                                    MISAJOURPOSITION(e);
                                }
                            }
                            if (b)
                            {
                                mysm.playTouche();
                            }
                            coupDonne = true;
                        }
                        animation[(int)currentPosition].currentAnim = 2;
                    }
                    else if (numFrame < 33)
                    {
                        GamePad.SetVibration(index, 0f, 0f);
                        touchant = false;
                        animation[(int)currentPosition].currentAnim = 1;

                    }
                    else if (numFrame < 36)
                    {
                        // Third re-arm, on 33–35, before the final right-arm sequence.
                        animation[(int)currentPosition].currentAnim = 0;
                        coupDonne = false;
                        listTouches = new List<Perso>();
                    }
                    // attaque droite
                    else if (numFrame < 39)
                    {
                        GamePad.SetVibration(index, 0f, 1f);
                        animation[(int)currentPosition].currentAnim = 3;
                    }
                    else if (numFrame < 40)
                    {
                        animation[(int)currentPosition].currentAnim = 4;
                    }
                    else if (numFrame < 44)
                    {
                        // Fourth and last hit, on ticks 40–43. No re-arm follows, so coupDonne
                        // stays set until the reset.
                        if (!coupDonne)
                        {
                            bool b = false;
                            foreach (Ennemi e in listTouches)
                            {
                                if (e.currentPosition != Position.auSol)
                                {
                                    GamePad.SetVibration(index, 1f, 1f);
                                    e.energyBar.setDamages(1);
                                    b = true;
                                    if (e.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroitedos;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgaucheface;
                                        }

                                    }
                                    else if (e.lastDirectionH == DirectionHorizontale.droite)
                                    {
                                        if (this.lastDirectionH == DirectionHorizontale.gauche)
                                        {
                                            e.coteImpact = CoteImpact.hautdroiteface;
                                        }
                                        else
                                        {
                                            e.coteImpact = CoteImpact.hautgauchedos;
                                        }

                                    }
                                    e.currentPosition = Position.touche;
                                    MISAJOURPOSITION(e);
                                }
                            }
                            if (b)
                            {
                                mysm.playTouche();
                            }
                            coupDonne = true;
                        }
                        animation[(int)currentPosition].currentAnim = 5;
                    }
                    else if (numFrame < 45)
                    {
                        GamePad.SetVibration(index, 0f, 0f);
                        touchant = false;
                        animation[(int)currentPosition].currentAnim = 4;

                    }
                    else if (numFrame < 48)
                    {
                        // Ticks 45–47 hold pose 3 and change nothing else. The reset at 48 then
                        // clears touchant, coupDonne and the list.
                        animation[(int)currentPosition].currentAnim = 3;
                    }
                }
                numFrame++;
            }
            else
            {
                // The flurry always calls combos.endMove at the end, whatever touchant holds.
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                coupDonne = false;
                touchant = false;
                listTouches = new List<Perso>();
                combos.endMove();
            }
        }
        #endregion

        #region UPPERCUT 2
        /// <summary>
        /// Second uppercut with the jab's 20-tick layout and a 4–9 hit window for 2 damage. After
        /// MISAJOURPOSITION runs with a haut side, coteImpact is assigned again with a bas side, so
        /// the target is left holding the bas value.
        /// </summary>
        public void gestionUppercut2()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 20)
            {
                if (numFrame < 3)
                {
                    // préparation pour l'attaque
                    animation[(int)currentPosition].currentAnim = 0;
                    GamePad.SetVibration(index, 0f, 0.5f);
                }

                else if (numFrame < 4)
                {
                    // Attaque
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 10)
                {
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                GamePad.SetVibration(index, 1f, 1f);
                                e.energyBar.setDamages(2);
                                b = true;
                                if (e.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.hautdroitedos;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.hautgaucheface;
                                    }

                                }
                                else if (e.lastDirectionH == DirectionHorizontale.droite)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.hautdroiteface;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.hautgauchedos;
                                    }

                                }
                                e.currentPosition = Position.touche;
                                MISAJOURPOSITION(e);
                                // Second mapping: target gauche with attacker gauche gives
                                // basgauchedos, target gauche otherwise basdroiteface. For any
                                // other target facing, attacker gauche gives basdroiteface and
                                // anything else gives basgauchedos.
                                if (e.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    if (this.lastDirectionH == DirectionHorizontale.gauche)
                                    {
                                        e.coteImpact = CoteImpact.basgauchedos;
                                    }
                                    else
                                    {
                                        e.coteImpact = CoteImpact.basdroiteface;
                                    }

                                }
                                else if (this.lastDirectionH == DirectionHorizontale.gauche)
                                {
                                    e.coteImpact = CoteImpact.basdroiteface;
                                }
                                else
                                {
                                    e.coteImpact = CoteImpact.basgauchedos;
                                }
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 16)
                {
                    GamePad.SetVibration(index, 0f, 0f);
                    touchant = false;
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 17)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                numFrame++;
            }
            else
            {
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                coupDonne = false;
                listTouches = new List<Perso>();
                combos.endMove();
            }
        }
        #endregion

        #region DIRECT
        /// <summary>
        /// Charged straight punch over 50 ticks: wind-up on 0–1, a long hold in pose 1 from 2 to
        /// 29, the swing on 30–32 with the hitting sound on tick 30, a hit window on 33–46 for 4
        /// damage that floors living targets, then recovery on 47–49.
        /// </summary>
        public void gestionDirect2()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
            }
            if (numFrame < 50)
            {
                if (numFrame < 2)
                {
                    GamePad.SetVibration(index, 0, 0.5f);
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 30)
                {
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 33)
                {
                    // Tick 30 is the first tick of this range, so the sound plays once per punch.
                    if (numFrame == 30)
                    {
                        mysm.playHitting();
                    }
                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 47)
                {
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                e.energyBar.setDamages(4);
                                GamePad.SetVibration(index, 1f, 1f);
                                b = true;
                                // No coteImpact is set by this move. Living targets go straight to
                                // auSol with sautY −80 and numFrame 0.
                                if (e.isAlive())
                                {
                                    e.sautY = -80;
                                    e.numFrame = 0;
                                    e.currentPosition = Position.auSol;
                                    MISAJOURPOSITION(e);
                                }
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    animation[(int)currentPosition].currentAnim = 3;
                }
                else if (numFrame < 50)
                {
                    GamePad.SetVibration(index, 0f, 0f);
                    touchant = false;
                    animation[(int)currentPosition].currentAnim = 2;
                }
                numFrame++;
            }
            else
            {
                numFrame = 0;
                currentPosition = Position.enGarde;
                hitting = false;
                coupDonne = false;
                listTouches = new List<Perso>();
                combos.endMove();
            }
        }
        #endregion

        #region RETOURNE
        /// <summary>
        /// Spinning kick over 55 ticks that also moves the fighter: X steps are subtracted when
        /// lastDirectionH is droite and added otherwise. It has two hit windows, 18–27 on
        /// listTouches and 28–37 on listRetourne2, each for 3 damage that floors living targets,
        /// then drops and ends in seRelever rather than enGarde.
        /// </summary>
        public void gestionRetourne()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
                // Tick 6 also shifts X by +5 whatever the facing, besides the combo checkpoint.
                position.X += 5;
            }
            // coupDonne is re-armed on tick 28 before the range tests, so the second window can
            // land on the same tick it opens.
            if (numFrame == 28)
            {
                coupDonne = false;
            }
            // Summing the Y steps of this method alone: −8 on ticks 0–7, −10 on 13–17, −15 on
            // 28–37, +100 on 38–47 and −70 at the end gives a net −3. Horizontally, facing droite
            // gives +5 −10 −40 −5 −5 = −55.
            if (numFrame < 55)
            {
                if (numFrame < 8)
                {
                    GamePad.SetVibration(index, 0f, 0.5f);
                    position.Y--;
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 13)
                {
                    if (lastDirectionH == DirectionHorizontale.droite)
                    {
                        position.X -= 2;
                    }
                    else
                    {
                        position.X += 2;
                    }
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 18)
                {
                    // Ticks 13–17 carry the body 8 units per tick, 40 in total, while Y drops by 2
                    // per tick.
                    if (lastDirectionH == DirectionHorizontale.droite)
                    {
                        position.X -= 8;
                    }
                    else
                    {
                        position.X += 8;
                    }
                    position.Y -= 2;

                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 28)
                {
                    // First window: contacts in listTouches take 3 damage, and those still alive
                    // are sent to auSol. The body keeps drifting 0.5 per tick.
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                GamePad.SetVibration(index, 1f, 1f);
                                e.energyBar.setDamages(3);
                                b = true;
                                if (e.isAlive())
                                {
                                    e.sautY = -80;
                                    e.numFrame = 0;
                                    e.currentPosition = Position.auSol;
                                    MISAJOURPOSITION(e);
                                }
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    if (lastDirectionH == DirectionHorizontale.droite)
                    {
                        position.X -= .5f;
                    }
                    else
                    {
                        position.X += .5f;
                    }
                    animation[(int)currentPosition].currentAnim = 3;
                }
                else if (numFrame < 38)
                {
                    // Second window: the same 3 damage and knockdown, applied to listRetourne2,
                    // with Y dropping by 1.5 per tick.
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listRetourne2)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                GamePad.SetVibration(index, 1f, 1f);
                                e.energyBar.setDamages(3);
                                b = true;
                                if (e.isAlive())
                                {
                                    e.sautY = -80;
                                    e.numFrame = 0;
                                    e.currentPosition = Position.auSol;
                                    MISAJOURPOSITION(e);
                                }
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    if (lastDirectionH == DirectionHorizontale.droite)
                    {
                        position.X -= .5f;
                    }
                    else
                    {
                        position.X += .5f;
                    }
                    position.Y -= 1.5f;

                    animation[(int)currentPosition].currentAnim = 4;
                }
                else if (numFrame < 48)
                {
                    // Ticks 38–47 add 10 to Y per tick with right-motor rumble. Ticks 48–54 change
                    // nothing before the reset.
                    GamePad.SetVibration(index, 0f, 1f);
                    touchant = false;
                    position.Y += 10;
                    animation[(int)currentPosition].currentAnim = 5;
                }
                numFrame++;
            }
            else
            {
                numFrame = 0;
                // The −70 is applied to the stored Y before seRelever starts. Both contact lists
                // are replaced, so the next move starts with none.
                position.Y -= 70;
                currentPosition = Position.seRelever;
                hitting = false;
                coupDonne = false;
                listTouches = new List<Perso>();
                listRetourne2 = new List<Perso>();
                combos.endMove();
                GamePad.SetVibration(index, 0f, 0f);
            }
        }
        #endregion

        #region CHASSE
        /// <summary>
        /// Chasse kick over 29 ticks, built like the spinning kick but with one hit window on
        /// 13–18, and X steps subtracted when lastDirectionH is gauche, added otherwise. Traced on
        /// Y: −8 on 0–7, −12 on 13–18, +100 on 19–28 and −70 at the end, a net +10. On X, facing
        /// droite gives +5 +10 +48 = +63.
        /// </summary>
        public void gestionChasse()
        {
            if (numFrame == 6)
            {
                if (!touchant)
                {
                    combos.initCombinaison();
                }
                position.X += 5;
            }

            if (numFrame < 29)
            {
                if (numFrame < 8)
                {
                    GamePad.SetVibration(index, 0f, 0.5f);
                    position.Y--;
                    animation[(int)currentPosition].currentAnim = 0;
                }
                else if (numFrame < 13)
                {
                    if (lastDirectionH == DirectionHorizontale.gauche)
                    {
                        position.X -= 2;
                    }
                    else
                    {
                        position.X += 2;
                    }
                    animation[(int)currentPosition].currentAnim = 1;
                }
                else if (numFrame < 19)
                {
                    // The hit is checked on tick 13, the first tick of the window; the movement
                    // below continues through tick 18.
                    if (!coupDonne)
                    {
                        bool b = false;
                        foreach (Ennemi e in listTouches)
                        {
                            if (e.currentPosition != Position.auSol)
                            {
                                e.energyBar.setDamages(3);
                                GamePad.SetVibration(index, 1f, 1f);
                                b = true;
                                if (e.isAlive())
                                {
                                    e.numFrame = 0;
                                    e.sautY = -80;
                                    e.currentPosition = Position.auSol;
                                    MISAJOURPOSITION(e);
                                }
                            }
                        }
                        if (b)
                        {
                            mysm.playTouche();
                        }
                        coupDonne = true;
                    }
                    if (lastDirectionH == DirectionHorizontale.gauche)
                    {
                        position.X -= 8;
                    }
                    else
                    {
                        position.X += 8;
                    }
                    position.Y -= 2;

                    animation[(int)currentPosition].currentAnim = 2;
                }
                else if (numFrame < 29)
                {
                    // Ticks 19–28 only add 10 to Y per tick. No pose is set here, so pose 2 from
                    // the window stays.
                    touchant = false;
                    position.Y += 10;
                    GamePad.SetVibration(index, 0f, 1f);

                }
                numFrame++;
            }
            else
            {
                numFrame = 0;
                position.Y -= 70;
                currentPosition = Position.seRelever;
                hitting = false;
                coupDonne = false;
                listTouches = new List<Perso>();
                listRetourne2 = new List<Perso>();
                GamePad.SetVibration(index, 0f, 0f);
                combos.endMove();
            }
        }
        #endregion

        #region SE RELEVER
        /// <summary>
        /// Getting-up state: it holds for 15 ticks, sets pose 0 on tick 8 and returns to enGarde on
        /// tick 15. The spinning kick, the chasse, the throw and gestionAuSol (for the one name
        /// tested there) all lead into it.
        /// </summary>
        public void gestionSeRelever()
        {
            if (numFrame < 15)
            {
                if (numFrame == 8)
                {
                    animation[(int)currentPosition].currentAnim = 0;
                }
                numFrame++;
            }
            else
            {
                numFrame = 0;
                currentPosition = Position.enGarde;
            }
        }
        #endregion

        /// <summary>
        /// Victim side of a knee or body punch while held. The damage and the outcome depend on
        /// what the grabber (persoAttrapeur) is doing at that moment.
        /// </summary>
        public override void gestionToucheGenou()
        {
            // Incrementing first means the ranges below see 1–5, 6–11, 12–19, and 20 or more.
            numFrame++;
            if (numFrame < 6)
            {
                // quand le perso qui fait l'attaque porte son coup en arrière
                GamePad.SetVibration(index, 0, 0);
                animation[(int)currentPosition].currentAnim = 0;
            }
            else if (numFrame < 12)
            {
                // quand l'autre est touché
                GamePad.SetVibration(index, 1, 1);
                animation[(int)currentPosition].currentAnim = 1;
                touche = true;
                // numFrame equals 6 on exactly one tick of this range, so the sound and damage
                // apply once per blow.
                if (numFrame == 6)
                {
                    mysm.playTouche();
                    // The grabber in poingVentre deals 1; any other state, such as the knee from
                    // gestionGenou, deals 3.
                    if (persoAttrapeur.currentPosition == Position.poingVentre)
                    {
                        energyBar.setDamages(1);
                    }
                    else
                    {
                        energyBar.setDamages(3);
                    }
                }
            }

            else if (numFrame < 20)
            {
                // on revient à la normale
                GamePad.SetVibration(index, 0f, 0f);
                animation[(int)currentPosition].currentAnim = 0;
                touche = false;
                // The victim is floored if the grabber is still in genou or has landed two or more
                // body punches (coupAtt counted in gestionPoingVentre). Otherwise the victim
                // reaches tick 20 and goes back to attrape.
                if (persoAttrapeur.currentPosition == Position.genou || persoAttrapeur.coupAtt >= 2)
                {
                    sautY = -80;
                    currentPosition = Position.auSol;
                    MISAJOURPOSITION(this);
                    numFrame = 0;
                    attrape = false;
                    attrapeur = false;
                }
            }
            else
            {
                // on relache
                numFrame = 0;
                // Surviving a blow without being floored returns this fighter to the held state
                // with numFrame 0, ready for the next blow.
                currentPosition = Position.attrape;
            }
        }

        /// <summary>
        /// Being thrown. The ground level is taken from the grabber's feet on the first tick, the
        /// body jumps by fixed amounts on ticks 1, 8 and 16, falls 15 per tick until it reaches
        /// that level, takes 3 damage on tick 89, and then either is knocked out or gets up at tick
        /// 90.
        /// </summary>
        public override void gestionToucheProjection()
        {
            afficheImpact = false;
            // afficheImpact is cleared on every tick of the throw.
            if (numFrame == 0)
            {
                // positionSol is computed once, on the entry tick before numFrame is incremented,
                // as the grabber's getPositionPied() minus 20.
                positionSol = persoAttrapeur.getPositionPied() - 20;
                GamePad.SetVibration(index, 0f, 0f);
            }
            numFrame++;
            if (numFrame < 8)
            {
                if (numFrame == 1)
                {
                    // X steps are subtracted when lastDirectionH is gauche and added otherwise; Y
                    // decreases by 12 in both cases.
                    if (lastDirectionH == DirectionHorizontale.gauche)
                    {
                        position.X -= 39;
                        position.Y -= 12;
                    }
                    else
                    {
                        position.X += 39;
                        position.Y -= 12;
                    }
                    animation[(int)currentPosition].currentAnim = 0;
                }
            }
            else if (numFrame < 16)
            {
                // Tick 8 makes the big jump of 121 across and 175 on Y. After ticks 1 and 8 the
                // body has moved 160 across and Y has decreased by 187.
                if (numFrame == 8)
                {
                    if (lastDirectionH == DirectionHorizontale.gauche)
                    {
                        position.X -= 121;
                        position.Y -= 175;
                    }
                    else
                    {
                        position.X += 121;
                        position.Y -= 175;
                    }
                }
                    animation[(int)currentPosition].currentAnim = 1;
            }
            else if (numFrame < 90)
            {
                // From tick 16 the fall runs only while Y is below positionSol. The extra 40
                // across and +135 on Y happen on tick 16 only if the body has not reached the
                // ground by then.
                if (position.Y < positionSol)
                {
                    if (numFrame == 16)
                    {
                        if (lastDirectionH == DirectionHorizontale.gauche)
                        {
                            position.X -= 40;
                            position.Y += 135;
                        }
                        else
                        {
                            position.X += 40;
                            position.Y += 135;
                        }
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
                    // Once landed, Y is clamped to positionSol and the pad rumbles fully until
                    // tick 89.
                    position.Y = positionSol;
                    GamePad.SetVibration(index, 1f, 1f);
                    if (numFrame == 89)
                    {
                        energyBar.setDamages(3);
                        GamePad.SetVibration(index, 0f, 0f);
                        // A fatal landing goes straight into auSol with numFrame 70. gestionAuSol
                        // then sees numFrame of 60 or more on its first tick, skips the fall arc
                        // and, since the fighter is dead, calls gestionKO.
                        if (!isAlive())
                        {
                            currentPosition = Position.auSol;
                            touche = false;
                            if (lastDirectionH == DirectionHorizontale.droite)
                            {
                                position.X += 148;
                            }
                            else
                            {
                                position.X -= 148;
                            }
                            sautY = 0;
                            ko = true;
                            numFrame = 70;
                            position.Y -= 148;
                            attrape = false;
                            attrapeur = false;
                            // Il est assomé
                        }
                    }
                }
            }
            else
            {
                // At tick 90 a surviving fighter is released, placed 142 below positionSol on Y
                // and sent to seRelever.
                attrape = false;
                attrapeur = false;
                position.Y = positionSol - 142;
                currentPosition = Position.seRelever;
                numFrame = 0;
                GamePad.SetVibration(index, 0f, 0f);
            }
        }

        /// <summary>
        /// Walking cycle while boolFinMarche is false: pose 1 on tick 1, 2 on 11, 1 on 26 and 0 on
        /// 36. Movement is delegated to myColm on every tick, horizontal and vertical separately,
        /// so a diagonal input makes both calls.
        /// </summary>
        public override void gestionMarche(Level l)
        {
            // Gestion du nb de Frame
            if (!boolFinMarche)
            {
                if (numFrame < 51)
                {
                    if (numFrame == 1)
                        animation[(int)currentPosition].currentAnim = 1;

                    if (numFrame == 11)
                        animation[(int)currentPosition].currentAnim = 2;

                    if (numFrame == 26)
                        animation[(int)currentPosition].currentAnim = 1;

                    if (numFrame == 36)
                        animation[(int)currentPosition].currentAnim = 0;

                    // Wrapping to 0 and then incrementing makes the next tick read 1, which sets
                    // pose 1 again and repeats the cycle every 50 ticks.
                    if (numFrame == 50)
                        numFrame = 0;

                    numFrame++;
                }
                // Movement uses currentDirectionH, not lastDirectionH, so a tick with neither
                // droite nor gauche moves nothing horizontally.
                if (currentDirectionH == DirectionHorizontale.droite)
                {
                    myColm.aDroite();
                }
                else if (currentDirectionH == DirectionHorizontale.gauche)
                {
                    myColm.aGauche();
                }

                if (currentDirectionV == DirectionVerticale.bas)
                {
                    myColm.enBas();
                }
                else if (currentDirectionV == DirectionVerticale.haut)
                {
                    myColm.enHaut();
                }
            }
            else
            {
                // Ending the walk resets the walk animation through Position.marche directly,
                // clears the flag and returns to enGarde with numFrame 0.
                animation[(int)Position.marche].currentAnim = 0;
                numFrame = 0;
                boolFinMarche = false;
                currentPosition = Position.enGarde;
            }
        }

        /// <summary>
        /// Floored state: a 60-tick fall and slide, then either a wait before getting up or
        /// gestionKO if dead. Every tick sets the pose with the same facing-versus-side rule as
        /// Update.
        /// </summary>
        public override void gestionAuSol()
        {
            if ((toucheCote == coteAttack.droite && lastDirectionH == DirectionHorizontale.droite) || (toucheCote == coteAttack.gauche && lastDirectionH == DirectionHorizontale.gauche))
            {
                animation[(int)currentPosition].currentAnim = 0;
            }
            else
            {
                animation[(int)currentPosition].currentAnim = 1;
            }
            // The combination, hitting and the impact display are cleared on every tick spent on
            // the ground.
            combos.initCombinaison();
            hitting = false;
            afficheImpact = false;
            // On the entry tick only one motor rumbles: a hit on the gauche side uses the left
            // motor, any other side the right motor.
            if (numFrame == 0)
            {
                GamePad.SetVibration(index, 0f, 0f);
                if (toucheCote == coteAttack.gauche)
                {
                    GamePad.SetVibration(index, 1f, 0f);
                }
                else
                {
                    GamePad.SetVibration(index, 0f, 1f);
                }
            }
            // sautY arc over 60 ticks, starting from the −80 the attacker set: −4 per tick on 0–19
            // reaches −160, −1 on 20–29 gives −170, +1 on 30–39 returns to −160, tick 40 is
            // unchanged, +8 on 41–59 ends at −8, and then it is set to 0.
            if (numFrame < 60)
            {
                if (numFrame < 20)
                {
                    sautY -= 4;
                    touche = false;
                }
                else if (numFrame < 30)
                {
                    sautY--;
                }
                else if (numFrame < 40)
                {
                    sautY++;
                }
                if (numFrame > 40)
                {
                    sautY += 8;
                }
                numFrame++;
                // The body also slides 3 per tick away from the hit side (a gauche hit adds to X)
                // unless myColm reports a collision on that side, up to 180 over the 60 ticks.
                if (toucheCote == coteAttack.gauche)
                {
                    if (!(myColm.collisionAuSolRight(this)))
                    {
                        position.X += 3;
                    }
                }
                else
                {
                    if (!(myColm.collisionAuSolLeft(this)))
                    {
                        position.X -= 3;
                    }
                }
            }
            else
            {
                sautY = 0;
                GamePad.SetVibration(index, 0f, 0f);
                // numFrame stays at 60 from here on, so every later tick lands in this branch and
                // counts cptSol instead.
                if (isAlive())
                {
                    // Ticks spent lying down before getting up: 45 by default. For the one name
                    // tested here it depends on remaining energy; for example energie 25 gives 30
                    // and energie 35 gives 15. Values not above 0 keep 45.
                    int max = 45;
                    if (nom == "Van Dat")
                    {
                        if (energyBar.energie > 30)
                        {
                            max = 15;
                        }
                        else if (energyBar.energie > 20)
                        {
                            max = 30;
                        }
                        else if (energyBar.energie > 10)
                        {
                            max = 45;
                        }
                        else if (energyBar.energie > 0)
                        {
                            max = 60;
                        }

                    }
                    if (cptSol < max)
                    {
                        cptSol++;
                    }
                    else
                    {
                        // That name goes through seRelever; every other name returns directly to
                        // enGarde.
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
                    // A dead fighter calls gestionKO on every tick from 60 onward.
                    gestionKO();
                    // Il est assomé
                }
            }
        }

        /// <summary>
        /// Hit-stun state. Every tick cancels this fighter's own attack (new empty listTouches,
        /// coupDonne and hitting false) and shows the impact. It lasts 20 ticks with full rumble,
        /// then returns to enGarde.
        /// </summary>
        public override void gestionTouche()
        {
            listTouches = new List<Perso>();
            coupDonne = false;
            hitting = false;
            afficheImpact = true;
            // Tick 1 releases any hold through initAttrapeur. The rumble reset here is overridden
            // by the full rumble just below in the same tick.
            if (numFrame == 1)
            {
                initAttrapeur();
                GamePad.SetVibration(index, 0f, 0f);
            }
            if (numFrame < 20)
            {
                GamePad.SetVibration(index, 1f, 1f);
                // Same pose rule as the knockout in Update: pose 0 when lastDirectionH matches
                // toucheCote, pose 1 when they differ.
                if ((lastDirectionH == DirectionHorizontale.droite && toucheCote == coteAttack.droite) || (lastDirectionH == DirectionHorizontale.gauche && toucheCote == coteAttack.gauche))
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
                numFrame++;
            }
            else
            {
                numFrame = 0;
                currentPosition = Position.enGarde;
                touche = false;
                afficheImpact = false;
                GamePad.SetVibration(index, 0f, 0f);
            }
        }



        #region USER MOVEMENT

        /// <summary>
        /// Back dodge held while boolFinEsquiveArriere is false: the counter climbs to 8 and stops
        /// there, with pose 1 set on tick 4. If the flag is set before tick 8, pose 0 returns on
        /// tick 4 and the dodge finishes at 8; if the counter is already at 8, it finishes on the
        /// next tick.
        /// </summary>
        public void gestionEsquiveArriere()
        {
            if (!boolFinEsquiveArriere)
            {
                if (numFrame < 8)
                {
                    numFrame++;
                    if (numFrame == 4)
                        animation[(int)currentPosition].currentAnim = 1;
                }
            }
            else
            {
                if (numFrame < 8)
                {
                    numFrame++;
                    if (numFrame == 4)
                        animation[(int)currentPosition].currentAnim = 0;
                }
                else
                {
                    animation[(int)currentPosition].currentAnim = 0;
                    numFrame = 0;
                    boolFinEsquiveArriere = false;
                    currentPosition = Position.enGarde;
                }
            }
        }

        /// <summary>
        /// Crouch dodge with the same hold-and-release timing, except that the pose is tested
        /// before the increment (pose 1 when the counter reads 4) and finishing does not reset the
        /// pose.
        /// </summary>
        public void gestionEsquiveBas()
        {
            if (!boolFinEsquiveBas)
            {
                if (numFrame < 8)
                {
                    if (numFrame == 4)
                        animation[(int)currentPosition].currentAnim = 1;
                    numFrame++;
                }
            }
            else
            {
                if (numFrame < 8)
                {
                    if (numFrame == 4)
                        animation[(int)currentPosition].currentAnim = 0;
                    numFrame++;
                }
                else
                {
                    numFrame = 0;
                    boolFinEsquiveBas = false;
                    currentPosition = Position.enGarde;
                }
            }
        }

        /// <summary>
        /// Guard with the same hold-and-release timing as the back dodge, driven by boolFinParade.
        /// Finishing clears the flag and returns to enGarde with numFrame 0.
        /// </summary>
        public void gestionParade()
        {
            if (!boolFinParade)
            {
                if (numFrame < 8)
                {
                    numFrame++;
                    if (numFrame == 4)
                        animation[(int)currentPosition].currentAnim = 1;
                }
            }
            else
            {
                if (numFrame < 8)
                {
                    numFrame++;
                    if (numFrame == 4)
                        animation[(int)currentPosition].currentAnim = 0;
                }
                else
                {
                    numFrame = 0;
                    boolFinParade = false;
                    currentPosition = Position.enGarde;
                }
            }
        }

        #endregion
    }
}
