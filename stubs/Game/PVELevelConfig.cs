// Stand-in for the game's current PVE level settings.
public class PVELevelConfig : SparkSingleton<PVELevelConfig>
{
    public int level = 1;
    public bool IsTeachLevel;
    public int startRank = 1;
}
