// Stand-in for the game's token-getting menu: a plain menu.
public class GetTokenMenu : URMenuBase
{
}
