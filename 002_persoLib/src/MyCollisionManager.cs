/*
 *Our Collision Manager. The collision management is divided into sections, with one collision method per perso like "CollisionJoueur1" or "CollisionDjob".
 * */

#region using
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
#endregion
namespace persoLib
{
    /// <summary>
    /// Handles movement limits, camera scrolling, stage and zone tracking, and close-range contact
    /// between the main player and the enemies it holds. Persos are registered through the add
    /// methods into one list. The main player must be registered with addJoueurPrincipal before any
    /// movement method or Update runs, because those methods dereference joueur directly. One call
    /// to Update places the camera, refreshes the stage flags, resolves the player's grabs and
    /// strikes against every active enemy, then each living enemy's grabs and strikes against the
    /// player. Contact depends on facing, horizontal distance, a 20-unit vertical tolerance and the
    /// current Position value of both sides.
    /// </summary>
    public class MyCollisionManager
    {
        /// <summary>
        /// Step added or removed by each movement call, and also the look-ahead margin in the
        /// collision probes: a probe asks whether the next 3-unit step would reach a bound.
        /// Changing it changes walking speed, camera scroll speed in updatePositionLevel and the
        /// distance at which bounds stop the player, all together.
        /// </summary>
        private const int speedDeplacement = 3;
        /// <summary>
        /// Every registered perso, players and enemies mixed, in insertion order. Update and
        /// CollisionJoueur1 walk it and keep only Ennemi entries, so extra Joueur objects added
        /// with addJoueur take part in no collision here. The field is private and nothing in this
        /// class removes entries, so dead enemies stay listed and are skipped by their isAlive
        /// checks.
        /// </summary>
        private List<Perso> listePersos;
        /// <summary>
        /// joueur is the player that all movement, camera and collision code acts on. Only
        /// addJoueurPrincipal assigns it, and it stays null until then.
        /// </summary>
        public Joueur joueur, jack;
        /// <summary>
        /// Level that supplies the bounds, the camera position, the current stage (getEtape) and
        /// the parties with their zones. Every movement, probe and camera method reads or writes
        /// it.
        /// </summary>
        public Level level;
        /// <summary>
        /// Scratch horizontal gap on positionScreen.X, overwritten at the start of each collision
        /// method and meaningful only inside it. The sign convention differs between methods.
        /// CollisionJoueur1 stores enemy minus player, so a positive value puts the enemy on the
        /// player's positive-X side. CollisionDjob, CollisionVD, CollisionFP and CollisionMiles
        /// store player minus enemy.
        /// </summary>
        float diff;

        /// <summary>
        /// MyCollisionManager Constructor
        /// </summary>
        /// <param name="l">Level</param>
        public MyCollisionManager(Level l)
        {
            // The list starts empty and joueur stays null, so Update called before
            // addJoueurPrincipal would throw a NullReferenceException on its first access to
            // joueur.
            this.listePersos = new List<Perso>();
            level = l;
        }

        /// <summary>
        /// Strict overlap test on axis-aligned rectangles: edges that only meet do not count. With
        /// a spanning X 0 to 10 and b starting at X 10, a.Right &gt; b.Left is 10 &gt; 10, which is
        /// false, so the result is false even when the Y ranges overlap.
        /// </summary>
        public static bool Intersects(Rectangle a, Rectangle b)
        {
            return a.Right > b.Left &&
                             a.Left < b.Right &&
                             a.Bottom > b.Top &&
                             a.Top < b.Bottom;
        }
        /// <summary>
        /// Inclusive version of Intersects: rectangles that share an edge or a corner count as
        /// touching. With a.Right 10 and b.Left 10 the first test is 10 &gt;= 10 and passes. Two
        /// boxes side by side with overlapping Y ranges therefore return true here and false from
        /// Intersects.
        /// </summary>
        public static bool Touches(Rectangle a, Rectangle b)
        {
            return a.Right >= b.Left &&
                             a.Left <= b.Right &&
                             a.Bottom >= b.Top &&
                             a.Top <= b.Bottom;
        }
        /// <summary>
        /// Registers a player in the shared list without making it the one that is steered and
        /// followed by the camera; joueur is left unchanged.
        /// </summary>
        public void addJoueur(Joueur j)
        {
            this.listePersos.Add(j);
        }
        /// <summary>
        /// Adds the player to the list and makes it joueur. Calling this again for another player
        /// keeps both in the list, but all movement, camera and collision code moves to the newer
        /// one.
        /// </summary>
        public void addJoueurPrincipal(Joueur j)
        {
            this.listePersos.Add(j);
            joueur = j;
        }
        /// <summary>
        /// Enemies added here are checked only while isAlive() is true. CollisionJoueur1 also
        /// requires their actif flag.
        /// </summary>
        public void addEnnemi(Ennemi e)
        {
            this.listePersos.Add(e);
        }
        #region JOUEUR DÉPLACEMENT
        /// <summary>
        /// Moves joueur one step toward positive X when no right bound lies within the next step,
        /// or when level.droite() allows the move regardless. Even then the move happens only if
        /// the current stage's end line is not yet in reach.
        /// </summary>
        public void aDroite()
        {
            if (!collisionRightDeplacement(joueur) || (level.droite()))
            {
                // Holds the player at least 93 units (the step plus 90) short of the current
                // stage's xFin until End() reports the stage finished. Example: xFin 1000 and X
                // 905 give 905 + 3 + 90 = 998, which is below 1000, so X becomes 908. On the next
                // call 908 + 93 = 1001 reaches 1000, and the move is refused unless End() is true.
                if (!(level.getEtape().xFin <= joueur.position.X + speedDeplacement + 90) || level.getEtape().End())
                {
                    joueur.position.X += speedDeplacement;
                }
            }

        }
        /// <summary>
        /// Mirror of aDroite without the stage limit. The step is taken when the left probe finds
        /// no bound within 3 units, or when level.gauche() overrides it.
        /// </summary>
        public void aGauche()
        {
            if (!collisionLeftDeplacement(joueur) || (level.gauche()))
            {
                joueur.position.X -= speedDeplacement; 
            }
        }
        /// <summary>
        /// Steps joueur down by 3 unless its feet already reach level.getBottom(). level.bas() lets
        /// the move through even at that bound.
        /// </summary>
        public void enBas()
        {
            if (!collisionBottomDeplacement(joueur) || level.bas())
            {
                collisionLeftDeplacement(joueur);
                joueur.position.Y += speedDeplacement;
            }
        }
        /// <summary>
        /// Steps joueur up by 3 unless its feet are within 15 units of level.getTop(). level.haut()
        /// overrides that limit.
        /// </summary>
        public void enHaut()
        {
            if (!collisionTopDeplacement(joueur) || level.haut())
            {
                // When moving up while already within one step of the right bound, X is first
                // pinned to level.getRight at the current position. Example: getRight 500 and X
                // 499 give 500 <= 502, so X becomes 500 before Y decreases by 3.
                if (collisionRightDeplacement(joueur) && !level.droite())
                {
                    joueur.position.X = collisionGetRightX(joueur);

                }
                joueur.position.Y -= speedDeplacement;
            }
        }
        #endregion
        /// <summary>
        /// Adds every enemy of the group through addEnnemi, in the group's order. Adding the same
        /// group twice lists its enemies twice, so each of them would be checked twice per Update.
        /// </summary>
        public void addGroup(Group g)
        {
            foreach (Ennemi e in g.ennemi)
            {
                this.addEnnemi(e);
            }
        }
        /// <summary>
        /// Top Level Collision.
        /// </summary>
        public bool collisionTopDeplacement(Perso j)
        {
            // True when the feet position is no more than 15 units below the level top, which
            // blocks enHaut. Example: getTop 400 and feet 414 give 415 >= 414, so the move is
            // blocked. With feet at 416 one more step is allowed; it puts the feet at 413, and the
            // next check then blocks.
            return (level.getTop() + 15 >= j.getPositionPied());
        }
        public bool collisionLeftDeplacement(Perso j)
        {
            // True when the next 3-unit step left would reach the left bound, which is
            // level.getLeft at the player's position offset by level.startX(). Example: getLeft 0,
            // startX 200 and X 203 give 200 >= 200, so aGauche refuses to move.
            return (level.getLeft(j.position) + level.startX() >= j.position.X - speedDeplacement);
        }
        public bool collisionRightDeplacement(Perso j)
        {
            // True when the next 3-unit step right would reach level.getRight at the player's
            // position. Unlike the left probe, no startX offset is added. Example: getRight 800
            // and X 797 give 800 <= 800, so the move is blocked.
            return (level.getRight(j.position) <= j.position.X + speedDeplacement);
        }
        public bool collisionAuSolLeft(Perso j)
        {
            // x is the current animation frame's rectDest.X plus the camera's levelPositionX. The
            // comparison on the next line therefore cancels the camera offset and reduces to
            // rectDest.X <= 3. Example: rectDest.X 2 gives true and rectDest.X 10 gives false,
            // whatever the camera position.
            float x = j.animation[(int)j.currentPosition].rectDest[j.animation[(int)j.currentPosition].currentAnim].X + level.levelPositionX();
            return (level.levelPositionX() >= x - speedDeplacement);
        }
        public bool collisionAuSolRight(Perso j)
        {
            // The right edge of the current frame is rectDest.X plus the source rectangle's width.
            // The test reduces to rectDest.X + width >= 1277, so it reports a frame within 3 units
            // of the far side of the 1280-wide window that starts at levelPositionX. Example: X
            // 1200 and width 80 give 1280, which is true.
            float x = level.levelPositionX() + j.animation[(int)j.currentPosition].rectDest[j.animation[(int)j.currentPosition].currentAnim].X + j.animation[(int)j.currentPosition].rectSource[j.animation[(int)j.currentPosition].currentAnim].Width;
            return (level.levelPositionX() + 1280) <= x + speedDeplacement;
        }
        public bool collisionBottomDeplacement(Perso j)
        {
            // True once the feet reach or pass level.getBottom(), which blocks enBas; being
            // exactly at the bound already counts as blocked.
            return (level.getBottom() <= j.getPositionPied());
        }
        public float collisionGetLeftX(Perso j)
        {
            // Returns level.getLeft at the perso's position, widened to float. Unlike
            // collisionLeftDeplacement, no startX is added.
            return (float)level.getLeft(j.position);
        }
        public float collisionGetRightX(Perso j)
        {
            // Returns the right bound at the perso's current position. enHaut uses it to pin X to
            // that bound before moving up.
            return (float)level.getRight(j.position);
        }
        public void updateEtape()
        {
            // Stage flags follow the player's level X, not the camera. An X strictly between
            // xDebut and xFin calls Start(), and Start() is called again on each pass while the
            // player stays inside. An X beyond xFin sets end. Example with xDebut 2000 and xFin
            // 3000: X 2500 starts the stage, X 3001 sets end, and X exactly 3000 or 2000 changes
            // nothing.
            float X = joueur.position.X;
            if (X > level.getEtape().xDebut && X < level.getEtape().xFin)
            {
                level.getEtape().Start();
            }
            if (X > level.getEtape().xFin)
            {
                level.getEtape().end = true;
            }
        }

