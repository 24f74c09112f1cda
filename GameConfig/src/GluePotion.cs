using System.Collections;
using UnityEngine;

/// <summary>
/// 胶水瓶: thrown by propGlue; the first other hero that touches it is slowed for a while
/// </summary>
public class GluePotion : SparkBehaviour
{
    /// <summary>
    /// The hero's top speed is multiplied by this for SLOW_TIME seconds.
    /// </summary>
    const float SLOW_RATIO = 0.5f;
    const float SLOW_TIME = 2f;

    public Hero owner;

    private bool used;

    void OnTriggerEnter2D(Collider2D other)
    {
        var hero = other.GetComponent<Hero>();
        // Only the first hero other than the thrower is glued.
        if (used || hero == null || hero == owner)
        {
            return;
        }
        used = true;
        StartCoroutine(Glue(hero));
    }

    IEnumerator Glue(Hero hero)
    {
        hero.changeMaxSpeed(SLOW_RATIO);
        yield return new WaitForSeconds(SLOW_TIME);
        // The same ratio is passed back so the slow is undone.
        hero.restoreMaxSpeed(SLOW_RATIO);
        Destroy(cachedGameObject);
    }
}
