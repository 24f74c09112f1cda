// Stand-in for NGUI's TweenAlpha: tweens the alpha of the widget or panel on its object.
using UnityEngine;

public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIRect Rect
    {
        get
        {
            var rect = GetComponent<UIRect>();
            return rect != null ? rect : GetComponentInChildren<UIRect>();
        }
    }

    public float value
    {
        get { var rect = Rect; return rect != null ? rect.alpha : 1f; }
        set { var rect = Rect; if (rect != null) rect.alpha = value; }
    }

    protected override void OnUpdate(float factor)
    {
        value = from + (to - from) * factor;
    }

    public static TweenAlpha Begin(GameObject go, float duration, float alpha, bool ignoreTimeScale)
    {
        var comp = Begin<TweenAlpha>(go, duration);
        comp.ignoreTimeScale = ignoreTimeScale;
        comp.from = comp.value;
        comp.to = alpha;
        comp.EndIfInstant();
        return comp;
    }
}
