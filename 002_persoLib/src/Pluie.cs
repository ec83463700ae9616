/*
 * Simulates rain as two fixed pools of particles, 500 drops (Goutte) and 1200 splashes (Eclat),
 * filled with random positions when the object is built. Each Update first replaces dead particles
 * in place with new random ones, then advances every particle, so the pools never grow or shrink.
 * LoadContent must run before either Draw method, since the textures stay null until then. Both
 * Draw methods open and close their own SpriteBatch batch and shift particles left by the map
 * offset x.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace persoLib
{
	public class Pluie
	{
		// Textures des particules
		private Texture2D[] pluie;
		private Texture2D eclat;
		private Texture2D eclat2;

		// Variables globales
		private Goutte[] gouttes;
		private Eclat[] eclats;
		/// <summary>
		/// These counts size both arrays and bound every loop, so changing one keeps the arrays and
		/// loops in step.
		/// </summary>
		private int nbGouttes = 500;
		private int nbEclats = 1200;

		/// <summary>
		/// Initialisation des données de la pluie
		/// </summary>
		public Pluie()
		{
			this.gouttes = new Goutte[nbGouttes];
			this.eclats = new Eclat[nbEclats];

			Random rand = new Random((int)DateTime.Now.Ticks);
			this.pluie = new Texture2D[3];
			for (int i = 0; i < nbGouttes; ++i)
			{
				this.gouttes[i] = new Goutte(rand.Next(0, 8600), rand.Next(-100, 320), rand.Next(400, 720));
			}
			for (int i = 0; i < nbEclats; ++i)
			{
				this.eclats[i] = new Eclat(rand.Next(0, 8192), rand.Next(400, 720));
			}
		}

		/// <summary>
		/// Chargement des textures de la pluie
		/// </summary>
		/// <param name="Content">Jeu</param>
		public void LoadContent(ContentManager Content)
		{
			this.pluie[0] = Content.Load<Texture2D>("Zone1/pluie");
			this.pluie[1] = Content.Load<Texture2D>("Zone1/pluie2");
			this.pluie[2] = Content.Load<Texture2D>("Zone1/pluie3");
			this.eclat = Content.Load<Texture2D>("Zone1/eclat");
			this.eclat2 = Content.Load<Texture2D>("Zone1/eclat2");
		}

		/// <summary>
		/// Update de la pluie
		/// </summary>
		public void Update()
		{
			// A new generator is seeded from the clock on each call.
			Random rand = new Random((int)DateTime.Now.Ticks);

			for (int i = 0; i < nbGouttes; ++i)
			{
				if (!this.gouttes[i].alive)
				{
					this.gouttes[i] = new Goutte(rand.Next(0, 8600), rand.Next(-100, 320), rand.Next(400, 720));
				}
			}

			for (int i = 0; i < nbEclats; ++i)
			{
				if (!this.eclats[i].alive)
				{
					// A splash starts at cpt 0, and the update later in this same call raises it
					// to 1; it then lives through cpt 6 and is marked dead on its seventh update,
					// to be replaced on the next call.
					this.eclats[i] = new Eclat(rand.Next(0, 8192), rand.Next(400, 720));
				}
			}

			for (int i = 0; i < nbGouttes; ++i)
			{
				this.gouttes[i].Update();
			}

			for (int i = 0; i < nbEclats; ++i)
			{
				this.eclats[i].Update();
			}
		}

		/// <summary>
		/// Dessin des gouttes de pluie
		/// </summary>
		/// <param name="spriteBatch">Écran</param>
		/// <param name="x">Position par rapport à la map</param>
		public void DrawGouttes(SpriteBatch spriteBatch, float x)
		{
			spriteBatch.Begin();
			for (int i = 0; i < this.nbGouttes; ++i)
			{
				if (this.gouttes[i].alive)
				{
					// Subtracting x turns map coordinates into screen coordinates; the source
					// rectangle covers the whole texture, so the drop is drawn unscaled.
					spriteBatch.Draw(this.pluie[this.gouttes[i].typePluie],
						new Rectangle((int)(this.gouttes[i].x - x), this.gouttes[i].y, this.pluie[this.gouttes[i].typePluie].Width, this.pluie[this.gouttes[i].typePluie].Height),
						new Rectangle(0, 0, this.pluie[this.gouttes[i].typePluie].Width, this.pluie[this.gouttes[i].typePluie].Height),
						Color.White,
						0f,
						new Vector2(0,0),
						SpriteEffects.None,
						1f);
				}
			}
			spriteBatch.End();
		}

		/// <summary>
		/// Dessin des éclats de pluie
		/// </summary>
		/// <param name="spriteBatch">Écran</param>
		/// <param name="x">Position par rapport à la map</param>
		public void DrawEclats(SpriteBatch spriteBatch, float x)
		{
			spriteBatch.Begin();
			for (int i = 0; i < nbEclats; ++i)
			{
				if (this.eclats[i].alive)
				{
					// With cpt advanced as in Update, a splash is drawn once with eclat at alpha
					// 50 (cpt 1), then five times with eclat2 at alpha 30 of 255 (cpt 2 to 6).
					if (this.eclats[i].cpt < 2)
					{
						spriteBatch.Draw(this.eclat,
							new Vector2(this.eclats[i].x - x, this.eclats[i].y),
							new Color((byte)255, (byte)255, (byte)255, (byte)50));
					}
					else
					{
						spriteBatch.Draw(this.eclat2,
							new Vector2(this.eclats[i].x - x, this.eclats[i].y),
							new Color((byte)255, (byte)255, (byte)255, (byte)30));
					}
				}
			}
			spriteBatch.End();
		}
	}
}
