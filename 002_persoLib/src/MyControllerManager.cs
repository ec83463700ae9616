using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace persoLib
{
    /// <summary>
    /// Reads each player's game pad once a frame and turns it into the hero's walk, combo presses,
    /// blocks, dodges and grab moves. Presses and releases are found against Joueur.previousG.
    /// </summary>
    public class MyControllerManager
    {
        List<Joueur> listeJoueurs;
        MyCollisionManager myColm;

        /// <summary>
        /// The collision manager is the one the players walk through (Perso.gestionMarche).
        /// </summary>
        public MyControllerManager(MyCollisionManager m)
        {
            listeJoueurs = new List<Joueur>();
            myColm = m;
        }

        public void addJoueur(Joueur j)
        {
            listeJoueurs.Add(j);
        }

        /// <summary>
        /// Every player held reads the pad pi from now on.
        /// </summary>
        public void setGamer(PlayerIndex pi)
        {
            foreach (Joueur j in listeJoueurs)
            {
                j.index = pi;
            }
        }

        public void Update()
        {
            foreach (Joueur j in listeJoueurs)
            {
                UpdateJoueur(j, GamePad.GetState(j.index));
            }
        }

        /// <summary>
        /// Handles one pad state for one player, then keeps it in joueur.previousG. Attacks only
        /// queue into the combo; Joueur.Update plays them. Block, duck and back dodge start while
        /// held and end on release; the walk runs while a direction is held and the hero is free.
        /// </summary>
        public void UpdateJoueur(Joueur joueur, GamePadState keys)
        {
            GamePadState previous = joueur.previousG;

            // Stick beyond 0.5 or D-pad, as in the menus; a positive Y on the stick is up.
            bool gauche = keys.ThumbSticks.Left.X < -0.5f || keys.DPad.Left == ButtonState.Pressed;
            bool droite = keys.ThumbSticks.Left.X > 0.5f || keys.DPad.Right == ButtonState.Pressed;
            bool haut = keys.ThumbSticks.Left.Y > 0.5f || keys.DPad.Up == ButtonState.Pressed;
            bool bas = keys.ThumbSticks.Left.Y < -0.5f || keys.DPad.Down == ButtonState.Pressed;
            bool gaucheAvant = previous.ThumbSticks.Left.X < -0.5f || previous.DPad.Left == ButtonState.Pressed;
            bool droiteAvant = previous.ThumbSticks.Left.X > 0.5f || previous.DPad.Right == ButtonState.Pressed;
            bool hautAvant = previous.ThumbSticks.Left.Y > 0.5f || previous.DPad.Up == ButtonState.Pressed;
            bool basAvant = previous.ThumbSticks.Left.Y < -0.5f || previous.DPad.Down == ButtonState.Pressed;

            bool parade = keys.Buttons.RightShoulder == ButtonState.Pressed || keys.Triggers.Right > 0.5f;
            bool paradeAvant = previous.Buttons.RightShoulder == ButtonState.Pressed || previous.Triggers.Right > 0.5f;
            bool esquiveBas = keys.Buttons.LeftShoulder == ButtonState.Pressed || keys.Triggers.Left > 0.5f;
            bool esquiveBasAvant = previous.Buttons.LeftShoulder == ButtonState.Pressed || previous.Triggers.Left > 0.5f;
            bool esquiveArriere = keys.Buttons.B == ButtonState.Pressed;
            bool esquiveArriereAvant = previous.Buttons.B == ButtonState.Pressed;

            bool poing = keys.Buttons.X == ButtonState.Pressed && previous.Buttons.X == ButtonState.Released;
            bool pied = keys.Buttons.A == ButtonState.Pressed && previous.Buttons.A == ButtonState.Released;
            bool attrape = keys.Buttons.Y == ButtonState.Pressed && previous.Buttons.Y == ButtonState.Released;

            // attrapeur is set by MyCollisionManager only once an enemy is really held; the
            // follow-ups need the held fighter (gestionPoingVentre reads persoAttrape).
            if (joueur.attrapeur && joueur.currentPosition == Perso.Position.attrapeur)
            {
                if (poing)
                    joueur.parametresPoingVentre();
                else if (pied)
                    joueur.parametresGenou();
                else if (esquiveArriere && !esquiveArriereAvant)
                    joueur.parametresProjection();
                else if (attrape)
                    joueur.parametresPJ();
                else if (esquiveBas && !esquiveBasAvant)
                    joueur.parametresCiseauTete();
            }
            else
            {
                if (poing)
                    joueur.combos.addTouche(Combinaison.Touche.poing);
                if (pied)
                    joueur.combos.addTouche(Combinaison.Touche.pied);
                if (attrape)
                    joueur.parametresAttrapeur();
                if (parade)
                    joueur.parametresParade();
                if (esquiveBas)
                    joueur.parametresEsquiveBas();
                // Each checks the facing itself, so only the one away from it starts.
                if (esquiveArriere)
                {
                    joueur.parametresEsquiveArriereGauche();
                    joueur.parametresEsquiveArriereDroite();
                }
            }
            if (paradeAvant && !parade)
                joueur.parametresFinParade();
            if (esquiveBasAvant && !esquiveBas)
                joueur.parametresFinEsquiveBas();
            if (esquiveArriereAvant && !esquiveArriere)
                joueur.parametresFinEsquiveArriere();

            // Fresh presses go into the combo for the back kick and the machine-gun punches.
            if (gauche && !gaucheAvant)
                joueur.combos.addTouche(Combinaison.Touche.gauche);
            else if (droite && !droiteAvant)
                joueur.combos.addTouche(Combinaison.Touche.droite);

            // Releases first, so a direction still held keeps the walk going this frame.
            if ((gaucheAvant || droiteAvant) && !gauche && !droite)
                joueur.parametresFinMarcheHorizontale();
            if ((hautAvant || basAvant) && !haut && !bas)
                joueur.parametresFinMarcheVerticale();

            // The hero turns and walks only from guard or walk, so a direction pressed during a
            // move leaves the facing that nextMove compares it with.
            if (joueur.currentPosition == Perso.Position.enGarde || joueur.currentPosition == Perso.Position.marche)
            {
                if (gauche || droite)
                {
                    joueur.currentDirectionH = joueur.lastDirectionH = gauche ? Perso.DirectionHorizontale.gauche : Perso.DirectionHorizontale.droite;
                    joueur.parametresMarcheHorizontale();
                }
                else
                    joueur.currentDirectionH = Perso.DirectionHorizontale.aucune;
                if (haut || bas)
                {
                    joueur.currentDirectionV = haut ? Perso.DirectionVerticale.haut : Perso.DirectionVerticale.bas;
                    joueur.parametresMarcheVerticale();
                }
                else
                    joueur.currentDirectionV = Perso.DirectionVerticale.aucune;
            }

            joueur.previousG = keys;
        }
    }
}
