/*
 * Coroutine helpers that yield once per frame until the target reports the event finished. A null
 * target ends the wait at once, and the second overload checks a null event.
 */
using System.Collections;

public class EventWaiter
{
    public static IEnumerator Wait(IWaitEvent target, object evt)
    {
        while (target != null && !target.IsEventFinished(evt))
        {
            yield return null;
        }
    }

    public static IEnumerator Wait(IWaitEvent target)
    {
        while (target != null && !target.IsEventFinished(null))
        {
            yield return null;
        }
    }
}
