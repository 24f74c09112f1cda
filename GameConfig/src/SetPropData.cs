// Notification data: the prop a hero got or used.
public struct SetPropData
{
    /// <summary>
    /// Item id of the prop; zero in a default-constructed struct.
    /// </summary>
    public int propId;
}
