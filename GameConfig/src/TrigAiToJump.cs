/*
 * Makes a hero jump when it enters this trigger, but only if it is an AI and is listed in heroAi;
 * other colliders are ignored.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 触发AI 跳跃
/// </summary>
public class TrigAiToJump : SparkBehaviour
{
    public List<Hero> heroAi;
    void OnTriggerEnter2D(Collider2D other)
    {
        Hero hero = other.GetComponent<Hero>();

        if (hero == null)
        {
            return;
        }

        if (hero as AI && heroAi.Contains(hero))
        {
            hero.doJump();
        }
    }
}
