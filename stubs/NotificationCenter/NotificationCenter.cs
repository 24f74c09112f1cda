// Stand-in for the Unify-wiki NotificationCenter: observers get SendMessage(name, notification).
using System.Collections.Generic;
using UnityEngine;

public class NotificationCenter : MonoBehaviour
{
    static NotificationCenter defaultCenter;

    readonly Dictionary<string, List<Component>> notifications = new Dictionary<string, List<Component>>();

    public static NotificationCenter DefaultCenter()
    {
        if (defaultCenter == null)
            defaultCenter = new GameObject("Default Notification Center").AddComponent<NotificationCenter>();
        return defaultCenter;
    }

    public void AddObserver(Component observer, string name)
    {
        if (string.IsNullOrEmpty(name)) return;
        List<Component> observers;
        if (!notifications.TryGetValue(name, out observers))
            notifications[name] = observers = new List<Component>();
        if (!observers.Contains(observer)) observers.Add(observer);
    }

    public void PostNotification(Component aSender, string aName, object aData)
    {
        List<Component> observers;
        // A null name throws here and an unobserved name returns silently; the wiki version logs a
        // line and returns in both.
        if (!notifications.TryGetValue(aName, out observers)) return;
        observers.RemoveAll(o => o == null);
        var notification = new Notification(aSender, aName, aData);
        foreach (var observer in observers.ToArray())
            observer.gameObject.SendMessage(aName, notification, SendMessageOptions.DontRequireReceiver);
    }
}
