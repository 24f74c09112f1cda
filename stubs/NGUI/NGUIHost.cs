// Host-side stand-in for NGUI's UICamera input: delivers a click or press to a UI object as NGUI does.
using UnityEngine;

public static class NGUIHost
{
    /// <summary>Sends OnClick to the object (UIEventListener, UIButton, UIToggle and scripts receive it).</summary>
    public static void Click(GameObject go)
    {
        go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>Sends OnPress(pressed) to the object.</summary>
    public static void Press(GameObject go, bool pressed)
    {
        go.SendMessage("OnPress", pressed, SendMessageOptions.DontRequireReceiver);
    }
}
