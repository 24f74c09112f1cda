using UnityEngine;

/// <summary>
/// 追踪导弹: fires Client/Props/Missile1 at its target, else at the nearest hero of another group ahead
/// </summary>
public class propMissile1 : PropBase
{
    /// <summary>
    /// When set, this hero is targeted instead of searching.
    /// </summary>
    public Hero MissileTarget { get; set; }

    public Hero MissileOwner
    {
        get { return owner; }
    }

    public bool isTargetSet
    {
        get { return MissileTarget != null; }
    }

    /// <summary>
    /// Runs the base use first, then aims. With no target preset, picks the nearest hero of another
    /// group ahead of the owner on x.
    /// </summary>
    public override void useProp()
    {
        base.useProp();

        Hero target = MissileTarget;
        if (target == null)
        {
            foreach (var hero in FindObjectsOfType<Hero>())
            {
                float x = hero.cachedTransform.position.x;
                // Keeps the smallest x that is still ahead. Example: owner x 10, rivals at 8, 15
                // and 12: 8 is behind, 15 is taken, then 12 replaces it.
                if (hero.GroupId != owner.GroupId && x > owner.cachedTransform.position.x
                    && (target == null || x < target.cachedTransform.position.x))
                {
                    target = hero;
                }
            }
        }
        // With nobody ahead, no missile is spawned, though base.useProp has already run.
        if (target == null)
        {
            return;
        }

        var missile = Resources.Load<GameObject>("Client/Props/Missile1").Clone(owner.cachedTransform.position, Quaternion.identity);
        var auto = missile.GetComponent<AutoTrackHero>();
        auto.missileTarget = target;
        // The coroutine runs on the missile's own component, so it lives and ends with the
        // missile.
        auto.StartCoroutine(auto.startTrack(0f));
    }
}
