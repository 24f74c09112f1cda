/*
 * Lets the first AI that enters this trigger attack the player with the prop chosen in propBaseId.
 * Missile spawns a missile at the AI's position that tracks Player.Instance through
 * startTrack(1f). Morph calls sheeped on the player with fixed arguments. Octopus and Robot do
 * nothing, and any other value, including the default BUTT, only logs an error. colliderHero
 * latches the first AI, so the attack fires once per component.
 */
using Spark;
using UnityEngine;

// player进入属性的范围之内。对player进行技能攻击
public class TrigToHitPlayer : MonoBehaviour
{
    public PropBaseId propBaseId = PropBaseId.BUTT;

    private Hero colliderHero;

    private void OnTriggerEnter2D(Collider2D other)
    {
        var hero = other.GetComponent<Hero>();
        if (hero == null)
        {
            return;
        }

        // 如果注释掉下面这句，会被多次进入攻击
        // 加了判断只有AI才能进入攻击
        if (hero is AI && colliderHero == null)
        {
            colliderHero = hero;
            HitPlayer(hero, propBaseId);
        }
    }

    /// <summary>
    /// The parameter named Ai is the attacker; the target is always Player.Instance.
    /// </summary>
    private void HitPlayer(Hero Ai, PropBaseId propBaseId)
    {
        switch (propBaseId)
        {
            case PropBaseId.Missile:
                var missile = Resources.Load<GameObject>("Client/Props/Missile1").Clone(Ai.cachedTransform.position, Quaternion.identity);
                var auto = missile.GetComponent<AutoTrackHero>();
                auto.missileTarget = Player.Instance;
                auto.StartCoroutine(auto.startTrack(1f));
                break;

            case PropBaseId.Morph:      //change into sheep
                Player.Instance.sheeped(5f, "MorphEffect1", .5f, 20f);
                break;

            case PropBaseId.Octopus:
                break;

            case PropBaseId.Robot:
                break;

            default:
                SparkLog.Log("prop type err,type = " + propBaseId);
                break;
        }
    }
}
