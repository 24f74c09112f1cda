/*
 * When an AI without AIFollow enters the trigger, it jumps with a chance looked up by its AITag in
 * AIList; tags not listed always jump. AIJump pairs a tag with a 0–100 chance, 100 by default.
 */
using System;
using System.Collections.Generic;
using URunWebAPI.GameConfig;
using UnityEngine;

[Serializable]
public class AIJump
{
    public string jumpTag;
    public int jumpRandom = 100;
}

/// <summary>
/// 对应某特定的Tag随机跳跃
/// </summary>
public class TrigAiToRandomJump : SparkBehaviour
{
    public List<AIJump> AIList;
    public static System.Random rnd = new System.Random();

    /// <summary>
    /// 指定的AI会有一定的概率进行跳跃，指定的概率值通过AIJump传进来
    /// </summary>
    /// <param name="other"></param>
    void OnTriggerEnter2D(Collider2D other)
    {
        //判断碰撞到的物体是不是AI，如果不是AI则直接返回，是AI则判断其是否属于预设置的跳跃层
        AI ai = other.GetComponent<AI>();
        if (ai == null || ai.GetComponent<AIFollow>() != null)
        {
            return;
        }

        var jumpChance = GetJumpRandom(ai.AITag);
        // rnd.Next(100) gives 0–99, so chance 30 jumps on 30 of the 100 values and 100 always
        // jumps.
        if (jumpChance > rnd.Next(100))
        {
            ai.doJump();
        }
    }

    float GetJumpRandom(string tag)
    {
        for (int i = 0; i < AIList.Count; i++)
        {
            if (AIList[i].jumpTag == tag)
            {
                return AIList[i].jumpRandom;
            }
        }
        return 100;
    }
}
