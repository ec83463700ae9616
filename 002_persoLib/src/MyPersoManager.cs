/*
 * Keeps the player and all enemies in one list and updates them each frame. After each update it
 * reorders the list with the characters' own comparison. It draws only the player and the active
 * enemies, in list order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using persoLib;



namespace persoLib
{
    public class MyPersoManager
    {
        List<Perso> listePersos;
        Joueur joueur;

        public MyPersoManager()
        {
            listePersos = new List<Perso>();
        }

        public void addJoueur(Joueur p)
        {
            listePersos.Add(p);
            joueur = p;
        }
        public void addEnnemi(Ennemi e)
        {
            listePersos.Add(e);
        }

        /// <summary>
        /// Enemies are added one by one, so each member of a group is updated and drawn on its own.
        /// </summary>
        public void addGroup(Group g)
        {
            foreach (Ennemi e in g.ennemi)
            {
                addEnnemi(e);
            }
        }

        /// <summary>
        /// A dead enemy is switched off after its update and skipped from then on, though it stays
        /// in the list. Sorting comes after the loop because changing a List inside foreach makes
        /// the enumerator throw.
        /// </summary>
        public void Update(Level l)
        {
            foreach (Perso p in listePersos)
            {
                if (p is Ennemi && ((Ennemi)p).actif)
                {
                    p.Update(l);
                    if (p.dead == true)
                        ((Ennemi)p).actif = false;
                }
                else if (p is Joueur)
                {
                    p.Update(l);
                }
            }
            listePersos.Sort();

        }

        //valeur de retour si 1 -> fin de la partie
        public bool endGame()
        {
            // Needs addJoueur to have been called first, as joueur is null until then.
            return !joueur.isAlive();
        }



        public void DrawReflet(SpriteBatch spriteBatch)
        {
            float rotation;
            foreach (Perso p in listePersos)
            {
                if (p.isAlive() && p.currentPosition != Perso.Position.auSol)
                    rotation = -0.7f;
                else
                    rotation = -0.5f;
                if ((p is Ennemi && ((Ennemi)p).actif) || p is Joueur)
                    p.DrawReflet(spriteBatch, rotation);
            }
        }

        public void Draw(SpriteBatch spriteBatch,Color color)
        {
            foreach (Perso p in listePersos)
            {
                if ((p is Ennemi && ((Ennemi)p).actif) || p is Joueur)
                    p.Draw(spriteBatch, color);
            }
        }
    }
}
