// Stand-in for the game's player settings: whether the race is in black-man mode.
public class PlayerConfig : SparkSingleton<PlayerConfig>
{
    public bool isBlackManMode;
}
