#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace persoLib
{
	/// <summary>
	/// Classe de l'écran d'accueil du jeu
	/// </summary>
	public class MainScreen
	{
		#region Constantes

		private string trialEdition = "Trial Edition";

		#endregion

		#region Variables

		// Curseur de la position du menu
		private int cursor;

		// Variable stockant le choix du joueur
		private int choix;

		// Polices du menu
		private SpriteFont normal;
		private SpriteFont bold;
		private SpriteFont option1;
		private SpriteFont option2;
		private SpriteFont option3;

		// Couleur des options
		private Color color1, color2, color3;

		// Spritebatch du jeu
		private SpriteBatch spriteBatch;

		// Texture des boutons
		private Texture2D lettreA, lettreB, lettreX;

		// Logo du jeu
		private Texture2D logo;

		// Texture de notification du mode d'essai du jeu
		private Texture2D trialBande;

		// Positions des différents textes du menu
		private Vector2 positionLettreA;
		private Vector2 positionLettreX;
		private Vector2 positionOption1;
		private Vector2 positionOption2;
		private Vector2 positionOption3;
		private Vector2 pos1;
		private Vector2 pos2;
		private Vector2 pos3;
		private Vector2 pos4;

		// Les Options du menu
		private MenuTitreImg trialMode;
		private MenuTitreImg[] titres;
		private Texture2D tM;

		// Langue du Menu
		public Langage langage;

		// Le logo du jeu
		private Rectangle rectDT, rectST;

		// Les explications selon l'option sélectionnée
		public string[] explic;

		// Savoir si le joueur peut acheter le jeu complet
		private bool buy;

		#endregion


		/// <summary>
		/// Initialisation du menu
		/// </summary>
		/// <param name="l">Langue choisie pour le menu</param>
		public MainScreen(Langage l)
		{
			// The cursor runs from 1 to 5 and picks titres[cursor - 1] and explic[cursor - 1];
			// choix 0 means no choice yet.
			init();
			this.titres = new MenuTitreImg[5];
			this.langage = l;
			this.explic = new string[5];
		}

		/// <summary>
		/// Chargement des textures du menu
		/// </summary>
		/// <param name="normal"> Police normal</param>
		/// <param name="bold">Police grasse</param>
		/// <param name="spriteBatch">SpriteBatch is used for all 2D rendering</param>
		public void LoadContent(SpriteFont normal, SpriteFont bold, Texture2D menuImages, SpriteBatch spriteBatch)
		{
			option3 = option2 = option1 = this.normal = normal;
			this.bold = bold;
			this.spriteBatch = spriteBatch;
			color1 = color2 = color3 = Color.Black;

			// Les explications
			explic[0] = langage.MainScreen_E0();
			explic[1] = langage.MainScreen_E1();
			explic[2] = langage.MainScreen_E2();
			explic[3] = langage.MainScreen_E3();
			explic[4] = langage.MainScreen_E4();
			
			// Les différents titres du menu
			titres[0] = new MenuTitreImg(menuImages, new Rectangle(0, 11, 117, 56), 1);
			titres[0].position.X = 128 + titres[0].origin.X;
			titres[0].position.Y = 450 + titres[0].origin.Y;

			titres[1] = new MenuTitreImg(menuImages, new Rectangle(118, 11, 253, 56), 1);
			titres[1].position.X = 345 + titres[1].origin.X;
			titres[1].position.Y = 450 + titres[1].origin.Y;

			titres[2] = new MenuTitreImg(menuImages, new Rectangle(289, 147, 135, 60), 1);
			titres[2].position.X = 698 + titres[2].origin.X;
			titres[2].position.Y = 450 + titres[2].origin.Y;

			titres[3] = new MenuTitreImg(menuImages, new Rectangle(372, 11, 106, 44), 1);
			titres[3].position.X = 940 + titres[3].origin.X;
			titres[3].position.Y = 450 + titres[3].origin.Y;

			titres[4] = new MenuTitreImg(menuImages, new Rectangle(484, 12, 350, 57), 1);
			titres[4].position.X = 810 + titres[4].origin.X;
			titres[4].position.Y = 571 + titres[4].origin.Y;

			// Le logo du jeu
			rectDT = new Rectangle(173, 125, 933, 189);		// La position
			rectST = new Rectangle(18, 240, 933, 189);		// Le morceau
		}

		/// <summary>
		/// Retourne le choix du joueur
		/// </summary>
		/// <returns></returns>
		public int getChoix()
		{
			return choix;
		}

		/// <summary>
		/// Initialisation
		/// </summary>
		public void init()
		{
			this.cursor = 1; 
			this.initChoix();
		}

		/// <summary>
		/// Initialisation du choix
		/// </summary>
		public void initChoix()
		{
			this.choix = 0;
			this.cursor = 1;
		}

		/// <summary>
		/// Update du menu
		/// </summary>
		/// <param name="keys">Input de la console</param>
		public void Update(GamePadState keys, GamePadState previousGS, bool buy)
		{
			this.buy = buy;
			string temp, temp1;

			if (Guide.IsTrialMode)
			{
				if (langage.currentLengua == Langage.Lengua.francais)
				{
					temp = " (Indisponible en Version d'Essai)";
				}
				else
				{
					temp = " (Not available in Trial Mode)";
				}

				// explic is rebuilt every frame from langage, so the notes added here drop away as
				// soon as trial mode ends.
				explic[1] = langage.MainScreen_E1() + temp;
				temp1 = " (Your account can't purchase this game!)";

				if (!buy)
				{
					explic[4] = langage.MainScreen_E4() + temp1;
				}
				else
				{
					explic[4] = langage.MainScreen_E4();
				}
			}
			else
			{
				explic[1] = langage.MainScreen_E1();
			}

			if (keys.Buttons.A == ButtonState.Pressed && previousGS.Buttons.A == ButtonState.Released)
			{
				// The cursor value becomes the choice read by MainMenu.updateChoix: 1 zone 1, 2
				// level menu, 3 controller screen, 4 quit screen, 5 marketplace.
				this.choix = cursor;
				// Level select stays closed in trial mode, so the press is turned back into "no
				// choice".
				if (this.choix == 2 && Guide.IsTrialMode)
				{
					this.choix = 0;
				}
				// The purchase option only counts when the signed-in profile may buy content.
				if (this.choix == 5 && !buy)
				{
					this.choix = 0;
				}
			}


			if (keys.Buttons.Back == ButtonState.Pressed && previousGS.Buttons.Back == ButtonState.Released)
			{
				// Back always opens the quit screen (choice 4), whatever the cursor is on.
				this.choix = 4;
			}

			if (keys.Buttons.X == ButtonState.Pressed)
			{
				if (previousGS.Buttons.X == ButtonState.Released)
				{
					if (Guide.IsTrialMode)
					{
						if (buy)
						{
							// 777 is a shortcut to the marketplace that MainMenu handles like
							// choice 5; X only does this in trial mode when buying is allowed.
							this.choix = 777;
						}
					}
				}
			}

			// Up and down only work in trial mode, where they jump between the top row and the
			// purchase option (cursor 5) on the row below.
			if (keys.ThumbSticks.Left.Y > 0.5f && previousGS.ThumbSticks.Left.Y < 0.5f || keys.DPad.Up == ButtonState.Pressed && previousGS.DPad.Up == ButtonState.Released)
			{
				if (Guide.IsTrialMode)
				{
					this.cursor = 1;
				}
			}

			if (keys.ThumbSticks.Left.Y < -0.5f && previousGS.ThumbSticks.Left.Y > -0.5f || keys.DPad.Down == ButtonState.Pressed && previousGS.DPad.Down == ButtonState.Released)
			{
				if (Guide.IsTrialMode)
				{
					this.cursor = 5;
				}
			}

			if (keys.ThumbSticks.Left.X < -0.5f && previousGS.ThumbSticks.Left.X > -0.5f || keys.DPad.Left == ButtonState.Pressed && previousGS.DPad.Left == ButtonState.Released)
			{
				if (this.cursor > 1)
				{
					this.cursor--;
				}
			}
			// Outside trial mode the cursor stops at 4, since the fifth option is neither drawn
			// nor reachable.
			if (keys.ThumbSticks.Left.X > 0.5f && previousGS.ThumbSticks.Left.X < 0.5f || keys.DPad.Right == ButtonState.Pressed && previousGS.DPad.Right == ButtonState.Released)
			{
				if (Guide.IsTrialMode)
				{
					if (this.cursor < 5)
					{
						this.cursor++;
					}
				}
				else {
					if (this.cursor < 4)
					{
						this.cursor++;
					}
				}
			}

			// Every title is updated each frame so the one under the cursor shows as selected and
			// the others do not.
			for (int i = 0; i < 5; ++i)
			{
				if (i == cursor - 1)
				{
					titres[i].Update(true);
				}
				else
				{
					titres[i].Update(false);
				}
			}

		}

		/// <summary>
		/// Dessin du menu
		/// </summary>
		public void Draw()
		{
			// On commence à dessiner
			spriteBatch.Begin();

			// On affiche les différentes options
			for (int i = 0; i < 4; ++i)
			{
				titres[i].Draw(spriteBatch);
			}

			// Le logo du jeu
			spriteBatch.Draw(langage.MenuImages(), rectDT, rectST, Color.White);

			// On est en Trial Mode
			if (Guide.IsTrialMode)
			{
				// The purchase option is drawn only in trial mode, which matches the cursor only
				// reaching 5 in that mode.
				titres[4].Draw(spriteBatch);
				if (buy == false)
				{
					spriteBatch.DrawString(bold, "Your account can't purchase this game!", new Vector2(750, 620), Color.Red);
				}
			}

			// Les explications
			spriteBatch.DrawString(bold, explic[cursor - 1], new Vector2(128, 390), new Color(236, 230, 70));

			// On indique où visiter le site officiel
			spriteBatch.DrawString(bold, "Visit us at http://blog.studio.example", 
				new Vector2((1280 - bold.MeasureString("Visit us at http://blog.studio.example").X) / 2, 650),
				Color.White);
			
			spriteBatch.End();
		}
	}
}