        #region PERSOS DÉPLACEMENT

        /// <summary>
        /// Moves the camera (levelPositionX and levelPositionY) to follow joueur, clamps it to the
        /// level, holds it at an active stage's start, picks the current zone, and stores the
        /// camera X in the current partie. The camera X only grows here by the 3-unit scroll; it is
        /// lowered only by the clamps and the stage lock.
        /// </summary>
        public void updatePositionLevel()
        {
            float posX = joueur.position.X;
            float posY = joueur.getPositionPied();

            // Scrolls right once the player is more than 595 units past the camera's left edge, at
            // the walking speed, so a player walking right keeps the same offset. Example: posX
            // 1000 and levelPositionX 400 give 600 > 595, so the camera moves to 403.
            if (posX - level.levelPositionX() > 595)
            {
                level.setLevelPositionX(level.levelPositionX() + speedDeplacement);
            }
            // The vertical camera follows the feet directly, with no step limit: feet at 900 put
            // levelPositionY at 430. The clamps that follow may still move it.
            level.setLevelPositionY(posY - 470);
            // The clamps run in this order: right bound, bottom, top, then left. When the level is
            // smaller than the 1280 by 720 window, the startY and startX clamps applied last win.
            // Example: width 3000 and levelPositionX 1800 leave 1200 < 1280, so the camera is
            // pulled back to 1720.
            if (level.width() - level.levelPositionX() < 1280)
            {
                level.setLevelPositionX(level.width() - 1280);
            }
            if (level.height() - level.levelPositionY() < 720)
            {
                level.setLevelPositionY(level.height() - 720);
            }
            if (level.levelPositionY() < level.startY())
            {
                level.setLevelPositionY(level.startY());
            }
            if (level.levelPositionX() < level.startX())
            {
                level.setLevelPositionX(level.startX());
            }
            // While the current stage has started and is not finished, the camera cannot go past
            // xDebut. With xDebut 2000, a camera at 2003 is reset to 2000. The start flag read
            // here comes from the previous updateEtape call, because Update calls updateEtape
            // after this method.
            if (level.levelPositionX() >= level.getEtape().xDebut && level.getEtape().start == true && !level.getEtape().End())
            {
                level.setLevelPositionX(level.getEtape().xDebut);
            }
            // Zone choice scans every zone of the current partie, using the feet Y as the probe
            // point. The probe X is offset by 90 when the player faces droite. Bounds are strict,
            // so a point exactly on a zone edge matches nothing and currentZone keeps its previous
            // value. When zones overlap, the highest matching index wins because later matches
            // overwrite earlier ones.
            for (int i = 0; i < level.parties[level.currentPartie].nbZones; ++i)
            {
                if (joueur.lastDirectionH == Perso.DirectionHorizontale.droite)
                {
                    if (posX + 90 > level.parties[level.currentPartie].zones[i].getLeft(joueur.position) && posX + 90 < level.parties[level.currentPartie].zones[i].getRight(joueur.position) && posY > level.parties[level.currentPartie].zones[i].getTop() && posY < level.parties[level.currentPartie].zones[i].getBottom())
                    {
                        level.parties[level.currentPartie].currentZone = i;
                    }
                }
                else
                {
                    if (posX > level.parties[level.currentPartie].zones[i].getLeft(joueur.position) && posX < level.parties[level.currentPartie].zones[i].getRight(joueur.position) && posY > level.parties[level.currentPartie].zones[i].getTop() && posY < level.parties[level.currentPartie].zones[i].getBottom())
                    {
                        level.parties[level.currentPartie].currentZone = i;
                    }
                }
            }
            // The current partie's startX receives the final camera X, after every clamp and the
            // stage lock.
            level.parties[level.currentPartie].startX = level.levelPositionX();

        }
        /// <summary>
        /// Pushes the perso's current state (positionScreen, seDirection, invisible, sautY) into
        /// the animation selected by its currentPosition. The collision code calls it right after
        /// switching a perso to toucheGenou, so the new animation receives that state before
        /// numFrame is reset.
        /// </summary>
        public void MISAJOURPOSITION(Perso p)
        {
            p.animation[(int)p.currentPosition].Update(p.positionScreen, p.seDirection, p.invisible, p.sautY);

        }
        #endregion
        /// <summary>
        /// Runs one pass of the manager, and the order matters. The camera is placed from positions
        /// as they stand, then the stage flags are refreshed. Next, the player's grabs and strikes
        /// resolve against all enemies before any enemy acts on the player. An enemy hit or grabbed
        /// in CollisionJoueur1 therefore already shows that state when CollisionVD runs for it.
        /// </summary>
        public void Update()
        {
            this.updatePositionLevel();
            this.updateEtape();
            this.CollisionJoueur1();
            // Every living Ennemi goes through CollisionVD here, whatever its actif flag.
            // CollisionDjob, CollisionFP and CollisionMiles are not reached from Update and run
            // only when called directly.
            foreach (Perso p in this.listePersos)
            {
                if (p is Ennemi && p.isAlive() == true)
                {
                    this.CollisionVD((Ennemi)p);
                }
            }
        }
        /// <summary>
        /// Resolves the player's moves against each enemy in three steps: reactions of an enemy the
        /// player is holding, the player's grab attempt, then the player's strikes. Effects are
        /// written into the enemy's fields (currentPosition, touche, toucheCote, numFrame) and into
        /// joueur's bookkeeping (touchant, listTouches, attrapeur, persoAttrape); nothing is
        /// returned.
        /// </summary>
        public void CollisionJoueur1()
        {
            foreach (Perso e in this.listePersos)
            {
                // Only living enemies with actif set are considered; the other entries of the list
                // are skipped entirely.
                if (e is Ennemi && e.isAlive() && ((Ennemi)e).actif == true)
                {
                    // A positive diff puts the enemy on the player's positive-X side on screen.
                    // Example: enemy at 700 and player at 620 give 80, which is inside the 90-unit
                    // punch reach and the 130-unit kick reach used below.
                    diff = e.positionScreen.X - joueur.positionScreen.X;



                    // While the enemy is held, the player's poingVentre or genou switches it to
                    // toucheGenou and restarts both numFrame counters. Unlike the throw checks
                    // below, this branch does not first test whether the enemy is already in
                    // toucheGenou.
                    if (e.currentPosition == Perso.Position.attrape)
                    {
                        if (joueur.currentPosition == Perso.Position.poingVentre || joueur.currentPosition == Perso.Position.genou)
                        {
                            e.currentPosition = Perso.Position.toucheGenou;
                            this.MISAJOURPOSITION(e);
                            e.numFrame = 0;
                            joueur.numFrame = 0;

                            // The hit side comes from the player's facing. The zero value of
                            // DirectionHorizontale gives droite, and any other facing gives
                            // gauche. The three throw reactions below use the same rule.
                            if (joueur.lastDirectionH == 0)
                                e.toucheCote = persoLib.Perso.coteAttack.droite;
                            else
                                e.toucheCote = persoLib.Perso.coteAttack.gauche;

                            joueur.touchant = true;

                        }
                        // Throw reactions follow the holder's current move: planchetteJaponaise
                        // leads to touchePJ, projection to toucheProjection and ciseauTete to
                        // toucheCiseauTete. Each check skips an enemy already in that reaction, so
                        // numFrame is reset only on the pass where the reaction starts. These
                        // checks read persoAttrapeur, which the grab code below sets together with
                        // attrape.
                        if (e.attrape == true && e.persoAttrapeur.currentPosition == persoLib.Perso.Position.planchetteJaponaise && e.currentPosition != persoLib.Perso.Position.touchePJ)
                        {
                            e.currentPosition = persoLib.Perso.Position.touchePJ;

                            if (joueur.lastDirectionH == 0)
                                e.toucheCote = persoLib.Perso.coteAttack.droite;
                            else
                                e.toucheCote = persoLib.Perso.coteAttack.gauche;

                            e.numFrame = 0;
                        }
                        if (e.attrape == true && e.persoAttrapeur.currentPosition == persoLib.Perso.Position.projection && e.currentPosition != persoLib.Perso.Position.toucheProjection)
                        {
                            e.currentPosition = persoLib.Perso.Position.toucheProjection;

                            if (joueur.lastDirectionH == 0)
                                e.toucheCote = persoLib.Perso.coteAttack.droite;
                            else
                                e.toucheCote = persoLib.Perso.coteAttack.gauche;
                            e.numFrame = 0;

                        }
                        if (e.attrape == true && e.persoAttrapeur.currentPosition == persoLib.Perso.Position.ciseauTete && e.currentPosition != persoLib.Perso.Position.toucheCiseauTete)
                        {
                            e.currentPosition = persoLib.Perso.Position.toucheCiseauTete;

                            if (joueur.lastDirectionH == 0)
                                e.toucheCote = persoLib.Perso.coteAttack.droite;
                            else
                                e.toucheCote = persoLib.Perso.coteAttack.gauche;

                            e.numFrame = 0;

                        }
                    }
                    // Grabs and strikes need the two positionScreen.Y values within 20 units; a
                    // difference of exactly 20 already fails.
                    if (System.Math.Abs(e.positionScreen.Y - joueur.positionScreen.Y) < 20)
                    {
                        
                        // A player that already holds an enemy cannot grab again. The flag is read
                        // separately for each enemy, so the first grab in a pass also prevents
                        // grabs of later enemies in the same loop.
                        if (!joueur.attrapeur)
                        {
                            // Grab placement depends on the enemy's facing and on whether both
                            // face the same way. For an enemy facing the zero value, same facing
                            // needs a world X gap under 110 and places the enemy 50 below the
                            // player's X; opposite facing needs under 70 and places it 58 above.
                            // In every case the player must be in attrapeur and the enemy in
                            // marche, enGarde, parade or touche.
                            if (e.lastDirectionH == 0)
                            {
                                if (e.lastDirectionH == joueur.lastDirectionH && System.Math.Abs(e.position.X - joueur.position.X) < 110 && joueur.currentPosition == persoLib.Perso.Position.attrapeur && e.currentPosition != persoLib.Perso.Position.attrape)
                                {
                                    if (e.currentPosition == persoLib.Perso.Position.marche || e.currentPosition == persoLib.Perso.Position.enGarde || e.currentPosition == persoLib.Perso.Position.parade || e.currentPosition == persoLib.Perso.Position.touche)
                                    {
                                        e.currentPosition = persoLib.Perso.Position.attrape;
                                        e.touche = false;
                                        e.attrape = true;
                                        joueur.attrapeur = true;
                                        // The held enemy is snapped next to the player at the same
                                        // Y, and tempPosition records the player's position at the
                                        // moment of the grab. Example: a player at X 500 puts the
                                        // enemy at X 450.
                                        e.position.X = joueur.position.X - 50;
                                        e.position.Y = joueur.position.Y;
                                        e.tempPosition.X = joueur.position.X;
                                        e.tempPosition.Y = joueur.position.Y;
                                        e.persoAttrapeur = joueur;
                                        joueur.persoAttrape = e;
                                        // After this grab the enemy faces droite and its frame
                                        // restarts. listTouches is replaced by a new empty list,
                                        // so the enemy's record of persos it has already hit
                                        // starts fresh.
                                        e.lastDirectionH = e.currentDirectionH = persoLib.Perso.DirectionHorizontale.droite; e.numFrame = 0;
                                        e.listTouches = new List<Perso>();
                                        e.marcheArriere = false;
                                    }
                                }
                                // The trailing !joueur.attrapeur and the enemy != attrape test
                                // keep this branch from firing right after the previous one
                                // grabbed in the same pass. Example: player X 500 and enemy X 540
                                // give a gap of 40 < 70, so the enemy is moved to 558.
                                if (e.lastDirectionH != joueur.lastDirectionH && System.Math.Abs(e.position.X - joueur.position.X) < 70 && joueur.currentPosition == persoLib.Perso.Position.attrapeur && e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.attrape && (e.currentPosition == persoLib.Perso.Position.marche || e.currentPosition == persoLib.Perso.Position.enGarde || e.currentPosition == persoLib.Perso.Position.parade || e.currentPosition == persoLib.Perso.Position.touche) && !joueur.attrapeur)
                                {
                                    e.currentPosition = persoLib.Perso.Position.attrape;
                                    e.touche = false;
                                    e.attrape = true;
                                    joueur.attrapeur = true;
                                    e.position.X = joueur.position.X + 58;
                                    e.position.Y = joueur.position.Y;
                                    e.tempPosition.X = joueur.position.X;
                                    e.tempPosition.Y = joueur.position.Y;
                                    e.persoAttrapeur = joueur;
                                    joueur.persoAttrape = e;
                                    e.numFrame = 0;
                                    e.marcheArriere = false;
                                    e.listTouches = new List<Perso>();
                                }
                            }
                            else if (e.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                            {

                                // For an enemy facing droite, both facing cases use a 90-unit gap
                                // and also exclude an enemy in auSol. Opposite facings put the
                                // enemy 50 below the player's X and keep its facing. Same facing,
                                // handled next, puts it 58 above and turns it to gauche.
                                if (e.lastDirectionH != joueur.lastDirectionH && System.Math.Abs(e.position.X - joueur.position.X) < 90 && joueur.currentPosition == persoLib.Perso.Position.attrapeur && e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.attrape)
                                {
                                    if (e.currentPosition == persoLib.Perso.Position.marche || e.currentPosition == persoLib.Perso.Position.enGarde || e.currentPosition == persoLib.Perso.Position.parade || e.currentPosition == persoLib.Perso.Position.touche)
                                    {
                                        e.currentPosition = persoLib.Perso.Position.attrape;
                                        e.touche = false;
                                        e.attrape = true;
                                        joueur.attrapeur = true;
                                        e.position.X = joueur.position.X - 50;
                                        e.position.Y = joueur.position.Y;
                                        e.tempPosition.X = joueur.position.X;
                                        e.tempPosition.Y = joueur.position.Y;
                                        e.persoAttrapeur = joueur;
                                        joueur.persoAttrape = e;
                                        e.numFrame = 0;
                                        e.marcheArriere = false;
                                        e.listTouches = new List<Perso>();
                                    }
                                }
                                // This same-facing check cannot repeat a grab made just above in
                                // the same pass, because that grab already put the enemy in
                                // attrape.
                                if (e.lastDirectionH == joueur.lastDirectionH && System.Math.Abs(e.position.X - joueur.position.X) < 90 && joueur.currentPosition == persoLib.Perso.Position.attrapeur && e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.attrape)
                                {
                                    if (e.currentPosition == persoLib.Perso.Position.marche || e.currentPosition == persoLib.Perso.Position.enGarde || e.currentPosition == persoLib.Perso.Position.parade || e.currentPosition == persoLib.Perso.Position.touche)
                                    {
                                        e.currentPosition = persoLib.Perso.Position.attrape;
                                        e.touche = false;
                                        e.attrape = true;
                                        joueur.attrapeur = true;
                                        e.position.X = joueur.position.X + 58;
                                        e.position.Y = joueur.position.Y;
                                        e.tempPosition.X = joueur.position.X;
                                        e.tempPosition.Y = joueur.position.Y;
                                        e.persoAttrapeur = joueur;
                                        joueur.persoAttrape = e;
                                        e.lastDirectionH = e.currentDirectionH = persoLib.Perso.DirectionHorizontale.gauche;
                                        e.marcheArriere = false;
                                        e.numFrame = 0;
                                        e.listTouches = new List<Perso>();
                                    }
                                }

                            }
                        }
                        // Strikes need the player not to be in coupDonne, and the enemy not yet
                        // recorded in joueur.listTouches. Each hit adds the enemy there, so one
                        // attack hits a given enemy at most once for as long as that list holds
                        // it.
                        if (!joueur.coupDonne && !joueur.listTouches.Contains(e))
                        {
                            // A parade blocks only when the enemy's facing differs from the
                            // player's; with equal facings the hit goes through.
                            if (e.currentPosition != persoLib.Perso.Position.parade || e.lastDirectionH == joueur.lastDirectionH)
                            {

                                // Reaches depend on the enemy's facing. For an enemy facing the
                                // zero value, kicks (chasse, frontKick, highKick, lowKick,
                                // middleKick) reach 130 and punches (mitraillette, direct2,
                                // uppercut2, direct, uppercut, jab) reach 90 or 92. piedArriere
                                // and the second retourne check reach 150 on the side opposite the
                                // zero-facing player's forward attacks. For an enemy facing
                                // droite, kicks reach 150 instead.
                                if (e.lastDirectionH == 0)
                                {
                                    // Player facing droite with the enemy on the positive-X side:
                                    // the forward attacks apply and the hit side is gauche.
                                    // Throughout this method toucheCote follows the sign of diff:
                                    // a positive diff gives gauche and a negative one gives
                                    // droite.
                                    if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff > 0)
                                    {
                                        // Kicks reach any enemy not in auSol, including one in
                                        // seRelever, while punches also skip seRelever. Example: a
                                        // diff of 120 passes this 130 test but fails the 90 punch
                                        // test below.
                                        if (System.Math.Abs(diff) < 130)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.chasse || joueur.currentPosition == persoLib.Perso.Position.frontKick || joueur.currentPosition == persoLib.Perso.Position.highKick || joueur.currentPosition == persoLib.Perso.Position.lowKick || joueur.currentPosition == persoLib.Perso.Position.middleKick)
                                            {
                                                if (e.currentPosition != persoLib.Perso.Position.auSol)
                                                {
                                                    e.touche = true;
                                                    e.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                    e.numFrame = 0;
                                                    // Recording the enemy in joueur.listTouches makes
                                                    // the Contains guard skip it on later passes.
                                                    // touchant is raised on the player; this class only
                                                    // ever sets it to true.
                                                    joueur.listTouches.Add(e);
                                                    joueur.touchant = true;
                                                    e.marcheArriere = false;
                                                }
                                            }
                                        }
                                        if (System.Math.Abs(diff) < 90)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.mitraillette || joueur.currentPosition == persoLib.Perso.Position.direct2 || joueur.currentPosition == persoLib.Perso.Position.uppercut2 || joueur.currentPosition == persoLib.Perso.Position.direct || joueur.currentPosition == persoLib.Perso.Position.uppercut || joueur.currentPosition == persoLib.Perso.Position.jab)
                                            {
                                                if (e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.seRelever)
                                                {
                                                    e.numFrame = 0;
                                                    e.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                    e.touche = true;
                                                    joueur.listTouches.Add(e);
                                                    joueur.touchant = true;
                                                    e.marcheArriere = false;
                                                }
                                            }
                                        }
                                        // retourne is handled like a punch here: it has a 90
                                        // reach, the same auSol and seRelever exclusions, and it
                                        // records the hit in listTouches.
                                        if (System.Math.Abs(diff) < 90 && joueur.currentPosition == persoLib.Perso.Position.retourne && e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.seRelever)
                                        {
                                            e.numFrame = 0;
                                            e.toucheCote = persoLib.Perso.coteAttack.gauche;
                                            e.touche = true;
                                            joueur.listTouches.Add(e);
                                            joueur.touchant = true;
                                            e.marcheArriere = false;
                                        }
                                    }
                                    else if (joueur.lastDirectionH == 0 && diff < 0)
                                    {
                                        // Player facing the zero value with the enemy on the
                                        // negative-X side: the same kick group reaches 130 and
                                        // punches reach 92, two units more than the mirrored case
                                        // above. The hit side is droite.
                                        if (System.Math.Abs(diff) < 130)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.chasse || joueur.currentPosition == persoLib.Perso.Position.frontKick || joueur.currentPosition == persoLib.Perso.Position.highKick || joueur.currentPosition == persoLib.Perso.Position.lowKick || joueur.currentPosition == persoLib.Perso.Position.middleKick)
                                            {
                                                if (e.currentPosition != persoLib.Perso.Position.auSol)
                                                {
                                                    e.touche = true;
                                                    e.toucheCote = persoLib.Perso.coteAttack.droite;
                                                    e.numFrame = 0;
                                                    joueur.listTouches.Add(e);
                                                    joueur.touchant = true;
                                                    e.marcheArriere = false;

                                                }

                                            }
                                        }
                                        if (System.Math.Abs(diff) < 92)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.mitraillette || joueur.currentPosition == persoLib.Perso.Position.direct2 || joueur.currentPosition == persoLib.Perso.Position.uppercut2 || joueur.currentPosition == persoLib.Perso.Position.direct || joueur.currentPosition == persoLib.Perso.Position.uppercut || joueur.currentPosition == persoLib.Perso.Position.jab)
                                            {
                                                if (e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.seRelever)
                                                {
                                                    e.numFrame = 0;
                                                    e.toucheCote = persoLib.Perso.coteAttack.droite;
                                                    e.touche = true;
                                                    joueur.listTouches.Add(e);
                                                    joueur.touchant = true;
                                                    e.marcheArriere = false;
                                                }
                                            }
                                        }
                                    }
                                    // Player facing the zero value with the enemy on the
                                    // positive-X side, which is opposite to its forward attacks:
                                    // only piedArriere and retourne reach here, both out to 150.
                                    // This is a separate if rather than part of the chain above,
                                    // but the diff signs make it exclusive with the zero-facing
                                    // forward case.
                                    if (joueur.lastDirectionH == 0 && diff > 0)
                                    {
                                        if (System.Math.Abs(diff) < 150)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.piedArriere && e.currentPosition != persoLib.Perso.Position.auSol)
                                            {
                                                e.touche = true;
                                                e.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                e.numFrame = 0;
                                                joueur.listTouches.Add(e);
                                                joueur.touchant = true;
                                                e.marcheArriere = false;
                                            }
                                            // This retourne hit is recorded in
                                            // joueur.listRetourne2 and flagged with
                                            // touchantRetourne, instead of listTouches and
                                            // touchant. The listTouches guard at the top of the
                                            // strike section therefore does not cover it.
                                            if (System.Math.Abs(diff) < 150 && joueur.currentPosition == persoLib.Perso.Position.retourne && e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.seRelever)
                                            {
                                                e.numFrame = 0;
                                                e.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                e.touche = true;
                                                joueur.listRetourne2.Add(e);
                                                joueur.touchantRetourne = true;
                                                e.marcheArriere = false;
                                            }
                                        }
                                    }

                                }
                                else if (e.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                                {
                                    // Enemy facing droite and player facing droite with the enemy
                                    // on the negative-X side: the back strikes piedArriere and
                                    // retourne reach 150 and hit on the droite side. As above,
                                    // retourne goes through listRetourne2.
                                    if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff < 0)
                                    {
                                        if (System.Math.Abs(diff) < 150)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.piedArriere && e.currentPosition != persoLib.Perso.Position.auSol)
                                            {
                                                e.touche = true;
                                                e.toucheCote = persoLib.Perso.coteAttack.droite;
                                                e.numFrame = 0;
                                                joueur.listTouches.Add(e);
                                                joueur.touchant = true;
                                                e.marcheArriere = false;

                                            }
                                            if (System.Math.Abs(diff) < 150 && joueur.currentPosition == persoLib.Perso.Position.retourne && e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.seRelever)
                                            {
                                                e.numFrame = 0;
                                                e.toucheCote = persoLib.Perso.coteAttack.droite;
                                                e.touche = true;
                                                joueur.listRetourne2.Add(e);
                                                joueur.touchantRetourne = true;
                                                e.marcheArriere = false;
                                            }
                                        }
                                    }
                                    // Player facing droite with the enemy on the positive-X side:
                                    // kicks reach 150 and punches reach 92, with the hit side
                                    // gauche.
                                    if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff > 0)
                                    {
                                        if (System.Math.Abs(diff) < 150)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.chasse || joueur.currentPosition == persoLib.Perso.Position.frontKick || joueur.currentPosition == persoLib.Perso.Position.highKick || joueur.currentPosition == persoLib.Perso.Position.lowKick || joueur.currentPosition == persoLib.Perso.Position.middleKick)
                                            {
                                                if (e.currentPosition != persoLib.Perso.Position.auSol)
                                                {
                                                    e.touche = true;
                                                    e.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                    e.numFrame = 0;
                                                    joueur.listTouches.Add(e);
                                                    joueur.touchant = true;
                                                    e.marcheArriere = false;

                                                }

                                            }

                                        }
                                        if (System.Math.Abs(diff) < 92 && (joueur.currentPosition == persoLib.Perso.Position.mitraillette || joueur.currentPosition == persoLib.Perso.Position.direct2 || joueur.currentPosition == persoLib.Perso.Position.uppercut2 || joueur.currentPosition == persoLib.Perso.Position.direct || joueur.currentPosition == persoLib.Perso.Position.uppercut || joueur.currentPosition == persoLib.Perso.Position.jab) && (e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.seRelever))
                                        {
                                            e.numFrame = 0;
                                            e.toucheCote = persoLib.Perso.coteAttack.gauche;
                                            e.touche = true;
                                            joueur.listTouches.Add(e);
                                            joueur.touchant = true;
                                            e.marcheArriere = false;
                                        }
                                    }
                                    else if (joueur.lastDirectionH == 0 && diff < 0)
                                    {
                                        // Player facing the zero value with the enemy on the
                                        // negative-X side: kicks reach 150, punches 92 and
                                        // retourne 90, all hitting on the droite side. This
                                        // retourne goes into listTouches like a punch.
                                        if (System.Math.Abs(diff) < 150)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.chasse || joueur.currentPosition == persoLib.Perso.Position.frontKick || joueur.currentPosition == persoLib.Perso.Position.highKick || joueur.currentPosition == persoLib.Perso.Position.lowKick || joueur.currentPosition == persoLib.Perso.Position.middleKick)
                                            {
                                                if (e.currentPosition != persoLib.Perso.Position.auSol)
                                                {
                                                    e.touche = true;
                                                    e.toucheCote = persoLib.Perso.coteAttack.droite;
                                                    e.numFrame = 0;
                                                    joueur.listTouches.Add(e);
                                                    joueur.touchant = true;
                                                    e.marcheArriere = false;

                                                }

                                            }

                                        }
                                        if (System.Math.Abs(diff) < 92)
                                        {
                                            if (joueur.currentPosition == persoLib.Perso.Position.mitraillette || joueur.currentPosition == persoLib.Perso.Position.direct2 || joueur.currentPosition == persoLib.Perso.Position.uppercut2 || joueur.currentPosition == persoLib.Perso.Position.direct || joueur.currentPosition == persoLib.Perso.Position.uppercut || joueur.currentPosition == persoLib.Perso.Position.jab)
                                            {
                                                if (e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.seRelever)
                                                {
                                                    e.numFrame = 0;
                                                    e.toucheCote = persoLib.Perso.coteAttack.droite;
                                                    e.touche = true;
                                                    joueur.listTouches.Add(e);
                                                    joueur.touchant = true;
                                                    e.marcheArriere = false;
                                                }
                                            }
                                        }
                                        if (System.Math.Abs(diff) < 90 && joueur.currentPosition == persoLib.Perso.Position.retourne && e.currentPosition != persoLib.Perso.Position.auSol && e.currentPosition != persoLib.Perso.Position.seRelever)
                                        {
                                            e.numFrame = 0;
                                            e.toucheCote = persoLib.Perso.coteAttack.droite;
                                            e.touche = true;
                                            joueur.listTouches.Add(e);
                                            joueur.touchant = true;
                                            e.marcheArriere = false;
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }
        #region COLLISION JOUEURS AVEC VR. DJOB.FP. MILES
        /// <summary>
        /// Resolves one enemy's kicks, jab and direct against joueur, gated by world position.Y
        /// within 20 units and by four facing cases. It changes only joueur's hit state (touche,
        /// toucheCote, numFrame, cas, lastTouche) and the enemy's listTouches and touchant. It runs
        /// only when called directly, since Update does not use it.
        /// </summary>
        public void CollisionDjob(Ennemi e)
        {
            if (System.Math.Abs(joueur.position.Y - e.position.Y) < 20)
            {
                // diff here is player minus enemy, the reverse of CollisionJoueur1: a positive
                // value means the player is on the enemy's positive-X side on screen.
                diff = joueur.positionScreen.X - e.positionScreen.X;
                // Each case requires a facing pair plus a side. The four cases are: player facing
                // the zero value, facings differ, player on the positive side; player facing
                // droite, facings differ, player on the negative side; both facing droite, player
                // on the positive side; both facing the zero value, player on the negative side.
                // Kicks are measured on world position.X, while jab and direct use the screen
                // diff.
                if (joueur.lastDirectionH != e.lastDirectionH && joueur.lastDirectionH == 0)
                {
                    if (diff > 0)
                    {
                        // coupPied, lowKick and middleKick reach 130 in this case. joueur must not
                        // already be in touche or auSol, and a parade held while facing the zero
                        // value stops the hit.
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(joueur.position.X - e.position.X) < 130)
                        {
                            if (e.currentPosition == persoLib.Perso.Position.coupPied || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                            {
                                if (joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                                {
                                    if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                                    {
                                        joueur.touche = true;

                                        joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                        joueur.numFrame = 0;
                                        e.listTouches.Add(joueur);
                                        // joueur.cas receives a number for each case: 1 throughout
                                        // this first branch, 2 for kicks and jabs in the second
                                        // branch, and 3 and 4 for kicks and jabs in the two
                                        // same-facing branches. highKick and direct store 1 in
                                        // every branch. This class only writes cas.
                                        joueur.cas = 1;
                                        e.touchant = true;
                                    }
                                }
                            }
                        }
                        // highKick is checked separately from the other kicks with the same 130
                        // reach. Once any attack lands, the enemy's listTouches holds joueur, so
                        // the later checks in this call fail their Contains test.
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(joueur.position.X - e.position.X) < 130 && e.currentPosition == persoLib.Perso.Position.highKick && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                        {
                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                            {
                                joueur.touche = true;
                                joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                joueur.numFrame = 0;
                                e.listTouches.Add(joueur);
                                joueur.cas = 1;
                                e.touchant = true;
                            }
                        }
                        // jab and direct reach 100, measured on positionScreen. Both check
                        // listTouches first, so only the first matching attack of the call
                        // registers.
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(diff) < 100 && e.currentPosition == persoLib.Perso.Position.jab && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                        {
                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                            {
                                joueur.numFrame = 0;
                                joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                joueur.touche = true;
                                // lastTouche labels the jab by the enemy's combos.currentTouche: 1
                                // gives "J1", 2 gives "J2", and any other value leaves lastTouche
                                // unchanged. Only this first case and the direct just below write
                                // lastTouche.
                                if (e.combos.currentTouche == 1)
                                    joueur.lastTouche = "J1";
                                else if (e.combos.currentTouche == 2)
                                    joueur.lastTouche = "J2";
                                e.listTouches.Add(joueur);
                                joueur.cas = 1;
                                e.touchant = true;
                            }
                        }
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(diff) < 100 && e.currentPosition == persoLib.Perso.Position.direct && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol && (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0))
                        {
                            joueur.numFrame = 0;
                            joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                            joueur.touche = true;
                            joueur.lastTouche = "D";
                            e.listTouches.Add(joueur);
                            joueur.cas = 1;
                            e.touchant = true;
                        }
                    }
                }
                else if (joueur.lastDirectionH != e.lastDirectionH && joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                {
                    // Player facing droite, enemy facing otherwise, player on the negative side on
                    // screen: the reaches are the same as in the first case, with the hit side
                    // droite.
                    if (diff < 0)
                    {
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(joueur.position.X - e.position.X) < 130)
                        {
                            if (e.currentPosition == persoLib.Perso.Position.coupPied || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                            {
                                if (joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                                {
                                    if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != persoLib.Perso.DirectionHorizontale.droite)
                                    {
                                        joueur.touche = true;
                                        joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                        joueur.numFrame = 0;
                                        e.listTouches.Add(joueur);
                                        joueur.cas = 2;
                                        e.touchant = true;
                                    }
                                }
                            }

                        }
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(joueur.position.X - e.position.X) < 130 && e.currentPosition == persoLib.Perso.Position.highKick && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                        {
                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                            {
                                joueur.touche = true;
                                joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                joueur.numFrame = 0;
                                e.listTouches.Add(joueur);
                                joueur.cas = 1;
                                e.touchant = true;
                            }
                        }
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(diff) < 100 && e.currentPosition == persoLib.Perso.Position.jab && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                        {
                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != persoLib.Perso.DirectionHorizontale.droite)
                            {
                                joueur.numFrame = 0;
                                joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                joueur.touche = true;

                                e.listTouches.Add(joueur);
                                joueur.cas = 2;
                                e.touchant = true;
                            }
                        }
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(diff) < 100 && e.currentPosition == persoLib.Perso.Position.direct && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol && (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0))
                        {
                            joueur.numFrame = 0;
                            joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                            joueur.touche = true;

                            e.listTouches.Add(joueur);
                            joueur.cas = 1;
                            e.touchant = true;
                        }
                    }

                }
                else if (joueur.lastDirectionH == e.lastDirectionH && joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                {
                    // Both facing droite with the player on the positive side: coupPied, lowKick
                    // and middleKick reach 150 instead of 130, while highKick keeps 130 and jab
                    // and direct keep 100.
                    if (diff > 0)
                    {
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(joueur.position.X - e.position.X) < 150)
                        {
                            if (e.currentPosition == persoLib.Perso.Position.coupPied || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                            {
                                // The kick group in this case has no parade test, so joueur's
                                // parade does not stop these kicks.
                                if (joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                                {
                                    joueur.touche = true;
                                    joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                    joueur.numFrame = 0;
                                    joueur.cas = 3;
                                    e.listTouches.Add(joueur);
                                    e.touchant = true;

                                }

                            }
                        }
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(joueur.position.X - e.position.X) < 130 && e.currentPosition == persoLib.Perso.Position.highKick && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                        {
                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                            {
                                joueur.touche = true;
                                joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                joueur.numFrame = 0;
                                e.listTouches.Add(joueur);
                                joueur.cas = 1;
                                e.touchant = true;
                            }
                        }
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(diff) < 100 && e.currentPosition == persoLib.Perso.Position.jab && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                        {
                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != persoLib.Perso.DirectionHorizontale.droite)
                            {
                                joueur.numFrame = 0;
                                joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                joueur.touche = true;
                                e.listTouches.Add(joueur);
                                joueur.cas = 3;
                                e.touchant = true;
                            }
                        }
                        if (!e.listTouches.Contains(joueur) && System.Math.Abs(diff) < 100 && e.currentPosition == persoLib.Perso.Position.direct && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol && (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0))
                        {
                            joueur.numFrame = 0;
                            joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                            joueur.touche = true;
                            e.listTouches.Add(joueur);
                            joueur.cas = 1;
                            e.touchant = true;
                        }
                    }


                }
                else if (joueur.lastDirectionH == e.lastDirectionH && joueur.lastDirectionH == 0 && diff < 0)
                {

                    // Both facing the zero value with the player on the negative side: kicks reach
                    // 150 and jab and direct reach 100. The kick group, jab and direct hit on the
                    // droite side, while highKick uses gauche.
                    if (!e.listTouches.Contains(joueur) && System.Math.Abs(joueur.position.X - e.position.X) < 150)
                    {
                        if (e.currentPosition == persoLib.Perso.Position.coupPied || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                        {
                            if (joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                            {
                                if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                                {
                                    joueur.touche = true;
                                    joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                    joueur.numFrame = 0;
                                    e.listTouches.Add(joueur);
                                    joueur.cas = 4;
                                    e.touchant = true;

                                }
                            }
                        }
                    }
                    if (!e.listTouches.Contains(joueur) && System.Math.Abs(joueur.position.X - e.position.X) < 130 && e.currentPosition == persoLib.Perso.Position.highKick && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                    {
                        if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                        {
                            joueur.touche = true;
                            joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                            joueur.numFrame = 0;
                            e.listTouches.Add(joueur);
                            joueur.cas = 1;
                            e.touchant = true;
                        }
                    }
                    if (!e.listTouches.Contains(joueur) && System.Math.Abs(diff) < 100 && e.currentPosition == persoLib.Perso.Position.jab && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                    {
                        if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                        {
                            joueur.numFrame = 0;
                            joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                            joueur.touche = true;
                            e.listTouches.Add(joueur);
                            joueur.cas = 4;
                            e.touchant = true;
                        }
                    }
                    if (!e.listTouches.Contains(joueur) && System.Math.Abs(diff) < 100 && e.currentPosition == persoLib.Perso.Position.direct && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                    {
                        if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                        {
                            joueur.numFrame = 0;
                            joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                            joueur.touche = true;
                            e.listTouches.Add(joueur);
                            joueur.cas = 1;
                            e.touchant = true;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resolves one enemy's moves against joueur: first the reactions of a held player, then
        /// the enemy's grab attempt, then its strikes. It runs only while joueur is alive, and it
        /// is the per-enemy method that Update uses.
        /// </summary>
        public void CollisionVD(Ennemi e)
        {
            if (joueur.isAlive())
            {
                // Player minus enemy on positionScreen.X: a positive value means joueur is on the
                // enemy's positive-X side.
                diff = joueur.positionScreen.X - e.positionScreen.X;
                // The knee check reads e, so it fires for whichever enemy is in poingVentre or
                // genou while joueur is held. The side comes from that enemy's facing, with the
                // zero value giving droite. The three throw checks read joueur.persoAttrapeur
                // instead, so they do not depend on e. Their != guards make each reaction start
                // only once.
                if (joueur.currentPosition == persoLib.Perso.Position.attrape)
                {
                    if (e.currentPosition == persoLib.Perso.Position.poingVentre || e.currentPosition == persoLib.Perso.Position.genou)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.toucheGenou;
                        this.MISAJOURPOSITION(joueur);
                        joueur.numFrame = 0;

                        if (e.lastDirectionH == 0)
                            joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                        else
                            joueur.toucheCote = persoLib.Perso.coteAttack.gauche;

                        e.touchant = true;

                    }
                    if (joueur.attrape == true && joueur.persoAttrapeur.currentPosition == persoLib.Perso.Position.planchetteJaponaise && joueur.currentPosition != persoLib.Perso.Position.touchePJ)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.touchePJ;
                        joueur.numFrame = 0;
                    }
                    if (joueur.attrape == true && joueur.persoAttrapeur.currentPosition == persoLib.Perso.Position.projection && joueur.currentPosition != persoLib.Perso.Position.toucheProjection)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.toucheProjection;
                        joueur.numFrame = 0;
                    }
                    if (joueur.attrape == true && joueur.persoAttrapeur.currentPosition == persoLib.Perso.Position.ciseauTete && joueur.currentPosition != persoLib.Perso.Position.toucheCiseauTete)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.toucheCiseauTete;
                        joueur.numFrame = 0;
                    }
                }
                // Grabs and strikes need world position.Y within 20 units, unlike the
                // positionScreen.Y test used by CollisionFP and CollisionMiles.
                if (System.Math.Abs(joueur.position.Y - e.position.Y) < 20)
                {
                    // An enemy already holding someone cannot grab, and each grab below sets
                    // e.attrapeur, which rules out a second grab in the same call. Reaches and
                    // placements mirror the player's grab in CollisionJoueur1. The gap must be
                    // under 110 or 70 when joueur faces the zero value and under 90 when it faces
                    // droite, and joueur lands 50 below or 58 above the enemy's X.
                    if (!e.attrapeur)
                    {
                        if (joueur.lastDirectionH == 0)
                        {
                            if (joueur.lastDirectionH == e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 110 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.attrape)
                            {
                                if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                                {
                                    joueur.currentPosition = persoLib.Perso.Position.attrape;
                                    joueur.touche = false;
                                    joueur.attrape = true;
                                    e.attrapeur = true;
                                    joueur.position.X = e.position.X - 50;
                                    joueur.position.Y = e.position.Y;
                                    joueur.tempPosition.X = e.position.X;
                                    joueur.tempPosition.Y = e.position.Y;
                                    joueur.persoAttrapeur = e;
                                    e.persoAttrape = joueur;
                                    joueur.lastDirectionH = joueur.currentDirectionH = persoLib.Perso.DirectionHorizontale.droite;
                                    joueur.numFrame = 0;
                                    joueur.marcheArriere = false;
                                    // A grabbed joueur also has its input combination reset
                                    // through combos.initCombinaison() and gets a fresh
                                    // listTouches. Hits recorded before the grab therefore no
                                    // longer block the same enemies. CollisionFP and
                                    // CollisionMiles do neither.
                                    joueur.combos.initCombinaison();
                                    joueur.listTouches = new List<Perso>();
                                }
                            }
                            if (joueur.lastDirectionH != e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 70 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape && (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche) && !e.attrapeur)
                            {
                                joueur.currentPosition = persoLib.Perso.Position.attrape;
                                joueur.touche = false;
                                joueur.attrape = true;
                                e.attrapeur = true;
                                joueur.position.X = e.position.X + 58;
                                joueur.position.Y = e.position.Y;
                                joueur.tempPosition.X = e.position.X;
                                joueur.tempPosition.Y = e.position.Y;
                                joueur.persoAttrapeur = e;
                                e.persoAttrape = joueur;
                                joueur.numFrame = 0;
                                joueur.marcheArriere = false;
                                joueur.combos.initCombinaison();
                                joueur.listTouches = new List<Perso>();
                            }
                        }
                        else if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                        {
                            // Player facing droite: opposite facings put joueur 50 below the
                            // enemy's X and keep its facing. Same facings put it 58 above and turn
                            // it to gauche.
                            if (joueur.lastDirectionH != e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 90 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape)
                            {
                                if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                                {
                                    joueur.currentPosition = persoLib.Perso.Position.attrape;
                                    joueur.touche = false;
                                    joueur.attrape = true;
                                    e.attrapeur = true;
                                    joueur.position.X = e.position.X - 50;
                                    joueur.position.Y = e.position.Y;
                                    joueur.tempPosition.X = e.position.X;
                                    joueur.tempPosition.Y = e.position.Y;
                                    joueur.persoAttrapeur = e;
                                    e.persoAttrape = joueur;
                                    joueur.numFrame = 0;
                                    joueur.marcheArriere = false;
                                    joueur.combos.initCombinaison();
                                    joueur.listTouches = new List<Perso>();
                                }
                            }
                            if (joueur.lastDirectionH == e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 90 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape)
                            {
                                if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                                {
                                    joueur.currentPosition = persoLib.Perso.Position.attrape;
                                    joueur.touche = false;
                                    joueur.attrape = true;
                                    e.attrapeur = true;
                                    joueur.position.X = e.position.X + 58;
                                    joueur.position.Y = e.position.Y;
                                    joueur.tempPosition.X = e.position.X;
                                    joueur.tempPosition.Y = e.position.Y;
                                    joueur.persoAttrapeur = e;
                                    e.persoAttrape = joueur;
                                    joueur.lastDirectionH = joueur.currentDirectionH = persoLib.Perso.DirectionHorizontale.gauche;
                                    joueur.marcheArriere = false;
                                    joueur.numFrame = 0;
                                    joueur.combos.initCombinaison();
                                    joueur.listTouches = new List<Perso>();
                                }
                            }

                        }
                    }
                    // Strikes need the enemy not to be in coupDonne and joueur not yet recorded in
                    // e.listTouches. A parade blocks only when the two facings differ.
                    if (!e.coupDonne && !e.listTouches.Contains(joueur))
                    {
                        if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH == e.lastDirectionH)
                        {
                            // While joueur performs ciseauTete, chasse, retourne,
                            // planchetteJaponaise or projection, no enemy strike in this method
                            // can land.
                            if (joueur.currentPosition != persoLib.Perso.Position.ciseauTete && joueur.currentPosition != persoLib.Perso.Position.chasse && joueur.currentPosition != persoLib.Perso.Position.retourne && joueur.currentPosition != persoLib.Perso.Position.planchetteJaponaise && joueur.currentPosition != persoLib.Perso.Position.projection)
                            {
                                // An enemy facing droite hits when joueur is on its positive side,
                                // and an enemy facing the zero value hits when joueur is on its
                                // negative side, whatever joueur's own facing. The kick group here
                                // is highKick, lowKick and middleKick. superDirect has its own,
                                // longer reach, and direct, uppercut and jab form the punch group.
                                if (joueur.lastDirectionH == 0)
                                {
                                    // Example: an enemy facing droite at screen X 400 and joueur
                                    // at 480 give a diff of 80, positive and under 90, so a jab
                                    // lands on the gauche side. At a diff of 150, only superDirect
                                    // (reach under 200) could still land.
                                    if (e.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff > 0)
                                    {
                                        if (System.Math.Abs(diff) < 130)
                                        {
                                            if (e.currentPosition == persoLib.Perso.Position.highKick || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                                            {
                                                if (joueur.currentPosition != persoLib.Perso.Position.auSol)
                                                {
                                                    joueur.touche = true;
                                                    joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                    joueur.numFrame = 0;
                                                    e.listTouches.Add(joueur);
                                                    e.touchant = true;
                                                    joueur.marcheArriere = false;

                                                }

                                            }

                                        }
                                        // superDirect reaches 200 from this side. It is the only
                                        // strike in this branch that also skips a joueur already
                                        // in touche.
                                        if (System.Math.Abs(diff) < 200 && e.currentPosition == persoLib.Perso.Position.superDirect && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                                            {
                                                joueur.touche = true;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                joueur.numFrame = 0;
                                                e.listTouches.Add(joueur);
                                                e.touchant = true;
                                            }
                                        }
                                        if (System.Math.Abs(diff) < 90 && (e.currentPosition == persoLib.Perso.Position.direct || e.currentPosition == persoLib.Perso.Position.uppercut || e.currentPosition == persoLib.Perso.Position.jab) && (joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever))
                                        {
                                            joueur.numFrame = 0;
                                            joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                            joueur.touche = true;
                                            e.listTouches.Add(joueur);
                                            e.touchant = true;
                                            joueur.marcheArriere = false;
                                        }
                                    }
                                    else if (e.lastDirectionH == 0 && diff < 0)
                                    {
                                        // From the other side the reaches change: kicks reach 170,
                                        // superDirect 150 (and it also writes cas 4), and punches
                                        // 130.
                                        if (System.Math.Abs(diff) < 170)
                                        {
                                            if (e.currentPosition == persoLib.Perso.Position.highKick || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                                            {
                                                if (joueur.currentPosition != persoLib.Perso.Position.auSol)
                                                {
                                                    joueur.touche = true;
                                                    joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                                    joueur.numFrame = 0;
                                                    e.listTouches.Add(joueur);
                                                    e.touchant = true;
                                                    joueur.marcheArriere = false;
                                                }

                                            }

                                        }
                                        if (System.Math.Abs(diff) < 150 && e.currentPosition == persoLib.Perso.Position.superDirect && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                                            {
                                                joueur.touche = true;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                                joueur.numFrame = 0;
                                                e.listTouches.Add(joueur);
                                                joueur.cas = 4;
                                                e.touchant = true;
                                            }
                                        }
                                        if (System.Math.Abs(diff) < 130 && (e.currentPosition == persoLib.Perso.Position.direct || e.currentPosition == persoLib.Perso.Position.uppercut || e.currentPosition == persoLib.Perso.Position.jab) && (joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever))
                                        {
                                            joueur.numFrame = 0;
                                            joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                            joueur.touche = true;
                                            e.listTouches.Add(joueur);
                                            e.touchant = true;
                                            joueur.marcheArriere = false;
                                        }
                                    }

                                }
                                else if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                                {
                                    // With joueur facing droite, the reaches become 150 for kicks,
                                    // 200 for superDirect and 92 for punches when the enemy faces
                                    // droite. They become 150, 150 and 92 when the enemy faces the
                                    // zero value.
                                    if (e.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff > 0)
                                    {
                                        if (System.Math.Abs(diff) < 150)
                                        {
                                            if (e.currentPosition == persoLib.Perso.Position.highKick || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                                            {
                                                if (joueur.currentPosition != persoLib.Perso.Position.auSol)
                                                {
                                                    joueur.touche = true;
                                                    joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                    joueur.numFrame = 0;
                                                    e.listTouches.Add(joueur);
                                                    e.touchant = true;
                                                    joueur.marcheArriere = false;
                                                }

                                            }

                                        }
                                        if (System.Math.Abs(diff) < 200 && e.currentPosition == persoLib.Perso.Position.superDirect && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != persoLib.Perso.DirectionHorizontale.droite)
                                            {
                                                joueur.touche = true;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                joueur.numFrame = 0;
                                                e.touchant = true;
                                            }
                                        }
                                        if (System.Math.Abs(diff) < 92 && (e.currentPosition == persoLib.Perso.Position.direct || e.currentPosition == persoLib.Perso.Position.uppercut || e.currentPosition == persoLib.Perso.Position.jab) && (joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever))
                                        {
                                            joueur.numFrame = 0;
                                            joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                            joueur.touche = true;
                                            e.listTouches.Add(joueur);
                                            e.touchant = true;
                                            joueur.marcheArriere = false;
                                        }
                                    }
                                    else if (e.lastDirectionH == 0 && diff < 0)
                                    {
                                        if (System.Math.Abs(diff) < 150)
                                        {
                                            if (e.currentPosition == persoLib.Perso.Position.highKick || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                                            {
                                                if (joueur.currentPosition != persoLib.Perso.Position.auSol)
                                                {
                                                    joueur.touche = true;
                                                    joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                                    joueur.numFrame = 0;
                                                    e.listTouches.Add(joueur);
                                                    e.touchant = true;
                                                    joueur.marcheArriere = false;
                                                }

                                            }

                                        }
                                        // superDirect from this side stores cas 4, as it does in
                                        // the zero-facing branch.
                                        if (System.Math.Abs(diff) < 150 && e.currentPosition == persoLib.Perso.Position.superDirect && joueur.currentPosition != persoLib.Perso.Position.touche && joueur.currentPosition != persoLib.Perso.Position.auSol)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH != 0)
                                            {
                                                joueur.touche = true;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                                joueur.numFrame = 0;
                                                e.listTouches.Add(joueur);
                                                joueur.cas = 4;
                                                e.touchant = true;
                                            }
                                        }
                                        // Every kick and punch that lands in this method clears
                                        // joueur.marcheArriere, while the superDirect hits leave
                                        // it as it was.
                                        if (System.Math.Abs(diff) < 92)
                                        {
                                            if (e.currentPosition == persoLib.Perso.Position.direct || e.currentPosition == persoLib.Perso.Position.uppercut || e.currentPosition == persoLib.Perso.Position.jab)
                                            {
                                                if (joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                                {
                                                    joueur.numFrame = 0;
                                                    joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                                    joueur.touche = true;
                                                    e.listTouches.Add(joueur);
                                                    e.touchant = true;
                                                    joueur.marcheArriere = false;
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Resolves one enemy's moves against joueur in the same way as CollisionVD, with the same
        /// held-player reactions and grab reaches. Its vertical gate uses positionScreen.Y, and it
        /// has no superDirect and no moves that protect joueur. Its grabs do not reset combos or
        /// listTouches. It requires joueur alive and runs only when called directly.
        /// </summary>
        public void CollisionFP(Ennemi e)
        {
            if (joueur.isAlive())
            {
                // Same diff convention as CollisionVD: player minus enemy on positionScreen.X.
                diff = joueur.positionScreen.X - e.positionScreen.X;
                if (joueur.currentPosition == persoLib.Perso.Position.attrape)
                {
                    if (e.currentPosition == persoLib.Perso.Position.poingVentre || e.currentPosition == persoLib.Perso.Position.genou)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.toucheGenou;
                        this.MISAJOURPOSITION(joueur);
                        joueur.numFrame = 0;

                        if (e.lastDirectionH == 0)
                            joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                        else
                            joueur.toucheCote = persoLib.Perso.coteAttack.gauche;

                        e.touchant = true;

                    }
                    if (joueur.attrape == true && joueur.persoAttrapeur.currentPosition == persoLib.Perso.Position.planchetteJaponaise && joueur.currentPosition != persoLib.Perso.Position.touchePJ)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.touchePJ;
                        joueur.numFrame = 0;
                    }
                    if (joueur.attrape == true && joueur.persoAttrapeur.currentPosition == persoLib.Perso.Position.projection && joueur.currentPosition != persoLib.Perso.Position.toucheProjection)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.toucheProjection;
                        joueur.numFrame = 0;
                    }
                    if (joueur.attrape == true && joueur.persoAttrapeur.currentPosition == persoLib.Perso.Position.ciseauTete && joueur.currentPosition != persoLib.Perso.Position.toucheCiseauTete)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.toucheCiseauTete;
                        joueur.numFrame = 0;
                    }
                }
                // Grabs and strikes here compare positionScreen.Y within 20 units rather than
                // world position.Y.
                if (System.Math.Abs(joueur.positionScreen.Y - e.positionScreen.Y) < 20)
                {
                    // The grab branches match CollisionVD's reaches and placements: 110 or 70 for
                    // a zero-facing joueur and 90 for droite, placing joueur 50 below or 58 above
                    // the enemy's X. joueur keeps its combos and its listTouches.
                    if (!e.attrapeur)
                    {
                        if (joueur.lastDirectionH == 0)
                        {
                            if (joueur.lastDirectionH == e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 110 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.attrape)
                            {
                                if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                                {
                                    joueur.currentPosition = persoLib.Perso.Position.attrape;
                                    joueur.touche = false;
                                    joueur.attrape = true;
                                    e.attrapeur = true;
                                    joueur.position.X = e.position.X - 50;
                                    joueur.position.Y = e.position.Y;
                                    joueur.tempPosition.X = e.position.X;
                                    joueur.tempPosition.Y = e.position.Y;
                                    joueur.persoAttrapeur = e;
                                    e.persoAttrape = joueur;
                                    joueur.lastDirectionH = joueur.currentDirectionH = persoLib.Perso.DirectionHorizontale.droite;
                                    joueur.numFrame = 0;
                                    joueur.marcheArriere = false;
                                }
                            }
                            if (joueur.lastDirectionH != e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 70 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape && (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche) && !e.attrapeur)
                            {
                                joueur.currentPosition = persoLib.Perso.Position.attrape;
                                joueur.touche = false;
                                joueur.attrape = true;
                                e.attrapeur = true;
                                joueur.position.X = e.position.X + 58;
                                joueur.position.Y = e.position.Y;
                                joueur.tempPosition.X = e.position.X;
                                joueur.tempPosition.Y = e.position.Y;
                                joueur.persoAttrapeur = e;
                                e.persoAttrape = joueur;
                                joueur.numFrame = 0;
                                joueur.marcheArriere = false;
                            }
                        }
                        else if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                        {
                            if (joueur.lastDirectionH != e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 90 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape)
                            {
                                if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                                {
                                    joueur.currentPosition = persoLib.Perso.Position.attrape;
                                    joueur.touche = false;
                                    joueur.attrape = true;
                                    e.attrapeur = true;
                                    joueur.position.X = e.position.X - 50;
                                    joueur.position.Y = e.position.Y;
                                    joueur.tempPosition.X = e.position.X;
                                    joueur.tempPosition.Y = e.position.Y;
                                    joueur.persoAttrapeur = e;
                                    e.persoAttrape = joueur;
                                    joueur.numFrame = 0;
                                    joueur.marcheArriere = false;
                                }
                            }
                            if (joueur.lastDirectionH == e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 90 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape)
                            {
                                if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                                {
                                    joueur.currentPosition = persoLib.Perso.Position.attrape;
                                    joueur.touche = false;
                                    joueur.attrape = true;
                                    e.attrapeur = true;
                                    joueur.position.X = e.position.X + 58;
                                    joueur.position.Y = e.position.Y;
                                    joueur.tempPosition.X = e.position.X;
                                    joueur.tempPosition.Y = e.position.Y;
                                    joueur.persoAttrapeur = e;
                                    e.persoAttrape = joueur;
                                    joueur.lastDirectionH = joueur.currentDirectionH = persoLib.Perso.DirectionHorizontale.gauche;
                                    joueur.marcheArriere = false;
                                    joueur.numFrame = 0;
                                }
                            }

                        }
                    }
                    // Strike guards are as in CollisionVD, but no move of joueur grants protection
                    // here, so a joueur in chasse or retourne can still be hit.
                    if (!e.coupDonne && !e.listTouches.Contains(joueur))
                    {
                        if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH == e.lastDirectionH)
                        {
                            // Strikes land when an enemy facing droite has joueur on its positive
                            // side, or an enemy facing the zero value has joueur on its negative
                            // side. Kicks (highKick, lowKick, middleKick) reach 130 when joueur
                            // faces the zero value and 150 when it faces droite. Punches (direct,
                            // uppercut, jab) reach 90 or 92.
                            if (joueur.lastDirectionH == 0)
                            {
                                // Example: a diff of 100 with joueur facing the zero value lets a
                                // lowKick land on the gauche side (under 130), but not a jab (90).
                                // With joueur facing droite, the same kick test would allow gaps
                                // up to 150.
                                if (e.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff > 0)
                                {
                                    if (System.Math.Abs(diff) < 130)
                                    {
                                        if (e.currentPosition == persoLib.Perso.Position.highKick || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.auSol)
                                            {
                                                joueur.touche = true;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                joueur.numFrame = 0;
                                                e.listTouches.Add(joueur);
                                                e.touchant = true;
                                                joueur.marcheArriere = false;

                                            }
                                        }

                                    }
                                    if (System.Math.Abs(diff) < 90 && (e.currentPosition == persoLib.Perso.Position.direct || e.currentPosition == persoLib.Perso.Position.uppercut || e.currentPosition == persoLib.Perso.Position.jab) && (joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever))
                                    {
                                        joueur.numFrame = 0;
                                        joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                        joueur.touche = true;
                                        e.listTouches.Add(joueur);
                                        e.touchant = true;
                                        joueur.marcheArriere = false;
                                    }
                                }
                                else if (e.lastDirectionH == 0 && diff < 0)
                                {
                                    // Mirror for an enemy facing the zero value with joueur on its
                                    // negative side: kicks reach 130 and punches 92, with the hit
                                    // side droite.
                                    if (System.Math.Abs(diff) < 130)
                                    {
                                        if (e.currentPosition == persoLib.Perso.Position.highKick || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.auSol)
                                            {
                                                joueur.touche = true;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                                joueur.numFrame = 0;
                                                e.listTouches.Add(joueur);
                                                e.touchant = true;
                                                joueur.marcheArriere = false;
                                            }
                                        }

                                    }
                                    if (System.Math.Abs(diff) < 92 && (e.currentPosition == persoLib.Perso.Position.direct || e.currentPosition == persoLib.Perso.Position.uppercut || e.currentPosition == persoLib.Perso.Position.jab) && (joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever))
                                    {
                                        joueur.numFrame = 0;
                                        joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                        joueur.touche = true;
                                        e.listTouches.Add(joueur);
                                        e.touchant = true;
                                        joueur.marcheArriere = false;
                                    }
                                }

                            }
                            else if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                            {
                                // Same pairing with joueur facing droite: kicks reach 150 and
                                // punches 92, with the hit side gauche.
                                if (e.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff > 0)
                                {
                                    if (System.Math.Abs(diff) < 150)
                                    {
                                        if (e.currentPosition == persoLib.Perso.Position.highKick || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.auSol)
                                            {
                                                joueur.touche = true;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                                joueur.numFrame = 0;
                                                e.listTouches.Add(joueur);
                                                e.touchant = true;
                                                joueur.marcheArriere = false;
                                            }
                                        }

                                    }

                                    if (System.Math.Abs(diff) < 92 && (e.currentPosition == persoLib.Perso.Position.direct || e.currentPosition == persoLib.Perso.Position.uppercut || e.currentPosition == persoLib.Perso.Position.jab) && (joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever))
                                    {
                                        joueur.numFrame = 0;
                                        joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                        joueur.touche = true;
                                        e.listTouches.Add(joueur);
                                        e.touchant = true;
                                        joueur.marcheArriere = false;
                                    }
                                }
                                else if (e.lastDirectionH == 0 && diff < 0)
                                {
                                    // Mirror of the case above for an enemy facing the zero value:
                                    // kicks reach 150 and punches 92, with the hit side droite.
                                    if (System.Math.Abs(diff) < 150)
                                    {
                                        if (e.currentPosition == persoLib.Perso.Position.highKick || e.currentPosition == persoLib.Perso.Position.lowKick || e.currentPosition == persoLib.Perso.Position.middleKick)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.auSol)
                                            {
                                                joueur.touche = true;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                                joueur.numFrame = 0;
                                                e.listTouches.Add(joueur);
                                                e.touchant = true;
                                                joueur.marcheArriere = false;
                                            }
                                        }

                                    }
                                    if (System.Math.Abs(diff) < 92)
                                    {
                                        if (e.currentPosition == persoLib.Perso.Position.direct || e.currentPosition == persoLib.Perso.Position.uppercut || e.currentPosition == persoLib.Perso.Position.jab)
                                        {
                                            if (joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                            {
                                                joueur.numFrame = 0;
                                                joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                                joueur.touche = true;
                                                e.listTouches.Add(joueur);
                                                e.touchant = true;
                                                joueur.marcheArriere = false;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resolves one enemy's highKick and jab against joueur, plus the enemy's grab and the
        /// poingVentre, genou and projection reactions of a held joueur. Grabs reset neither
        /// combos, listTouches nor marcheArriere. Unlike CollisionVD and CollisionFP, it has no
        /// isAlive check on joueur, and it runs only when called directly.
        /// </summary>
        public void CollisionMiles(Ennemi e)
        {

            // Same diff convention as CollisionVD: player minus enemy on positionScreen.X.
            diff = joueur.positionScreen.X - e.positionScreen.X;
            // Only the knee-type hits and projection are handled for a held joueur here. A holder
            // in planchetteJaponaise or ciseauTete gets no reaction in this method.
            if (joueur.currentPosition == persoLib.Perso.Position.attrape)
            {
                if (e.currentPosition == persoLib.Perso.Position.poingVentre || e.currentPosition == persoLib.Perso.Position.genou)
                {
                    joueur.currentPosition = persoLib.Perso.Position.toucheGenou;
                    this.MISAJOURPOSITION(joueur);
                    joueur.numFrame = 0;

                    if (e.lastDirectionH == 0)
                        joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                    else
                        joueur.toucheCote = persoLib.Perso.coteAttack.gauche;

                    e.touchant = true;

                }
                if (joueur.attrape == true && joueur.persoAttrapeur.currentPosition == persoLib.Perso.Position.projection && joueur.currentPosition != persoLib.Perso.Position.toucheProjection)
                {
                    joueur.currentPosition = persoLib.Perso.Position.toucheProjection;
                    joueur.numFrame = 0;
                }

            }
            // positionScreen.Y within 20 units gates the grab, the second pass of held-player
            // checks, and the strikes.
            if (System.Math.Abs(joueur.positionScreen.Y - e.positionScreen.Y) < 20)
            {
                // Grab rules and placements are as in CollisionFP: 110 or 70 for a zero-facing
                // joueur, 90 for droite, with joueur placed 50 below or 58 above the enemy's X.
                if (!e.attrapeur)
                {
                    if (joueur.lastDirectionH == 0)
                    {
                        if (joueur.lastDirectionH == e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 110 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.attrape)
                        {
                            if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                            {
                                joueur.currentPosition = persoLib.Perso.Position.attrape;
                                joueur.touche = false;
                                joueur.attrape = true;
                                e.attrapeur = true;
                                joueur.position.X = e.position.X - 50;
                                joueur.position.Y = e.position.Y;
                                joueur.tempPosition.X = e.position.X;
                                joueur.tempPosition.Y = e.position.Y;
                                joueur.persoAttrapeur = e;
                                e.persoAttrape = joueur;
                                joueur.lastDirectionH = joueur.currentDirectionH = persoLib.Perso.DirectionHorizontale.droite;
                                joueur.numFrame = 0;
                            }
                        }
                        if (joueur.lastDirectionH != e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 70 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape && (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche) && !e.attrapeur)
                        {
                            joueur.currentPosition = persoLib.Perso.Position.attrape;
                            joueur.touche = false;
                            joueur.attrape = true;
                            e.attrapeur = true;
                            joueur.position.X = e.position.X + 58;
                            joueur.position.Y = e.position.Y;
                            joueur.tempPosition.X = e.position.X;
                            joueur.tempPosition.Y = e.position.Y;
                            joueur.persoAttrapeur = e;
                            e.persoAttrape = joueur;
                            joueur.numFrame = 0;
                        }
                    }
                    else if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                    {
                        if (joueur.lastDirectionH != e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 90 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape)
                        {
                            if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                            {
                                joueur.currentPosition = persoLib.Perso.Position.attrape;
                                joueur.touche = false;
                                joueur.attrape = true;
                                e.attrapeur = true;
                                joueur.position.X = e.position.X - 50;
                                joueur.position.Y = e.position.Y;
                                joueur.tempPosition.X = e.position.X;
                                joueur.tempPosition.Y = e.position.Y;
                                joueur.persoAttrapeur = e;
                                e.persoAttrape = joueur;
                                joueur.numFrame = 0;
                            }
                        }
                        if (joueur.lastDirectionH == e.lastDirectionH && System.Math.Abs(joueur.position.X - e.position.X) < 90 && e.currentPosition == persoLib.Perso.Position.attrapeur && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.attrape)
                        {
                            if (joueur.currentPosition == persoLib.Perso.Position.marche || joueur.currentPosition == persoLib.Perso.Position.enGarde || joueur.currentPosition == persoLib.Perso.Position.parade || joueur.currentPosition == persoLib.Perso.Position.touche)
                            {
                                joueur.currentPosition = persoLib.Perso.Position.attrape;
                                joueur.touche = false;
                                joueur.attrape = true;
                                e.attrapeur = true;
                                joueur.position.X = e.position.X + 58;
                                joueur.position.Y = e.position.Y;
                                joueur.tempPosition.X = e.position.X;
                                joueur.tempPosition.Y = e.position.Y;
                                joueur.persoAttrapeur = e;
                                e.persoAttrape = joueur;
                                joueur.lastDirectionH = joueur.currentDirectionH = persoLib.Perso.DirectionHorizontale.gauche;
                                joueur.numFrame = 0;
                            }
                        }

                    }
                }
                // The held-player checks run a second time, after the grab attempt and inside the
                // Y test. They therefore see whatever state the grab code just above may have set
                // during this same call.
                if (joueur.currentPosition == persoLib.Perso.Position.attrape)
                {
                    if (e.currentPosition == persoLib.Perso.Position.poingVentre || e.currentPosition == persoLib.Perso.Position.genou)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.toucheGenou;
                        this.MISAJOURPOSITION(joueur);
                        joueur.numFrame = 0;

                        if (e.lastDirectionH == 0)
                            joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                        else
                            joueur.toucheCote = persoLib.Perso.coteAttack.gauche;

                        e.touchant = true;

                    }
                    if (joueur.attrape == true && joueur.persoAttrapeur.currentPosition == persoLib.Perso.Position.projection && joueur.currentPosition != persoLib.Perso.Position.toucheProjection)
                    {
                        joueur.currentPosition = persoLib.Perso.Position.toucheProjection;
                        joueur.numFrame = 0;
                    }
                }
                // Strike guards are as in CollisionFP: an enemy in coupDonne, or one whose
                // listTouches already holds joueur, cannot hit.
                if (!e.coupDonne && !e.listTouches.Contains(joueur))
                {
                    if (joueur.currentPosition != persoLib.Perso.Position.parade || joueur.lastDirectionH == e.lastDirectionH)
                    {
                        // highKick reaches 130 when joueur faces the zero value and 150 when it
                        // faces droite, and jab reaches 90 or 92. Both skip a joueur in auSol or
                        // seRelever, and neither clears marcheArriere.
                        if (joueur.lastDirectionH == 0)
                        {
                            if (e.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff > 0)
                            {
                                if (System.Math.Abs(diff) < 130)
                                {
                                    // Example: a diff of 140 with joueur facing the zero value
                                    // fails this 130 test. The same gap with joueur facing droite
                                    // passes the 150 test in the branch below.
                                    if (e.currentPosition == persoLib.Perso.Position.highKick && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                    {
                                        joueur.touche = true;
                                        joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                        joueur.numFrame = 0;
                                        e.listTouches.Add(joueur);
                                        e.touchant = true;
                                    }


                                }
                                if (System.Math.Abs(diff) < 90 && e.currentPosition == persoLib.Perso.Position.jab && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                {
                                    joueur.numFrame = 0;
                                    joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                    joueur.touche = true;
                                    e.listTouches.Add(joueur);
                                    e.touchant = true;
                                }

                            }
                            else if (e.lastDirectionH == 0 && diff < 0)
                            {
                                if (System.Math.Abs(diff) < 130)
                                {
                                    // Mirror for an enemy facing the zero value with joueur on its
                                    // negative side: highKick reaches 130 and jab 92, with the hit
                                    // side droite.
                                    if (e.currentPosition == persoLib.Perso.Position.highKick && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                    {
                                        joueur.touche = true;
                                        joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                        joueur.numFrame = 0;
                                        e.listTouches.Add(joueur);
                                        e.touchant = true;
                                    }

                                }
                                if (System.Math.Abs(diff) < 92 && e.currentPosition == persoLib.Perso.Position.jab && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                {
                                    joueur.numFrame = 0;
                                    joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                    joueur.touche = true;
                                    e.listTouches.Add(joueur);
                                    e.touchant = true;
                                }

                            }
                        }
                        else if (joueur.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite)
                        {
                            // Joueur facing droite and an enemy facing droite with joueur on its
                            // positive side: highKick reaches 150 and jab 92, with the hit side
                            // gauche.
                            if (e.lastDirectionH == persoLib.Perso.DirectionHorizontale.droite && diff > 0)
                            {
                                if (System.Math.Abs(diff) < 150)
                                {
                                    if (e.currentPosition == persoLib.Perso.Position.highKick && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                    {
                                        joueur.touche = true;
                                        joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                        joueur.numFrame = 0;
                                        e.listTouches.Add(joueur);
                                        e.touchant = true;
                                    }


                                }

                                if (System.Math.Abs(diff) < 92 && e.currentPosition == persoLib.Perso.Position.jab && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                {
                                    joueur.numFrame = 0;
                                    joueur.toucheCote = persoLib.Perso.coteAttack.gauche;
                                    joueur.touche = true;
                                    e.listTouches.Add(joueur);
                                    e.touchant = true;
                                }
                            }
                            else if (e.lastDirectionH == 0 && diff < 0)
                            {
                                if (System.Math.Abs(diff) < 150)
                                {
                                    // Last mirror, for an enemy facing the zero value with joueur
                                    // on its negative side: highKick reaches 150 and jab 92, both
                                    // hitting on the droite side.
                                    if (e.currentPosition == persoLib.Perso.Position.highKick && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                    {
                                        joueur.touche = true;
                                        joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                        joueur.numFrame = 0;
                                        e.listTouches.Add(joueur);
                                        e.touchant = true;
                                    }

                                }
                                if (System.Math.Abs(diff) < 92 && e.currentPosition == persoLib.Perso.Position.jab && joueur.currentPosition != persoLib.Perso.Position.auSol && joueur.currentPosition != persoLib.Perso.Position.seRelever)
                                {
                                    joueur.numFrame = 0;
                                    joueur.toucheCote = persoLib.Perso.coteAttack.droite;
                                    joueur.touche = true;
                                    e.listTouches.Add(joueur);
                                    e.touchant = true;
                                }

                            }

                        }
                    }
                }

            }
        }
        #endregion
    }
}
