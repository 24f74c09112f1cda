// Stand-in for NGUI's UIToggle: on/off state, groups where one is on, onChange with UIToggle.current set.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : UIWidgetContainer
{
    public static List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    public int group;
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    bool mIsActive = true;
    bool mStarted;

    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            // Setting value to false on a grouped toggle is ignored here; NGUI applies it when
            // optionCanBeNone is set.
            if (!mStarted) startsActive = value;
            else if (group == 0 || value) Set(value);
        }
    }

    public static UIToggle GetActiveToggle(int group)
    {
        list.RemoveAll(t => t == null);
        foreach (var toggle in list)
            if (toggle.group == group && toggle.mIsActive) return toggle;
        return null;
    }

    void OnEnable()
    {
        if (!list.Contains(this)) list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    void Start()
    {
        if (mStarted) return;
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    void OnClick()
    {
        if (enabled) value = !value;
    }

    public void Set(bool state)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            return;
        }
        if (mIsActive == state) return;
        if (group != 0 && state)
        {
            foreach (var other in list.ToArray())
                if (other != this && other != null && other.group == group) other.Set(false);
        }
        // NGUI also updates its active sprite here; this stub does not.
        mIsActive = state;
        if (current == null)
        {
            current = this;
            try { EventDelegate.Execute(onChange); }
            finally { current = null; }
        }
    }
}
