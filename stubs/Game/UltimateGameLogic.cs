// Stand-in for the game's ultimate (PVP mode) menu: a plain menu.
public class UltimateGameLogic : URMenuBase
{
}
