/*
 * Keeps one bus, created on first access, that maps each event name to the MonoBehaviours
 * registered for it. Post uses reflection to find a method by name on each listener and invoke it.
 * AddListener takes a string, or an EvtType that is keyed by its enum name. Post drops destroyed
 * listeners and walks a snapshot of the list. It searches each listener's class chain through find
 * and passes the SparkEvent only to methods that take one parameter. An exception thrown inside
 * one handler is logged, and the loop goes on to the next listener.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

// Event bus: a posted event calls, on each live listener of that event, the method named after it
// (with the SparkEvent when the method takes one).
public class SparkNotification
{
    private static SparkNotification instance;
    /// <summary>
    /// Event name to the listeners registered under it; one list per name, with no listener listed
    /// twice.
    /// </summary>
    private readonly Dictionary<string, List<MonoBehaviour>> listeners = new Dictionary<string, List<MonoBehaviour>>();

    public static SparkNotification Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new SparkNotification();
            }
            return instance;
        }
    }

    public void AddListener(MonoBehaviour listener, string eventName)
    {
        List<MonoBehaviour> list;
        if (!listeners.TryGetValue(eventName, out list))
        {
            list = new List<MonoBehaviour>();
            listeners[eventName] = list;
        }
        // Registering the same listener twice keeps a single entry, so one post calls it once.
        if (!list.Contains(listener))
        {
            list.Add(listener);
        }
    }

    public void AddListener(MonoBehaviour listener, EvtType eventType)
    {
        // The enum value's name is the key, so EvtType.Foo and the string "Foo" share listeners.
        AddListener(listener, eventType.ToString());
    }

    // Calls methodName (else the method named eventName) on the live listeners of eventName.
    public void Post(string eventName, string methodName, object arg)
    {
        List<MonoBehaviour> list;
        if (!listeners.TryGetValue(eventName, out list))
        {
            return;
        }
        // Unity's == null is true for destroyed objects, so listeners destroyed since they
        // registered are pruned here.
        list.RemoveAll(l => l == null);
        var e = new SparkEvent { arg = arg };
        // Iterates a copy, so a handler that calls AddListener during the post cannot disturb the
        // enumeration.
        foreach (var listener in list.ToArray())
        {
            if (listener == null)
            {
                continue;
            }
            // A null or empty methodName makes find return null, so the method named after the
            // event is used instead.
            MethodInfo m = find(listener, methodName) ?? find(listener, eventName);
            if (m == null)
            {
                continue;
            }
            try
            {
                m.Invoke(listener, m.GetParameters().Length == 1 ? new object[] { e } : null);
            }
            catch (TargetInvocationException ex)
            {
                // Invoke wraps the handler's own exception; the inner one is logged and the
                // remaining listeners still run.
                Debug.LogException(ex.InnerException);
            }
        }
    }

    private static MethodInfo find(MonoBehaviour listener, string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return null;
        }
        // DeclaredOnly plus the walk up BaseType also finds private methods declared in base
        // classes; the most derived match wins.
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (var t = listener.GetType(); t != null; t = t.BaseType)
        {
            foreach (var m in t.GetMethods(flags))
            {
                var ps = m.GetParameters();
                // The one parameter may be SparkEvent or any type it can be assigned to, such as
                // object.
                if (m.Name == name && (ps.Length == 0 || (ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(typeof(SparkEvent)))))
                {
                    return m;
                }
            }
        }
        return null;
    }
}
