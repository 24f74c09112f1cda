using System;
using UnityEngine;

// Message popups on UIManager: a message box, a yes/no box and a floating bar.
public static class URExtensions
{
    // Views under Client/UI720/: a URMenuBase with a "txt" label and "btnConfirm" (+ "btnCancel") buttons.
    private static URMenuBase pop(UIManager ui, string menuName, string msg)
    {
        // The text is set only when the view has a "txt" label. The message is logged either way.
        URMenuBase menu = ui.popMenu<URMenuBase>(menuName, true);
        Debug.Log(menuName + ": " + msg);
        GameObject txt = menu.cachedGameObject.FindDescendant("txt");
        if (txt != null)
        {
            txt.GetComponent<UILabel>().text = msg;
        }
        return menu;
    }

    private static void onButton(URMenuBase menu, string btnName, Action action)
    {
        GameObject btn = menu.cachedGameObject.FindDescendant(btnName);
        if (btn != null)
        {
            // Added to any existing handlers. The box is closed before the action runs.
            UIEventListener.Get(btn).onClick += go =>
            {
                menu.unpopMe();
                if (action != null)
                {
                    action();
                }
            };
        }
    }

    public static void PopCommonMenu(this UIManager ui, string msg)
    {
        PopCommonMenu(ui, msg, null);
    }

    // onClose runs when the box is confirmed.
    public static void PopCommonMenu(this UIManager ui, string msg, Action onClose)
    {
        onButton(pop(ui, "CommonMenu", msg), "btnConfirm", onClose);
    }

    public static void PopChooseMenu(this UIManager ui, string msg, Action<bool> callback)
    {
        URMenuBase menu = pop(ui, "ChooseMenu", msg);
        // Confirm passes true and cancel passes false. A null callback just closes the box.
        onButton(menu, "btnConfirm", () => { if (callback != null) callback(true); });
        onButton(menu, "btnCancel", () => { if (callback != null) callback(false); });
    }

    // Shows msg for two seconds.
    public static void PopFloatingBar(this UIManager ui, string msg)
    {
        // Closes by calling unpopMe by name on the menu after two seconds.
        pop(ui, "FloatingBar", msg).Invoke("unpopMe", 2f);
    }
}
