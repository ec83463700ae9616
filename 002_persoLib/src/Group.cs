/*
 * Keeps a fixed set of enemies with a parallel alive flag per slot, and passes player
 * registration, per-frame updates and drawing on to them. Only the first nbEnnemi slots of both
 * arrays are visited, so both must hold at least that many entries.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace persoLib
{
    public class Group
    {
        public Ennemi[] ennemi;
        public int nbEnnemi;
        public bool[] alive;

        /// <summary>
        /// Forwards the player to every slot, whether it is alive or not.
        /// </summary>
        public void addJoueur(Joueur p, bool cible)
        {
            for (int i = 0; i < nbEnnemi;i++)
            {
                ennemi[i].addJoueur(p,cible);
            }
        }

        public void Update(Level l)
        {
            for (int i = 0; i < nbEnnemi; i++)
            {
                if (alive[i])
                {
                    ennemi[i].Update(l);
                }
                // Checked after the update, so an enemy that reaches kill this frame is flagged
                // dead at once and skipped from then on.
                if (ennemi[i].etat == Perso.StatePerso.kill)
                {
                    alive[i] = false;
                }
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            for (int i = 0;i<nbEnnemi;i++)
            {
                if (alive[i])
                {
                    ennemi[i].Draw(spriteBatch, Color.White);
                }
            }
        }
    }
}
