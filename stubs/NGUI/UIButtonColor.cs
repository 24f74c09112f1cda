// Stand-in for NGUI's UIButtonColor: the object whose colour a button tweens.
using UnityEngine;

public class UIButtonColor : UIWidgetContainer
{
    public GameObject tweenTarget;
}
