// Stand-in for the game's main menu: a plain menu.
public class MainMenuLogic3 : URMenuBase
{
}
