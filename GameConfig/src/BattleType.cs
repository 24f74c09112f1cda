// Race type of a battle.
public enum BattleType
{
    /// <summary>
    /// First member, so it is the enum's default value, 0.
    /// </summary>
    NORMAL_BATTLE,
    DIGGER_BATTLE,
}
