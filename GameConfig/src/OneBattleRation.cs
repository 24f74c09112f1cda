// A level's tuning of an AI: extra speed and missile chance, stamina and attack ratios (1 = unchanged).
public class OneBattleRation
{
    /// <summary>
    /// Missile chance is an int, added on top of the AI's own.
    /// </summary>
    public int missile;
    public float speed;
    public float staminaRatio = 1f;
    public float attackRatio = 1f;
}
