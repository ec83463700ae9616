using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace persoLib
{
	public class Eclat
	{
		public bool alive;
		public int x, y;
		public int cpt;

		/// <summary>
		/// Initialisation d'un éclat
		/// </summary>
		/// <param name="x">Position en x</param>
		/// <param name="y">Position en y</param>
		public Eclat(int x, int y)
		{
			this.x = x;
			this.y = y;
			alive = true;
			cpt = 0;
		}

		/// <summary>
		/// Fonction Update pour les Eclats, demo
		/// </summary>
		public void Update()
		{
			// A shard lives for 7 updates (cpt goes from 0 to 6) and then Pluie replaces it.
			if (cpt > 5)
			{
				alive = false;
			}
			else
				++cpt;
		}
	}
}
