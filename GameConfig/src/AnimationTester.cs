/*
 * Test hooks for a hero hit animation: Start finds the animator and Hero by scene object name, and
 * the public methods play the "RocketHit" state, log its clip, or forward a rocket hit.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spark;

public class AnimationTester : MonoBehaviour {

    private Animator playerAnimator;

    private Hero hero;


    // Use this for initialization
    private void Start () {
        playerAnimator = GameObject.Find("HeroWater").GetComponent<Animator>();
        hero = GameObject.Find("Hero@Client").GetComponent<Hero>();
    }

    public void playAni() {
        this.StartSparkCoroutine(doPlayAni);
    }

    public IEnumerator doPlayAni() {
        playerAnimator.Play("RocketHit");
        // Read before the yield, so it shows layer 0 as it stood at the Play call; aniInfos[0]
        // needs a non-empty array.
        AnimatorClipInfo[] aniInfos = playerAnimator.GetCurrentAnimatorClipInfo(0);
        AnimatorStateInfo aniStateInfo = playerAnimator.GetCurrentAnimatorStateInfo(0);
        yield return null;
        SparkLog.Log("aniInfos:" + aniInfos[0].clip.name);
    }


    public void hitByRocket() {
        hero.hitByRocket(1f);
    }

    public void HeroGetUp() {
        SparkLog.Log("Hero Get up");
    }

}
