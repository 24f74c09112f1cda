using UnityEngine;

// Level trigger: the first time the Player enters it, DoTrigFun runs (once), then DoTrigFinish.
public class TrigFunBase : SparkBehaviour
{
    /// <summary>
    /// Public, so setting it beforehand disables the trigger.
    /// </summary>
    public bool isExecuted;

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (isExecuted || other == null || other.GetComponent<Player>() == null)
        {
            return;
        }
        // DoTrigFun overrides must call base, or isExecuted stays false and the trigger fires on
        // every entry.
        DoTrigFun();
        DoTrigFinish();
    }

    public virtual void DoTrigFun()
    {
        isExecuted = true;
    }

    protected virtual void DoTrigFinish()
    {
    }
}
