// Stand-in for NGUI's UITweener: moves a value from 'from' to 'to' over 'duration' seconds while enabled.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
    public float duration = 1f;
    public bool ignoreTimeScale = true;

    float mFactor;
    float mDirection = 1f;

    protected abstract void OnUpdate(float factor);

    void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        mFactor += mDirection * (duration > 0f ? delta / duration : 1f);
        // Plays once and stops; NGUI's tweener also has loop and ping-pong styles, an easing curve
        // and onFinished callbacks run at the end.
        bool finished = mDirection > 0f ? mFactor >= 1f : mFactor <= 0f;
        if (finished) mFactor = mDirection > 0f ? 1f : 0f;
        OnUpdate(mFactor);
        if (finished) enabled = false;
    }

    public void PlayForward()
    {
        mDirection = 1f;
        enabled = true;
    }

    public void ResetToBeginning()
    {
        mFactor = mDirection < 0f ? 1f : 0f;
        OnUpdate(mFactor);
    }

    protected static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null) comp = go.AddComponent<T>();
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mDirection = 1f;
        comp.enabled = true;
        return comp;
    }

    protected void EndIfInstant()
    {
        if (duration > 0f) return;
        mFactor = 1f;
        OnUpdate(1f);
        enabled = false;
    }
}
