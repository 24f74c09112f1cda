// Upgrade limits of one hero.
public class OneUpgradeData
{
    public int maxLevel { get; set; }
}
