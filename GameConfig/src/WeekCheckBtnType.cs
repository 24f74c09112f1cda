// State of a day's button in the seven-day check-in.
public enum WeekCheckBtnType
{
    /// <summary>
    /// Used for missing check-in data and for days after tomorrow.
    /// </summary>
    None,
    Got,
    Miss,
    CanGet,
    /// <summary>
    /// Tomorrow's day, before it can be claimed.
    /// </summary>
    TomGet,
}
