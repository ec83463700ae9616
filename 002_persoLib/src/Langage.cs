/*
 * Picks the menu, chapter and help assets that match the current language. LoadContent builds one
 * Langue entry per loaded language, and each table getter casts currentLengua to an int and
 * indexes that array, so assigning currentLengua switches every later lookup at once. The
 * controller and moves textures sit outside the table and come back the same whatever the
 * language. LoadContent has to run before any table getter, because langues stays null until then.
 */
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using System.Globalization;

namespace persoLib
{
    public class Langage
    {

        /// <summary>
        /// Member order is the index into langues: english is 0 and francais is 1. Only these first
        /// two get entries in LoadContent, so reordering the members changes which Langue each
        /// getter reads.
        /// </summary>
        public  enum Lengua
        {
            english,
            francais,
            espanol,
            deutsh,
            italiano

        };

        /// <summary>
        /// Read on every getter call, so assigning it is all it takes to change language. It must
        /// be english or francais to index a loaded entry.
        /// </summary>
        public Lengua currentLengua;

        /// <summary>
        /// Filled by LoadContent, where entry i belongs to the Lengua whose value is i.
        /// </summary>
        private Langue[] langues;

        private Texture2D[] newgame;
        private Texture2D[] chapters;
        private Texture2D[] exit;
        public Texture2D controller;
        public Texture2D johnMoves;
        public Texture2D basicMoves;
        

        /// <summary>
        /// Always starts in english, whatever culture is passed in.
        /// </summary>
        public Langage(CultureInfo ci)
        {

            currentLengua = Lengua.english;
        
        }


        /// <summary>
        /// Stores the three language-independent textures and then builds the table. Both Langue
        /// factories receive the same menuImages texture, and calling this again replaces the whole
        /// table.
        /// </summary>
        public void LoadContent(ContentManager Content, Texture2D menuImages, Texture2D c, Texture2D j, Texture2D b)
        {
            
            controller = c;
            johnMoves = j;
            basicMoves = b;

            langues = new Langue[2];


            // Slot order must match the Lengua values: English goes at 0 and Francais at 1.
            langues[0] = Langue.English(menuImages);
            langues[1] = Langue.Francais(menuImages);

        }

        public string[] CD_P()
        {
            return langues[(int)currentLengua].cdPrologue;
        }

        public string[] CD_A1()
        {
            return langues[(int)currentLengua].cdActe1;
        }

        public string[] CD_A2()
        {
            return langues[(int)currentLengua].cdActe2;
        }

        public string[] CD_A3()
        {
            return langues[(int)currentLengua].cdActe3;
        }

        public string[] CD_FA()
        {
            return langues[(int)currentLengua].cdFinalActe;
        }

        /// <summary>
        /// All chapter title textures share one array: the prologue is at 0, acts 1 to 3 are at 1
        /// to 3, and the final act is at 4. For example, with francais selected, CDT_A3 returns
        /// langues[1].chapterDescriptionTitre[3].
        /// </summary>
        public Texture2D CDT_P()
        {
            return langues[(int)currentLengua].chapterDescriptionTitre[0];
        }

        public Texture2D CDT_A1()
        {
            return langues[(int)currentLengua].chapterDescriptionTitre[1];
        }

        public Texture2D MenuImages()
        {
            return langues[(int)currentLengua].menuImages;
        }

        /// <summary>
        /// Unlike the table getters, these three return the fields set in LoadContent, so their
        /// result never depends on currentLengua.
        /// </summary>
        public Texture2D Controller()
        {
            return controller;
        }

        public Texture2D JohnMoves()
        {
            return johnMoves;
        }

        public Texture2D BasicMoves()
        {
            return basicMoves;
        }

        public Texture2D CDT_A2()
        {
            return langues[(int)currentLengua].chapterDescriptionTitre[2];
        }

        public Texture2D CDT_A3()
        {
            return langues[(int)currentLengua].chapterDescriptionTitre[3];
        }

        public Texture2D CDT_FA()
        {
            return langues[(int)currentLengua].chapterDescriptionTitre[4];
        }

