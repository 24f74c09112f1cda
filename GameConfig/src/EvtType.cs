// Client battle events posted through SparkNotification.
public enum EvtType
{
    /// <summary>
    /// Values follow declaration order from 0, so new events go at the end.
    /// </summary>
    OnBuffEffectActive,
    OnBuffEffectAddText,
    OnBuffEffectAddIcon,
    OnShowRunSlider,
}
