using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace persoLib
{
    /// <summary>
    /// The chapter screen shown before each zone, and the closing screen after zone 5: lines of
    /// text laid out as in Generique, on a screen filled with the given colour. It ends on a fresh
    /// A or Start press, or once the update counter reaches duree.
    /// </summary>
    public class IntroductionLevel
    {
        /// <summary>
        /// Chapter titles, read from the English Langue: Langage always starts in english and
        /// this class is not handed the game's Langage.
        /// </summary>
        private static Langue langue;

        // At 60 updates per second, 300 calls is 5 seconds.
        private const int duree = 300;

        private Game game;
        private SpriteFont police;
        private Color couleurFond;
        private Color couleurTexte;

        private Titre[] titre;
        private int cptTitre;

        private int timer;
        private Boolean end;

        /// <summary>
        /// nb fixes the line capacity, as in Generique. color fills the screen behind the text.
        /// </summary>
        public IntroductionLevel(Game g, int nb, Color color, SpriteFont font)
        {
            game = g;
            titre = new Titre[nb];
            init(color, font);
        }

        /// <summary>
        /// Nothing is loaded from content: Draw only needs the font and colour handed in. This
        /// builds the chapter titles shared by every screen, so it runs once before any init.
        /// </summary>
        public static void LoadContent(ContentManager content)
        {
            langue = Langue.English(null);
        }

        /// <summary>
        /// The bonus level's screen.
        /// </summary>
        public static IntroductionLevel SovietLevel(Game game, Color color, SpriteFont font)
        {
            IntroductionLevel i = new IntroductionLevel(game, 20, color, font);
            i.addTitre("Bonus Level");
            return i;
        }

        public void initZone1(Game game, Color color, SpriteFont font)
        {
            initChapitre(game, color, font, langue.cdPrologue);
        }

        public void initZone2(Game game, Color color, SpriteFont font)
        {
            initChapitre(game, color, font, langue.cdActe1);
        }

        public void initZone3(Game game, Color color, SpriteFont font)
        {
            initChapitre(game, color, font, langue.cdActe2);
        }

        public void initZone4(Game game, Color color, SpriteFont font)
        {
            initChapitre(game, color, font, langue.cdActe3);
        }

        public void initZone5(Game game, Color color, SpriteFont font)
        {
            initChapitre(game, color, font, langue.cdFinalActe);
        }

        /// <summary>
        /// The conclusion after zone 5.
        /// </summary>
        public void initZone6(Game game, Color color, SpriteFont font)
        {
            this.game = game;
            init(color, font);
            addTitre("The End");
        }

        /// <summary>
        /// Shows a chapter's title (slot 0) and its description lines; empty lines keep their place.
        /// </summary>
        private void initChapitre(Game game, Color color, SpriteFont font, String[] chapitre)
        {
            this.game = game;
            init(color, font);
            foreach (String s in chapitre)
            {
                addTitre(s);
            }
        }

        /// <summary>
        /// Starts the screen anew with no line. The text is white on a dark colour, black on a light
        /// one.
        /// </summary>
        private void init(Color color, SpriteFont font)
        {
            couleurFond = color;
            couleurTexte = (color.R + color.G + color.B < 384) ? Color.White : Color.Black;
            police = font;
            cptTitre = 0;
            timer = 0;
            end = false;
        }

        /// <summary>
        /// As Generique without its logo: the first line at 72, each next one 40 px lower, centred
        /// on the 1280-wide screen.
        /// </summary>
        private void addTitre(String s)
        {
            titre[cptTitre] = new Titre(s, true);
            if (cptTitre == 0)
            {
                titre[cptTitre].position.Y = 72;
            }
            else
            {
                titre[cptTitre].position.Y = titre[cptTitre - 1].position.Y + 40;
            }
            titre[cptTitre].position.X = (1280 - police.MeasureString(s).X) / 2;
            cptTitre++;
        }

        public void Update(GamePadState keys, GamePadState previousGS)
        {
            if (keys.Buttons.A == ButtonState.Pressed && previousGS.Buttons.A == ButtonState.Released)
            {
                end = true;
            }
            if (keys.Buttons.Start == ButtonState.Pressed && previousGS.Buttons.Start == ButtonState.Released)
            {
                end = true;
            }
            timer++;
            if (timer >= duree)
            {
                end = true;
            }
        }

        public Boolean End()
        {
            return end;
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            game.GraphicsDevice.Clear(couleurFond);
            spriteBatch.Begin();
            for (int i = 0; i < cptTitre; i++)
            {
                spriteBatch.DrawString(police, titre[i].texte, titre[i].position, couleurTexte);
            }
            spriteBatch.End();
        }
    }
}
