using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// The game's extension methods on GameObject, Transform, MonoBehaviour, lists and dates.
public static class SparkExtensions
{
    /// <summary>
    /// Unix epoch in UTC, shared by both conversions below.
    /// </summary>
    private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    // A live copy of go, keeping its name.
    public static GameObject Clone(this GameObject go)
    {
        GameObject copy = UnityEngine.Object.Instantiate(go);
        // Instantiate appends "(Clone)" to the name; restoring it keeps lookups by name working.
        copy.name = go.name;
        return copy;
    }

    public static GameObject Clone(this GameObject go, Vector3 position, Quaternion rotation)
    {
        GameObject copy = UnityEngine.Object.Instantiate(go, position, rotation);
        copy.name = go.name;
        return copy;
    }

    // Puts go under parent at its origin with the given scale.
    public static void setParent(this GameObject go, Transform parent, float scale = 1f)
    {
        Transform t = go.transform;
        // Assigning parent keeps the world pose; the next two lines then reset the local pose.
        t.parent = parent;
        t.localPosition = Vector3.zero;
        t.localScale = Vector3.one * scale;
    }

    public static void SetPosition(this GameObject go, Vector3 position)
    {
        go.transform.position = position;
    }

    // The object at a child path below go ("a/b"), or null.
    public static GameObject FindChild(this GameObject go, string path)
    {
        Transform t = go.transform;
        // Each segment matches direct children only, and the first child with that name wins.
        foreach (string part in path.Split('/'))
        {
            Transform next = null;
            for (int i = 0; i < t.childCount && next == null; i++)
            {
                if (t.GetChild(i).name == part)
                {
                    next = t.GetChild(i);
                }
            }
            if (next == null)
            {
                return null;
            }
            t = next;
        }
        return t.gameObject;
    }

    // The first object of that name at any depth below go, or null.
    public static GameObject FindDescendant(this GameObject go, string name)
    {
        Transform t = go.transform;
        for (int i = 0; i < t.childCount; i++)
        {
            GameObject child = t.GetChild(i).gameObject;
            if (child.name == name)
            {
                return child;
            }
            GameObject found = child.FindDescendant(name);
            if (found != null)
            {
                return found;
            }
        }
        return null;
    }

    public static void DestroyAllChildren(this Transform t)
    {
        for (int i = t.childCount - 1; i >= 0; i--)
        {
            // Destroy is deferred to the end of the frame, so the children stay visible in the
            // hierarchy until then.
            UnityEngine.Object.Destroy(t.GetChild(i).gameObject);
        }
    }

    // Waits in real time, unaffected by Time.timeScale.
    public static IEnumerator WaitForRealSeconds(this MonoBehaviour mb, float seconds)
    {
        float end = Time.realtimeSinceStartup + seconds;
        while (Time.realtimeSinceStartup < end)
        {
            yield return null;
        }
    }

    public static void StartSparkCoroutine(this MonoBehaviour mb, Func<IEnumerator> routine)
    {
        mb.StartCoroutine(routine());
    }

    public static T PickRandom<T>(this List<T> list)
    {
        // A null or empty list returns default(T) without drawing a random number.
        if (list == null || list.Count == 0)
        {
            return default(T);
        }
        return list[SparkRandom.Random.Next(list.Count)];
    }

    // The T on the object whose uLink NetworkView has that viewID.
    public static T GetComponentByViewID<T>(this MonoBehaviour mb, uLink.NetworkViewID viewID) where T : Component
    {
        // Scans every active NetworkView on each call; objects that are inactive are not found.
        foreach (uLink.NetworkView view in UnityEngine.Object.FindObjectsOfType<uLink.NetworkView>())
        {
            if (view.viewID == viewID)
            {
                return view.GetComponent<T>();
            }
        }
        return null;
    }

    // Posts event `eventType`; listeners' method `methodName` gets a SparkEvent with arg.
    public static void PostEvent(this MonoBehaviour sender, EvtType eventType, string methodName, object arg)
    {
        SparkNotification.Instance.Post(eventType.ToString(), methodName, arg);
    }

    public static void PostEvent(this MonoBehaviour sender, string eventName, string methodName)
    {
        SparkNotification.Instance.Post(eventName, methodName, null);
    }

    public static int toUnixtimestamp(this DateTime dt)
    {
        // Whole seconds only, with the fraction dropped. ToUniversalTime treats an Unspecified
        // kind as local.
        return (int)(dt.ToUniversalTime() - Epoch).TotalSeconds;
    }

    // The local time of a unix timestamp (the receiver only selects the extension).
    public static DateTime FromUnixTime(this DateTime dt, int unixTime)
    {
        return Epoch.AddSeconds(unixTime).ToLocalTime();
    }
}
