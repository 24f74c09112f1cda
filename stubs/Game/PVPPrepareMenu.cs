// Stand-in for the game's PVP preparation menu: the PVP type chosen.
public class PVPPrepareMenu : URMenuBase
{
    public static int selectedPVPType;
}
