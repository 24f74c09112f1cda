/*
 * Gives each AI hero that enters this trigger an AIClimb component once; the AIs list records who
 * already has one, so re-entering adds no second copy, and non-AI heroes are ignored.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


/// <summary>
/// 跳跃能力，即负责处理各类AI在虸朝国内存在的一些跳跃限制问题
/// </summary>
public class GetClimbAbility : MonoBehaviour   
{
    private List<Hero> AIs=new List<Hero>();

    private void OnTriggerEnter2D(Collider2D other)
    {
        Hero hero = other.GetComponent<Hero>();

        if (hero == null)
        {
            return;
        }

        //如果是AI并且AI不在列表内部，则为其添加自动跳跃属性
        if (hero as AI && !AIs.Contains(hero))
        {
            hero.cachedGameObject.AddComponent<AIClimb>();
            AIs.Add(hero);
        }
    }
}
