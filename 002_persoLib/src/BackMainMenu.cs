namespace persoLib
{
    /// <summary>
    /// The pause menu's "Back to the Main Menu" confirmation. It works as the quit screen does:
    /// 1 leaves to the main menu, 3 stays, 2 or 777 buy in trial mode.
    /// </summary>
    class BackMainMenu : QuitScreen
    {
        public BackMainMenu(Langage l) : base(l)
        {
            question = l.PauseMenu_BMM() + "?";
        }
    }
}
