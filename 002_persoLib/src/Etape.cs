#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace persoLib
{
	public class Etape
	{
		// Variables globales
		public int xDebut;					// Début de l'étape (phase d'apparition des monstres)
		public int xFin;					// Fin de l'étape
		private int nbVagues;				// Nombre de vagues
		public int currentVague;			// Vague actuelle
		public Vague[] vague;				// Tableau de vague
		public bool start, end;				// Étape commencée et terminée

		/// <summary>
		/// An étape is one screen wide: xFin = xDebut + 1280, for example 550 gives 1830.
		/// </summary>
		public Etape(int xD, int nb) {

			this.xDebut = xD;
			this.xFin = xD + 1280;
			this.nbVagues = nb;
			// This array is overwritten by the zone factories, so nb should match the length of
			// the array they assign.
			this.vague = new Vague[nbVagues];
			this.end = false;
			this.start = false;
		}

		/// <summary>
		/// L'update de l'étape
		/// Vérifie l'état des étapes
		/// </summary>
		public void Update() {

			// Si cette étape est commencée et non terminée
			if (this.start && !this.end) {

				// Mise à jour de la vague actuelle
				vague[this.currentVague].Update();

				// Si la vague est terminée
				if (this.vague[this.currentVague].End()) {

					// Si ce n'est pas la dernière vague, on passe à la vague suivante
					if (this.currentVague + 1 < this.nbVagues) {

						// The next wave is started as soon as the current one ends, so waves run
						// strictly one after another.
						++this.currentVague;
						this.vague[this.currentVague].Start();
					}
					// Sinon l'étape est terminée
					else {
						this.end = true;
					}
				}
			}
		}

		/// <summary>
		/// Start l'étape (utilisé lors d'un respawn)
		/// </summary>
		public void Start() {

			this.start = true;

			// Active la première vague
			vague[this.currentVague].Start();
		}

		/// <summary>
		/// Fonction qui retourne si l'étape est terminée ou non
		/// </summary>
		/// <returns>Étape terminée ou pas</returns>
		public bool End() {

			return this.end;
		}

		/// <summary>
		/// Permet d'assigner des ennemis à chaque vague
		/// </summary>
		/// <param name="i">Numéro de la vague</param>
		/// <param name="e">Tableau d'ennemi</param>
		public void addEnnemis(int i, Ennemi[] e) {

			this.vague[i].addEnnemis(e);
		}

		/// <summary>
		/// Création de l'ensemble des parties de la première zone
		/// </summary>
		/// <returns></returns>
		public static Partie[] EtapesZone1() {
			// Zone 1 is a single part of five stages, and the last stage, at 6912, is the boss.
			Partie[] mapZone1 = new Partie[1];

			mapZone1[0] = new Partie(5);
			mapZone1[0].etapes = new Etape[5];

			mapZone1[0].etapes[0] = new Etape(550, 2);
			mapZone1[0].etapes[0].vague = Vague.VaguesZone1_0();

			mapZone1[0].etapes[1] = new Etape(2600, 2);
			mapZone1[0].etapes[1].vague = Vague.VaguesZone1_1();

			mapZone1[0].etapes[2] = new Etape(4150, 2);
			mapZone1[0].etapes[2].vague = Vague.VaguesZone1_2();

			mapZone1[0].etapes[3] = new Etape(5600, 2);
			mapZone1[0].etapes[3].vague = Vague.VaguesZone1_3();

			mapZone1[0].etapes[4] = new Etape(6912, 2);
			mapZone1[0].etapes[4].vague = Vague.VaguesZone1_Boss();

			return mapZone1;
		}
		

		/// <summary>
		/// Création de l'ensemble des parties de la second zone
		/// </summary>
		/// <returns></returns>
		public static Partie[] EtapesZone2() {
			Partie[] j = new Partie[3];

			j[0] = new Partie(4);
			j[0].etapes = new Etape[4];

			j[0].etapes[0] = new Etape(100, 1);
			j[0].etapes[0].vague = Vague.VaguesZone2_0();

			j[0].etapes[1] = new Etape(2000, 2);
			j[0].etapes[1].vague = Vague.VaguesZone2_1();

			j[0].etapes[2] = new Etape(4600, 3);
			j[0].etapes[2].vague = Vague.VaguesZone2_2();

			j[0].etapes[3] = new Etape(6500, 2);
			j[0].etapes[3].vague = Vague.VaguesZone2_3();

			j[1] = new Partie(2);
			j[1].etapes = new Etape[2];

			j[1].etapes[0] = new Etape(1000, 2);
			j[1].etapes[0].vague = Vague.VaguesZone2_4();

			j[1].etapes[1] = new Etape(2300, 2);
			j[1].etapes[1].vague = Vague.VaguesZone2_5();

			j[2] = new Partie(1);
			j[2].etapes = new Etape[1];

			j[2].etapes[0] = new Etape(0, 1);
			j[2].etapes[0].vague = Vague.VaguesZone2_Boss();

			return j;
		}

		/// <summary>
		/// Création de l'ensemble des parties de la troisème zone
		/// </summary>
		/// <returns></returns>
		public static Partie[] EtapesZone3() {
			Partie[] j = new Partie[3];

			j[0] = new Partie(2);
			j[0].etapes = new Etape[2];

			j[0].etapes[0] = new Etape(100, 2);
			j[0].etapes[0].vague = Vague.VaguesZone3_0();

			j[0].etapes[1] = new Etape(2000, 2);
			j[0].etapes[1].vague = Vague.VaguesZone3_1();

			j[1] = new Partie(2);
			j[1].etapes = new Etape[2];

			j[1].etapes[0] = new Etape(700, 2);
			j[1].etapes[0].vague = Vague.VaguesZone3_2();

			j[1].etapes[1] = new Etape(2300, 2);
			j[1].etapes[1].vague = Vague.VaguesZone3_3();

			j[2] = new Partie(1);
			j[2].etapes = new Etape[1];

			j[2].etapes[0] = new Etape(0, 1);
			j[2].etapes[0].vague = Vague.VaguesZone3_Boss();

			return j;
		}

		/// <summary>
		/// Création de l'ensemble des parties de la quatrième zone
		/// </summary>
		/// <returns></returns>
		public static Partie[] EtapesZone4() {
			Partie[] j = new Partie[2];

			j[0] = new Partie(2);
			j[0].etapes = new Etape[2];

			j[0].etapes[0] = new Etape(1000, 5);
			j[0].etapes[0].vague = Vague.VaguesZone4_0();

			j[0].etapes[1] = new Etape(2300, 3);
			j[0].etapes[1].vague = Vague.VaguesZone4_1();

			j[1] = new Partie(2);
			j[1].etapes = new Etape[2];

			j[1].etapes[0] = new Etape(1000, 2);
			j[1].etapes[0].vague = Vague.VaguesZone4_2();

			j[1].etapes[1] = new Etape(2300, 2);
			j[1].etapes[1].vague = Vague.VaguesZone4_3();

			return j;
		}

		/// <summary>
		/// Création de l'ensemble des parties de la cinquième zone
		/// </summary>
		/// <returns></returns>
		public static Partie[] EtapesZone5() {
			Partie[] j = new Partie[1];

			j[0] = new Partie(1);
			j[0].etapes = new Etape[1];

			j[0].etapes[0] = new Etape(0, 1);
			j[0].etapes[0].vague = Vague.VaguesZone5_Boss();

			return j;
		}

		/// <summary>
		/// Création de l'ensemble des étapes du niveau soviétique
		/// </summary>
		/// <returns></returns>
		public static Etape[] EtapesSovietLevel() {
			Etape[] j = new Etape[5];

			// The wave counts given here can differ from the zone 2 arrays reused on each line,
			// and only the reused arrays' lengths decide whether Update can index them.
			j[0] = new Etape(2000, 5);
			j[0].vague = Vague.VaguesZone2_0();

			j[1] = new Etape(4600, 3);
			j[1].vague = Vague.VaguesZone2_1();

			j[2] = new Etape(6800, 5);
			j[2].vague = Vague.VaguesZone2_2();

			j[3] = new Etape(0, 1);
			j[3].vague = Vague.VaguesZone2_3();

			// Declared with 0 waves, but the boss array assigned on the next line replaces the
			// empty one.
			j[4] = new Etape(6912, 0);
			j[4].vague = Vague.VaguesZone2_Boss();

			return j;
		}
	}
}
