// Kind of a prop.
public enum PropType
{
    /// <summary>
    /// NORMAL is 0, the value of an unset field.
    /// </summary>
    NORMAL,
    SHIELD,
    BUTT,
}
