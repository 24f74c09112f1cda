/*
 * Homing missile run as a coroutine: after the given delay, it moves toward missileTarget by SPEED
 * units per second each frame. When it reaches the target it calls hitByRocket and destroys
 * itself.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 导弹追踪: after a delay the missile flies at its target and knocks it down on reaching it
/// </summary>
public class AutoTrackHero : SparkBehaviour
{
    const float SPEED = 20f;
    const float HIT_DISTANCE = 0.5f;
    const float HIT_TIME = 1f;

    public Hero missileTarget;

    public IEnumerator startTrack(float delay)
    {
        yield return new WaitForSeconds(delay);

        while (missileTarget != null)
        {
            Vector3 offset = missileTarget.cachedTransform.position - cachedTransform.position;
            float distance = offset.magnitude;
            float step = SPEED * Time.deltaTime;
            // It also hits when this frame's step would overshoot, so it never passes the target.
            // For example, at 60 fps the step is 20/60 ≈ 0.33, so a distance of 0.3 hits. Because
            // distance is above zero past this check, the division below is safe.
            if (distance <= HIT_DISTANCE || distance <= step)
            {
                missileTarget.hitByRocket(HIT_TIME);
                Destroy(cachedGameObject);
                yield break;
            }
            cachedTransform.position = cachedTransform.position + offset * (step / distance);
            yield return null;
        }
        // This is reached once missileTarget is null, and the missile is destroyed without a hit.
        Destroy(cachedGameObject);
    }
}
