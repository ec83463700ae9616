#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace persoLib
{
	/// <summary>
	/// Classe du menu principal du jeu
	/// </summary>
	public class MainMenu
	{
		#region Types énumérés
		/// <summary>
		/// Permet de savoir à quel onglet le menu se situe actuellement
		/// </summary>
		public enum MainMenuState
		{
			mainscreen,
			optionmenu,
			controllermenu,
			levelmenu,
			newgame,
			quitscreen,
			exit,
			soundoption,
			langueoption,
			choixperipherique,
			loadzone1,
			loadzone2,
			loadzone3,
			loadzone4,
			loadzone5,
			loadsovietlevel,
		};

		#endregion

		#region Variables

		// La police de caractères normal
		public SpriteFont normal;

		// La police de caractères grasse
		private SpriteFont bold;

		// Le jeu
		private Game game;

		// Stockage des textures
		private SpriteBatch spriteBatch;
		private Texture2D lettreA, lettreB, lettreX;
		private Texture2D fond;
		private Texture2D logo;
		private Texture2D trialBande;
		private PlayerIndex joueur;
		private Rectangle rectDest;
        private Rectangle rectSource;
        private Texture2D texture;
        private Texture2D[] levelTextures;

		// Définition de la langue du menu
		private Langage langage;

		#endregion

		/// <summary>
		/// L'état actuel du menu
		/// </summary>
		#region Definition of Static Menu State
		private MainMenuState state;

		// Les différents écran du menu principal
		// Le menu de sélection du niveau
		private LevelMenu levelMenu;
		private MainScreen mainScreen;
		private QuitScreen quitScreen;
		private ControllerScreen controllerScreen;

		// Savoir si l'utilisateur peut acheter le jeu
		private bool buy = false, old = false;
		SignedInGamer signedInGamer;
		#endregion
		
		/// <summary>
		/// Initialisation du menu principal
		/// </summary>
		/// <param name="game">Le jeu</param>
		/// <param name="l">Langage appliqué au menu</param>
		public MainMenu(Game game, Langage l)
		{
			this.game = game;
			this.state = MainMenuState.mainscreen;
			this.langage = l;

			// Initialisation des menus
			this.levelMenu = new LevelMenu(this.langage);
			this.mainScreen = new MainScreen(this.langage);
			this.quitScreen = new QuitScreen(this.langage);
			this.controllerScreen = new ControllerScreen(this.langage);

            // The source rectangle picks a 1280x720 area of the background texture to fill the
            // screen.
            this.rectSource = new Rectangle(608, 1190, 1280, 720);
            this.rectDest = new Rectangle(0, 0, 1280, 720);
		}

		/// <summary>
		/// Permet de paramétrer le joueur à qui appartient le menu principal
		/// </summary>
		/// <param name="gamer">Le joueur assigné au menu</param>
		public void setJoueur(PlayerIndex gamer)
		{
			joueur = gamer;
		}

		/// <summary>
		/// Fonction permettant de retourner l'état du menu
		/// </summary>
		/// <returns>Etat du menu</returns>
		public MainMenuState getState() {
			return state;
		}

		/// <summary>
		/// Initialisation du menu et des différent écran
		/// </summary>
		public void init()
		{
			this.state = MainMenuState.mainscreen;
			this.mainScreen.init();
		}
		
		/// <summary>
		/// Assignation des polices et initialisation du spritebatch
		/// </summary>
		/// <param name="spriteBatch">SpriteBatch</param>
		public void LoadContent(SpriteBatch spriteBatch, Texture2D t)
		{
			// Chargement des polices du menu
			this.normal = this.game.Content.Load<SpriteFont>("buttons/normal");
			this.bold = this.game.Content.Load<SpriteFont>("buttons/bold");

			// Chargement des menus
			this.levelMenu.LoadContent(normal, bold, spriteBatch);
			this.mainScreen.LoadContent(normal, bold, langage.MenuImages(), spriteBatch);
			this.controllerScreen.LoadContent(normal, bold, langage.MenuImages(), spriteBatch);
			this.quitScreen.LoadContent(normal, bold, langage.MenuImages(), spriteBatch);

			// On assigne le spriteBatch du jeu
			this.spriteBatch = spriteBatch;
            this.texture = t;
		}

		/// <summary>
		/// Update du menu
		/// </summary>
		/// <param name="keys">Paramètre d'entrée de la console</param>
		public void Update(GamePadState keys, GamePadState previousGS)
		{
			// Buying is allowed only for a signed-in, Live-connected profile with the
			// purchase-content privilege; anything else, including no profile, gives false.
			signedInGamer = Gamer.SignedInGamers[this.joueur];
			if(signedInGamer != null) {
				if(signedInGamer.IsSignedInToLive) {
					if(signedInGamer.Privileges.AllowPurchaseContent) {
						this.buy = true;
					} else {
						this.buy = false;
					}
				} else {
					this.buy = false;
				}
			} else {
				this.buy = false;
			}
			// The choice left by the previous frame is applied before the current screen reads new
			// input.
			updateChoix();
			// Sélection du menu que l'on affiche
			switch (this.state)
			{
				case MainMenuState.mainscreen:
					mainScreen.Update(keys, previousGS, this.buy);
					break;

				case MainMenuState.controllermenu:
					controllerScreen.Update(keys, previousGS);
					break;

				case MainMenuState.levelmenu:
					this.levelMenu.Update(keys, previousGS);
					break;

				case MainMenuState.quitscreen:
					this.quitScreen.Update(keys, previousGS, this.buy);
					break;
			}
		}

		/// <summary>
		/// Met à jour le choix de l'utilisateur dans le menu
		/// </summary>
		public void updateChoix()
		{
			int i;

			// Sélection du menu que l'on affiche
			switch (this.state)
			{
				#region CONTROLLER
				case MainMenuState.controllermenu:
					i = controllerScreen.getChoix();
					switch (i)
					{
						case 1:
							state = MainMenuState.mainscreen;
							mainScreen.init();
							break;
					}
					break;
				#endregion
				#region MainSCREEN
				case MainMenuState.mainscreen:
					i = mainScreen.getChoix();
					switch(i) {
						case 0:
							break;
						case 1:
							this.state = MainMenuState.loadzone1;
							break;
						case 2:
							state = MainMenuState.levelmenu;
							levelMenu.init();
							break;
						case 3:
							state = MainMenuState.controllermenu;
							controllerScreen.init();
							break;
						case 4:
							state = MainMenuState.quitscreen;
							quitScreen.init();
							break;
						case 5:
						// Both the purchase option (5) and the X shortcut (777) open the
						// marketplace. A privilege error is swallowed, and in both cases the main
						// screen is reset so the request does not repeat.
						case 777:
							try
							{
								Guide.ShowMarketplace(joueur);
							}
							catch (GamerPrivilegeException)
							{
							}
							mainScreen.init();
							break;
					}
					break;
				#endregion
				#region LEVELSELECT
				case MainMenuState.levelmenu:
					i = this.levelMenu.getChoix();
					switch (i)
					{
						case 0:
							break;

						case 1:
							this.state = MainMenuState.loadzone1;
							break;

						case 2:
							this.state = MainMenuState.loadzone2;
							break;

						case 3:
							this.state = MainMenuState.loadzone3;
							break;

						case 4:
							this.state = MainMenuState.loadzone4;
							break;

						case 5:
							this.state = MainMenuState.loadzone5;
							break;

						case 6:
							this.state = MainMenuState.loadsovietlevel;
							break;

						case 99:
							this.state = MainMenuState.mainscreen;
							// Going back to the main screen only clears the choice, which also
							// sets the cursor to 1.
							mainScreen.initChoix();
							break;
						}
					break;
#endregion
				case MainMenuState.quitscreen:
					i = quitScreen.getChoix();
					switch (i)
					{
						// On the quit screen, 3 goes back, 1 exits and 2 or 777 opens the
						// marketplace.
						case 3:
							state = MainMenuState.mainscreen;
							mainScreen.initChoix();
							break;
						case 1:
							state = MainMenuState.exit;
							break;
						case 2:
						case 777:
							try
							{
								Guide.ShowMarketplace(joueur);
							}
							catch (GamerPrivilegeException)
							{
							}
							state = MainMenuState.mainscreen;
							mainScreen.initChoix();
							break;
					}
					break;
			}
		}

		/// <summary>
		/// Affichage du menu
		/// </summary>
		public void Draw()
		{
			// On efface le back buffer
			this.game.GraphicsDevice.Clear(Color.Black);

			// Le fond
			spriteBatch.Begin();
			spriteBatch.Draw(texture, rectDest, rectSource, Color.White);
			// A 10-pixel strip from the top of the menu image is drawn across the screen at y 428.
			spriteBatch.Draw(langage.MenuImages(), new Rectangle(0, 428, 1280, 10), new Rectangle(0, 0, 1280, 10), Color.White);
			spriteBatch.End();


			// On vérifie quel menu afficher
			switch (this.state)
			{
				case MainMenuState.mainscreen:
					mainScreen.Draw();
					break;

				case MainMenuState.controllermenu:
					controllerScreen.Draw();
					break;

				case MainMenuState.levelmenu:
					levelMenu.Draw();
					break;

				case MainMenuState.quitscreen:
					quitScreen.Draw();
					break;
			}
		}
	}
}
