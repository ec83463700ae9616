using System;

namespace persoLib
{
	public class Goutte
	{
		private static Random rand = new Random();

		public bool alive;
		public int x, y;
		public int typePluie;
		private int yMax;

		/// <summary>
		/// Initialisation d'une goutte
		/// </summary>
		/// <param name="x">Position en x</param>
		/// <param name="y">Position en y</param>
		/// <param name="yMax">Ligne du sol où la goutte disparaît</param>
		public Goutte(int x, int y, int yMax)
		{
			this.x = x;
			this.y = y;
			this.yMax = yMax;
			typePluie = rand.Next(0, 3);
			alive = true;
		}

		/// <summary>
		/// Fonction Update pour les Gouttes : la goutte tombe jusqu'au sol
		/// </summary>
		public void Update()
		{
			y += 20 + 5 * typePluie;
			if (y > yMax)
			{
				alive = false;
			}
		}
	}
}
