using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using persoLib;

namespace MABS3
{
    /// <summary>
    /// The start: owns the window, the content and the XACT banks, reads the player's pad and hands
    /// it to the main menu or to the stage that runs.
    /// </summary>
    public class Game1 : Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        AudioEngine audioEngine;
        public WaveBank waveBank;
        public SoundBank soundBank;
        public Langage langage;
        public MainMenu mainMenu;
        public Jeu jeu;
        public bool inMenu = true;
        GamePadState previousGS;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// The stage and the fighters load textures as they are built, so everything is created
        /// here, once the graphics device exists.
        /// </summary>
        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            audioEngine = new AudioEngine("Content/Audio/MABS3.xgs");
            waveBank = new WaveBank(audioEngine, "Content/Audio/Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine, "Content/Audio/Sound Bank.xsb");

            // The menus read their lines from langage as they are built, so it is loaded first.
            langage = new Langage(CultureInfo.CurrentCulture);
            Texture2D menuImages = Content.Load<Texture2D>("Menu/menuImages");
            langage.LoadContent(Content, menuImages, Content.Load<Texture2D>("Menu/controller"),
                Content.Load<Texture2D>("Menu/johnMoves"), Content.Load<Texture2D>("Menu/basicMoves"));
            LoadPerso.initLoadPerso(this);
            mainMenu = new MainMenu(this, langage);
            jeu = new Jeu(this, langage, soundBank, waveBank);

            mainMenu.LoadContent(spriteBatch, Content.Load<Texture2D>("Menu/mainMenu"));
            jeu.LoadContent(spriteBatch, menuImages);
            jeu.setGamer(PlayerIndex.One);
            mainMenu.setJoueur(PlayerIndex.One);
        }

        protected override void Update(GameTime gameTime)
        {
            Step(GamePad.GetState(PlayerIndex.One));
            base.Update(gameTime);
        }

        /// <summary>
        /// One frame of play with the pad in the state given.
        /// </summary>
        public void Step(GamePadState keys)
        {
            if (inMenu)
            {
                mainMenu.Update(keys, previousGS);
                switch (mainMenu.getState())
                {
                    case MainMenu.MainMenuState.loadzone1: jeu.resetZone1(); inMenu = false; break;
                    case MainMenu.MainMenuState.loadzone2: jeu.resetZone2(); inMenu = false; break;
                    case MainMenu.MainMenuState.loadzone3: jeu.resetZone3(); inMenu = false; break;
                    case MainMenu.MainMenuState.loadzone4: jeu.resetZone4(); inMenu = false; break;
                    case MainMenu.MainMenuState.loadzone5: jeu.resetZone5(); inMenu = false; break;
                    case MainMenu.MainMenuState.loadsovietlevel: jeu.resetSoviet(); inMenu = false; break;
                    case MainMenu.MainMenuState.exit: Exit(); break;
                }
            }
            else
            {
                jeu.Update(keys, previousGS);
                if (jeu.BackMM())
                {
                    mainMenu.init();
                    inMenu = true;
                }
            }
            previousGS = keys;
            audioEngine.Update();
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            if (inMenu)
                mainMenu.Draw();
            else
                jeu.Draw(spriteBatch);
            base.Draw(gameTime);
        }
    }
}
