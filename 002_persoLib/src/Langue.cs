/*
 * Holds one language's user-interface strings and texture slots, and static factories build filled
 * French and English instances. Each factory creates a Langue, whose constructor sizes the string
 * arrays, then writes fixed text into fixed indexes. Callers therefore find a string's role by its
 * index. The cd arrays hold a chapter title at index 0 and up to four description lines after it,
 * with empty strings where a line has no text.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;



namespace persoLib
{
    /// <summary>
    /// It has no access modifier, so it is internal and only code in this assembly can use it.
    /// </summary>
    class Langue
    {
        /// <summary>
        /// ///Textures
        /// </summary>
        public Texture2D[] mainScreen;
        /// <summary>
        /// Of the texture fields, only mainScreen and quitScreen get arrays in the constructor.
        /// chapterDescriptionTitre, menuImages and controller stay null until set, and only the
        /// factories that take a texture set menuImages.
        /// </summary>
        public Texture2D[] quitScreen;
        public Texture2D[] chapterDescriptionTitre;
        public Texture2D menuImages;
        public Texture2D controller;

        /// <summary>
        /// //Chapiter
        /// </summary>
        public String[] cdPrologue;
        public String[] cdActe1;
        public String[] cdActe2;
        public String[] cdActe3;
        public String[] cdFinalActe;

        public String startScreen;
        public String[] optionMenu;
        public String[] pauseMenu;
        /// <summary>
        /// quitScreenOption gets no array in the constructor and is not assigned by any factory
        /// here, so it stays null.
        /// </summary>
        public String[] quitScreenOption;
        public String[] explic;
        public String[] explic2;

        /// <summary>
        /// Sizes each array: pauseMenu has six slots, and explic and explic2 have five each. A slot
        /// that no factory writes stays null rather than empty, so readers must handle null
        /// entries.
        /// </summary>
        public Langue()
        {
            this.mainScreen = new Texture2D[7];
            this.quitScreen = new Texture2D[3];
            this.optionMenu = new String[5];
            this.pauseMenu = new String[6];
            this.explic = new String[5];
            this.explic2 = new String[5];

            this.cdPrologue = new String[5];
            this.cdActe1 = new String[5];
            this.cdActe2 = new String[5];
            this.cdActe3 = new String[5];
            this.cdFinalActe = new String[5];
        }

        /// <summary>
        /// Builds the French set with m as menuImages. Only the prologue has description lines
        /// here, and the acts keep empty strings after their titles.
        /// </summary>
        public static Langue Francais(Texture2D m)
        {
            Langue l = new Langue();

            l.menuImages = m;

            l.cdPrologue[0] = "Prologue";
            l.cdPrologue[1] = "Mike Erwin est seul contre tous.";
            l.cdPrologue[2] = "Il fait face à une horde d'ennemis.";
            l.cdPrologue[3] = "Qui est derrière tout ça?";
            l.cdPrologue[4] = "Et pourquoi son gang ne lui vient-il pas en aide?";

            l.cdActe1[0] = "Act 1 : Le Traître";
            l.cdActe1[1] = "";
            l.cdActe1[2] = "";
            l.cdActe1[3] = "";
            l.cdActe1[4] = "";

            l.cdActe2[0] = "Act 2 : Les Green Wolves";
            l.cdActe2[1] = "";
            l.cdActe2[2] = "";
            l.cdActe2[3] = "";
            l.cdActe2[4] = "";

            l.cdActe3[0] = "Act 3 : Une Entreprise Maléfique";
            l.cdActe3[1] = "";
            l.cdActe3[2] = "";
            l.cdActe3[3] = "";
            l.cdActe3[4] = "";

            l.cdFinalActe[0] = "Final Act";
            l.cdFinalActe[1] = "";
            l.cdFinalActe[2] = "";
            l.cdFinalActe[3] = "";
            l.cdFinalActe[4] = "";


            l.startScreen = "Appuyer sur Start";
            l.optionMenu[0] = "Position de l'écran";
            l.optionMenu[1] = "Réglages sonores";
            l.optionMenu[2] = "Périphériques de stockage";
            l.optionMenu[3] = "Langues";
            l.optionMenu[4] = "Retour";

            
            // Only indexes 0 to 3 of the six are filled, here and in both English factories, so
            // indexes 4 and 5 stay null.
            l.pauseMenu[0] = "Retour au Jeu";
            l.pauseMenu[1] = "Options";
            l.pauseMenu[2] = "Retour au Menu Principal";
            l.pauseMenu[3] = "Débloquer le jeu complet";

            // This set fills indexes 0 to 3, with quit at 2 and the unlock line at 3, and leaves
            // index 4 null. The English set puts a control-scheme entry at 2 and shifts the rest
            // up by one.
            l.explic[0] = "Débuter une nouvelle partie";
            l.explic[1] = "Commencer depuis n'importe quel chapitre";
            l.explic[2] = "Quitter le jeu";
            l.explic[3] = "Débloquer le jeu complet pour seulement 80 Microsoft Points!";
            l.explic2[0] = "Retour au jeu";
            l.explic2[1] = "Retour au menu principal";
            l.explic2[2] = "Quitter le jeu";
            l.explic2[3] = "Débloquer le jeu complet pour seulement 80 Microsoft Points!";

            return l;
        }

        /// <summary>
        /// Builds the English set in the same layout, where every chapter, the prologue included,
        /// keeps empty strings after its title.
        /// </summary>
        public static Langue English(Texture2D m)
        {
            Langue l = new Langue();

            l.menuImages = m;

            l.cdPrologue[0] = "Prologue";
            l.cdPrologue[1] = "";
            l.cdPrologue[2] = "";
            l.cdPrologue[3] = "";
            l.cdPrologue[4] = "";

            l.cdActe1[0] = "Act 1 : The Traitor";
            l.cdActe1[1] = "";
            l.cdActe1[2] = "";
            l.cdActe1[3] = "";
            l.cdActe1[4] = "";

            l.cdActe2[0] = "Act 2 : Green Wolves";
            l.cdActe2[1] = "";
            l.cdActe2[2] = "";
            l.cdActe2[3] = "";
            l.cdActe2[4] = "";

            l.cdActe3[0] = "Act 3 : An Evil Corporation";
            l.cdActe3[1] = "";
            l.cdActe3[2] = "";
            l.cdActe3[3] = "";
            l.cdActe3[4] = "";

            l.cdFinalActe[0] = "Final Act";
            l.cdFinalActe[1] = "";
            l.cdFinalActe[2] = "";
            l.cdFinalActe[3] = "";
            l.cdFinalActe[4] = "";

            l.startScreen = "Press Start";
            l.optionMenu[0] = "Screen Position";
            l.optionMenu[1] = "Sound";
            l.optionMenu[2] = "Storage Device";
            l.optionMenu[3] = "Languages";
            l.optionMenu[4] = "Back";

            

            l.pauseMenu[0] = "Back to Game";
            l.pauseMenu[1] = "Options";
            l.pauseMenu[2] = "Back to the Main Menu";
            l.pauseMenu[3] = "Unlock Full Game";

            l.explic[0] = "Start a new game";
            l.explic[1] = "Start from any chapter";
            l.explic[2] = "Control Scheme";
            l.explic[3] = "Quit the game";
            l.explic[4] = "Unlock the full game for only 80 Microsoft Points!";

            l.explic2[0] = "Back to the game";
            l.explic2[1] = "Back to the main menu";
            l.explic2[2] = "Control Scheme";
            l.explic2[3] = "Quit the game";
            l.explic2[4] = "Unlock the full game for only 80 Microsoft Points!";

            return l;
        }

        /// <summary>
        /// This parameterless variant fills only the start prompt, the option menu and the pause
        /// menu. menuImages stays null, and the chapter and explic arrays hold only null entries.
        /// </summary>
        public static Langue English()
        {
            Langue l = new Langue();
            l.startScreen = "Press Start";
            l.optionMenu[0] = "Screen Position";
            l.optionMenu[1] = "Sound";
            l.optionMenu[2] = "Storage Device";
            l.optionMenu[3] = "Languages";
            l.optionMenu[4] = "Back";

            l.pauseMenu[0] = "Back to Game";
            l.pauseMenu[1] = "Options";
            l.pauseMenu[2] = "Back to the Main Menu";
            l.pauseMenu[3] = "Unlock Full Game";


            return l;
        }
    }
}
