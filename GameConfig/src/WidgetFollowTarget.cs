using System.Collections.Generic;
using UnityEngine;

// A UI widget kept on a world Target; shown while the target is alive and active, hidden otherwise.
public class WidgetFollowTarget : SparkBehaviour
{
    public Transform Target;

    // null until the first follow, which shows or hides the children as the target is
    private bool? shown;
    private readonly List<GameObject> hiddenChildren = new List<GameObject>();

    public virtual void Start()
    {
        follow();
    }

    public virtual void LateUpdate()
    {
        follow();
    }

    /// <summary>
    /// Runs from both Start and LateUpdate, so the widget is placed before its first frame and
    /// again after each frame's movement.
    /// </summary>
    private void follow()
    {
        bool visible = Target != null && Target.gameObject.activeInHierarchy;
        if (visible)
        {
            cachedTransform.position = Target.position;
        }
        // shown is null before the first call, and a bool never equals null, so the first call
        // always shows or hides; after that, calls act only when visibility changes.
        if (visible == shown)
        {
            return;
        }
        bool first = shown == null;
        shown = visible;
        if (visible)
        {
            onShown();
        }
        else
        {
            onHide();
            if (first)
            {
                // hidden from the start: the widget's own code shows them when it is given a target
                hiddenChildren.Clear();
            }
        }
    }

    // Whether the widget hides its children with the target and brings them back with it.
    protected virtual bool showChild()
    {
        return true;
    }

    protected virtual void onShown()
    {
        if (showChild())
        {
            foreach (GameObject child in hiddenChildren)
            {
                // A child destroyed while hidden compares equal to null and is skipped.
                if (child != null)
                {
                    child.SetActive(true);
                }
            }
        }
        hiddenChildren.Clear();
    }

    protected virtual void onHide()
    {
        if (!showChild())
        {
            return;
        }
        for (int i = 0; i < cachedTransform.childCount; i++)
        {
            GameObject child = cachedTransform.GetChild(i).gameObject;
            // Only children active right now are recorded, so a child that was already inactive
            // stays inactive when the target comes back.
            if (child.activeInHierarchy)
            {
                hiddenChildren.Add(child);
                child.SetActive(false);
            }
        }
    }
}
