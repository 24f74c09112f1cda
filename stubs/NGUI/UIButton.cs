// Stand-in for NGUI's UIButton: runs its onClick delegates when clicked.
using System.Collections.Generic;

public class UIButton : UIButtonColor
{
    public static UIButton current;
    public List<EventDelegate> onClick = new List<EventDelegate>();

    void OnClick()
    {
        if (!enabled || current != null) return;
        current = this;
        try { EventDelegate.Execute(onClick); }
        finally { current = null; }
    }
}
