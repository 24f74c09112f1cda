/*
 * Gives its hero a random prop on a repeating timer: Start schedules GetRandomProp after a random
 * delay between minTime and maxTime, and each call picks one entry of allProps and reschedules
 * itself. The 999 entry calls trySetUniqueProp; other ids are offset by the hero's battle level
 * for that prop before trySetProp.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using URunWebAPI.GameConfig;

/// <summary>
/// AI自动获取随机的道具
/// </summary>
public class AutoGetProp : SparkBehaviour
{
    /// <summary>
    /// 获取道具的最小时间间隔
    /// </summary>
    const float MIN_TIME = 6f;  //s

    /// <summary>
    /// 获取道具的最大时间间隔
    /// </summary>
    const float MAX_TIME = 8f;   //s

    private Hero owner;
    private List<int> allProps = new List<int>() { 999, (int)PropBaseId.Missile, (int)PropBaseId.Morph, (int)PropBaseId.Octopus, (int)PropBaseId.Magnet, (int)PropBaseId.Robot, (int)PropBaseId.Speed, (int)PropBaseId.Shield };

    float minTime = MIN_TIME;

    float maxTime = MAX_TIME;

    /// <summary>
    /// Only affects delays drawn after the call; the first Invoke uses the values present at Start.
    /// </summary>
    public void SetRandomTime(float min, float max)
    {
        minTime = min;
        maxTime = max;
    }

	void Start () 
    {
        owner = GetComponent<Hero>();

        Invoke("GetRandomProp", GetRandomTime());
	}

    float GetRandomTime()
    {
        return UnityEngine.Random.Range(minTime, maxTime);
    }

    /// <summary>
    /// 随机拿一个道具，如果没有直接调用战斗管理的BornProp方法，如果有则直接让AI获取道具
    /// </summary>
    void GetRandomProp()
    {
        int propId = allProps.PickRandom();

        if (propId == 999)
        {
            owner.trySetUniqueProp();
        }
        else
        {
            int level = owner.heroAttr.GetBattlePropLevel(propId);
            owner.trySetProp(propId + level);
        }

        Invoke("GetRandomProp", GetRandomTime());
    }
}
