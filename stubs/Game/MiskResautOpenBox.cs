// Stand-in for the game's mist-result box menu: what the box holds, set by the reward menu.
public class MiskResautOpenBox : URMenuBase
{
    public bool haveEquip;
    public int rank;
}
