/*
 * Readies and starts a follower AI: 0.2 seconds after Start, if the follower's hero is idle it
 * plays ReadyAnimationName. When the player enters this trigger while Follower is disabled, it
 * enables Follower, plays the run animation and registers the hero with the battle manager as not
 * managed.
 */
using System.Collections;
using URunWebAPI.GameConfig;
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// 此脚本拖至对应的UI处，玩家触发时启动AI跟随脚本
/// </summary>
public class TrigAiToFollow : SparkBehaviour
{
    public AIFollow Follower; //要跟随玩家的AI对象

    public string ReadyAnimationName;

    void Start()
    {
        StartCoroutine(DelayAction());
    }

    void OnTriggerEnter2D(Collider2D other)  //当玩家触发此组件时
    {
        if (Follower.enabled == false
            && other.GetComponent<Player>() != null)
		{
			Follower.enabled=true;  //使此物体跟随玩家
			Follower.GetComponent<Hero>().currentAnimator.Play("run");
            SparkSingleton<ClientBattleManager>.Instance.AddNotManagedHero(Follower.GetComponent<Hero>());
		}
    }

    IEnumerator DelayAction()
    {
        yield return new WaitForSeconds(0.2f);
        var aiHero = Follower.GetComponent<Hero>();
        if (aiHero.RunStatus == HeroRunStatus.Idle)
        {
            Follower.GetComponent<Hero>().currentAnimator.Play(ReadyAnimationName);
        }
        
    }

    private IEnumerator ShowPlayer(Hero hero)
    {
        //这里设置时间缩放，可以通过设置动画去实现
        Time.timeScale = 0.01f;
        Time.fixedDeltaTime = Time.timeScale * 0.02f;
        // WaitForSeconds runs on scaled time, so at scale 0.01 this wait lasts about one real
        // second.
        yield return new WaitForSeconds(0.01f);
        Time.timeScale = 1f;
        Time.fixedDeltaTime = Time.timeScale * 0.02f;
    }
}