        /// <summary>
        /// The quit screen getters read slots 0, 1 and 2, in the order Y, BG, N.
        /// </summary>
        public Texture2D QuitScreen_Y()
        {
            return langues[(int)currentLengua].quitScreen[0];
        }

        public Texture2D QuitScreen_BG()
        {
            return langues[(int)currentLengua].quitScreen[1];
        }

        public Texture2D QuitScreen_N()
        {
            return langues[(int)currentLengua].quitScreen[2];
        }


        /// <summary>
        /// Across the MainScreen getters, mainScreen is read at 0, 1, 2, 4, 5 and 6, and MM uses
        /// slot 5.
        /// </summary>
        public Texture2D MainScreen_MM()
        {
            return langues[(int)currentLengua].mainScreen[5];
        }

        /// <summary>
        /// Main screen texts come from explic and pause screen texts from explic2, each read at
        /// indexes 0 to 4 in getter order.
        /// </summary>
        public string MainScreen_E0()
        {
            return langues[(int)currentLengua].explic[0];
        }

        public string MainScreen_E1()
        {
            return langues[(int)currentLengua].explic[1];
        }

        public string MainScreen_E2()
        {
            return langues[(int)currentLengua].explic[2];
        }

        public string MainScreen_E3()
        {
            return langues[(int)currentLengua].explic[3];
        }

        public string MainScreen_E4()
        {
            return langues[(int)currentLengua].explic[4];
        }

        public string PauseScreen_E0()
        {
            return langues[(int)currentLengua].explic2[0];
        }

        public string PauseScreen_E1()
        {
            return langues[(int)currentLengua].explic2[1];
        }

        public string PauseScreen_E2()
        {
            return langues[(int)currentLengua].explic2[2];
        }

        public string PauseScreen_E3()
        {
            return langues[(int)currentLengua].explic2[3];
        }

        public string PauseScreen_E4()
        {
            return langues[(int)currentLengua].explic2[4];
        }


        public Texture2D MainScreen_NG()
        {
            return langues[(int)currentLengua].mainScreen[0];
        }

        public Texture2D MainScreen_LS()
        {
            return langues[(int)currentLengua].mainScreen[1];
        }

        public Texture2D MainScreen_O()
        {
            return langues[(int)currentLengua].mainScreen[2];
        }

        public Texture2D MainScreen_E()
        {
            return langues[(int)currentLengua].mainScreen[4];
        }

        public Texture2D MainScreen_UFG()
        {
            return langues[(int)currentLengua].mainScreen[6];
        }

        /// <summary>
        /// Returns a single string per language rather than an array.
        /// </summary>
        public string StartScreen_PS()
        {
            return langues[(int)currentLengua].startScreen;
        }

        /// <summary>
        /// optionMenu is read at slots 0 to 4, in the getter order SP, S, SD, L, B.
        /// </summary>
        public string OptionMenu_SP()
        {
            return langues[(int)currentLengua].optionMenu[0];
        }

        public string OptionMenu_S()
        {
            return langues[(int)currentLengua].optionMenu[1];
        }

        public string OptionMenu_SD()
        {
            return langues[(int)currentLengua].optionMenu[2];
        }

        public string OptionMenu_L()
        {
            return langues[(int)currentLengua].optionMenu[3];
        }

        public string OptionMenu_B()
        {
            return langues[(int)currentLengua].optionMenu[4];
        }

        /// <summary>
        /// pauseMenu is read at slots 0 to 3, in the getter order BG, O, BMM, UFG.
        /// </summary>
        public string PauseMenu_BG()
        {
            return langues[(int)currentLengua].pauseMenu[0];
        }

        public string PauseMenu_O()
        {
            return langues[(int)currentLengua].pauseMenu[1];
        }

        public string PauseMenu_BMM()
        {
            return langues[(int)currentLengua].pauseMenu[2];
        }

        public string PauseMenu_UFG()
        {
            return langues[(int)currentLengua].pauseMenu[3];
        }



    }
}
