/*
 * The first Player to enter the trigger halts the hero flagged IsBlackMan by clearing CanStand and
 * zeroing its velocity. Later entries do nothing.
 */
using System.Linq;
using Spark;
using UnityEngine;

public class TrigStopBlackMan : MonoBehaviour
{
    private Hero trigHero;

    private void OnTriggerEnter2D(Collider2D other)
    {
        var hero = other.GetComponent<Player>();
        if (hero == null)
        {
            return;
        }

        if (trigHero != null)
        {
            return;
        }
        trigHero = hero;

        // SingleOrDefault throws if more than one hero is flagged IsBlackMan; when none is
        // flagged, nothing happens.
        var blackMan = SparkSingleton<ClientBattleManager>.Instance.Heros.SingleOrDefault(s => s.IsBlackMan);
        if (blackMan != null)
        {
            blackMan.CanStand = false;
            blackMan.cachedRigidBody2D.velocity = Vector2.zero;
        }
    }
}
