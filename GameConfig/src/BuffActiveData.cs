// Argument of EvtType.OnBuffEffectActive.
public struct BuffActiveData
{
    /// <summary>
    /// A struct is copied on assignment, so changes to a copy never reach the original.
    /// </summary>
    public int buffId;
    public float param;
}
