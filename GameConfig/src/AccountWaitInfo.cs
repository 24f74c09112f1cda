// A player of a PVP room (lobby and game server): who, which hero/pet/equipment, spawn slot.
[System.Serializable]
public class AccountWaitInfo
{
    public uint id;
    public string name;
    public bool isAI;
    public bool isBalckMan;
    public int SpwanIndex;

    /// <summary>
    /// Ids and levels are 16-bit and stars 8-bit, so larger config values do not fit.
    /// </summary>
    public ushort heroCfg;
    public ushort heroLv;
    public byte heroStar;

    public ushort petCfg;
    public ushort petLv;
    public byte petStar;

    public ushort[] equip1;
    public ushort[] equip2;
    public ushort[] equip3;
    public ushort[] equip4;
}
