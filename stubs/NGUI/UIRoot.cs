// Stand-in for NGUI's UIRoot: the enabled UI roots of the scene.
using System.Collections.Generic;
using UnityEngine;

public class UIRoot : MonoBehaviour
{
    static readonly List<UIRoot> mList = new List<UIRoot>();

    public static List<UIRoot> list
    {
        get
        {
            mList.RemoveAll(r => r == null);
            return mList;
        }
    }

    void OnEnable()
    {
        if (!mList.Contains(this)) mList.Add(this);
    }

    void OnDisable()
    {
        mList.Remove(this);
    }
}
