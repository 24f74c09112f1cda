// Stand-in for NGUI's UIGrid: keeps its child transforms laid out in a row, cellWidth apart.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public float cellWidth = 200f;
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void Update()
    {
        if (!repositionNow) return;
        repositionNow = false;
        Reposition();
    }

    public List<Transform> GetChildList()
    {
        var children = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
            children.Add(transform.GetChild(i));
        return children;
    }

    public void AddChild(Transform trans)
    {
        if (trans == null) return;
        trans.parent = transform;
        ResetPosition(GetChildList());
    }

    public bool RemoveChild(Transform t)
    {
        var children = GetChildList();
        if (!children.Remove(t)) return false;
        ResetPosition(children);
        return true;
    }

    public void Reposition()
    {
        repositionNow = false;
        ResetPosition(GetChildList());
    }

    void ResetPosition(List<Transform> children)
    {
        for (int i = 0; i < children.Count; i++)
        {
            var t = children[i];
            // This always makes one row, cellWidth apart; NGUI's grid can also stack vertically
            // and wrap at maxPerLine.
            t.localPosition = new Vector3(cellWidth * i, 0f, t.localPosition.z);
        }
    }
}
