// Stand-in for the game's level selection menu: a plain menu.
public class LevelSelectMenu : URMenuBase
{
}
