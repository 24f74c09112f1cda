// Battle prop constants: base ids 1010, 1020 ... 1070 (missile ... shield).
public class PropConfigData
{
    public const int PROP_COUNT = 7;

    // Store slot of a prop base id: 1010 -> 0 ... 1070 -> 6.
    public static int BaseId2StoreIndex(int baseId)
    {
        // Leveled ids map to their base's slot: 1073 % 1000 / 10 − 1 = 6.
        return baseId % 1000 / 10 - 1;
    }
}
