// A menu that knows whether it is currently popped up.
public interface IPopupMenu
{
    /// <summary>
    /// The setter shows or hides the menu's popup parts.
    /// </summary>
    bool IsPopup { get; set; }
}
