using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地图道具: a hero that touches it gets its prop; when ConfigAiTrig is set only the AIs tagged in trigAiTag may take it
/// </summary>
public class PickupProp : SparkBehaviour
{
    /// <summary>
    /// The pickup is destroyed only when trySetProp returns non-null. Otherwise it stays for the
    /// next hero.
    /// </summary>
    public int propId;
    public bool ConfigAiTrig;
    public List<string> trigAiTag = new List<string>();

    void OnTriggerEnter2D(Collider2D other)
    {
        var hero = other.GetComponent<Hero>();
        if (hero == null)
        {
            return;
        }
        var ai = hero as AI;
        // Players are never filtered. AIs are filtered only when ConfigAiTrig is set.
        if (ai != null && ConfigAiTrig && !trigAiTag.Contains(ai.AITag))
        {
            return;
        }
        if (hero.trySetProp(propId) != null)
        {
            Destroy(cachedGameObject);
        }
    }
}
