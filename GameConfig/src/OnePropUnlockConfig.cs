using System.Collections.Generic;

// The ways to unlock one prop: loot i costs costValue[i] of item costType[i].
public class OnePropUnlockConfig
{
    /// <summary>
    /// The three lists are read by the same index, so they must be of equal length.
    /// </summary>
    public List<int> unlockLoot { get; set; }

    public List<int> costValue { get; set; }

    public List<int> costType { get; set; }
}
