/*
 * Adjusts AI power by position relative to the player. AIs ahead of the player are slowed, AIs
 * behind are sped up, and AIs inside the trigger area return to normal power. Init must be called
 * first: it reads the level, caches the player and registers every AI in
 * ClientBattleManager.Heros. colliderAI records each AI's current multiplier, so changes never
 * stack and can be undone. Both adjustments are skipped when the user's attack is far from the
 * stage's recommended value. AIs that carry EscapeBlackMan are never changed.
 */
using System.Collections.Generic;
using URunWebAPI.GameConfig;
using UnityEngine;

public class TrigToAdjustAIPower : MonoBehaviour
{
    // 通过等级取得难度
    private int level;

    /// <summary>
    /// Pairs an AI with the multiplier currently applied to it, where 1 means unmodified.
    /// </summary>
    class TrigAI
    {
        public AI ai;
        public float powerRation;

        public TrigAI(AI _ai)
        {
            ai = _ai;
            powerRation = 1f;
        }
    }

    /// <summary>
    /// Speed-up is off when UserAttack is at least recommend + 1000. For example, recommend 5000
    /// and attack 6000 gives no speed-up.
    /// </summary>
    private static int DISABLE_SPEEDUP_LEVEL = 1000;
    /// <summary>
    /// Slow-down is off when UserAttack - recommend is below -166. For example, attack 4800 against
    /// 5000 gives -200, so AIs ahead keep full power.
    /// </summary>
    private static int DISABLE_SLOWDOWN_LEVEL = -166;

    private List<TrigAI> colliderAI = new List<TrigAI>();

    private bool isHardMode;

    public float speedDownRation = 0.5f;
    public bool enableSpeedDown = true;
    public float speedUpRation = 0.3f;
    public bool enableSpeedUp = true;

    private Hero player;

    /// <summary>
    /// Returns every tracked AI to normal power, then disables this component and its BoxCollider2D
    /// so no trigger callback applies another adjustment.
    /// </summary>
    public void DisableAndResetAll()
    {
        for (int i = 0; i < this.colliderAI.Count; i++)
        {
            this.SetAiToNormal(this.colliderAI[i].ai);
        }
        this.enabled = false;
        GetComponent<BoxCollider2D>().enabled = false;
    }

    public void Init(bool hardMode)
    {
        level = SparkSingleton<PVELevelConfig>.Instance.level;
        if (SparkSingleton<PVELevelConfig>.Instance.IsTeachLevel)
        {
            // Teaching levels always use level 1's stage data.
            level = 1;
        }

        this.player = Player.Instance;
        this.isHardMode = hardMode;

        var heroList = SparkSingleton<ClientBattleManager>.Instance.Heros;
        for (int i = 0; i < heroList.Count; i++)
        {
            if (heroList[i] is AI)
            {
                InitAi(heroList[i] as AI);
            }
        }

        // The collider is enabled only after registration, so callbacks from here on find the AIs
        // already tracked.
        GetComponent<BoxCollider2D>().enabled = true;
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Only colliders tagged Player that also carry an AI component count.
        if (other.tag == "Player")
        {
            AI ai = other.GetComponent<AI>();
            if (ai == null)
            {
                return;
            }
            this.SetAiToNormal(ai);
        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            AI ai = other.GetComponent<AI>();
            if (ai == null)
            {
                return;
            }
            // On exit, an AI with a smaller x than the player is behind and is sped up; otherwise
            // it is slowed.
            if (ai.cachedTransform.position.x < this.player.cachedTransform.position.x)
            {
                this.SetAiToSpeedUp(ai);
            }
            else
            {
                this.SetAiToSpeedDown(ai);
            }
        }
    }

    private void InitAi(AI ai)
    {
        // An AI that is already tracked keeps its existing entry.
        for (int i = 0; i < colliderAI.Count; i++)
        {
            if (colliderAI[i].ai == ai)
            {
                return;
            }
        }
        var info = new TrigAI(ai);
        if (ai.cachedTransform.position.x > this.player.cachedTransform.position.x)
        {
            this.colliderAI.Add(info);
            this.SetAiToSpeedDown(ai);
        }
        else
        {
            this.colliderAI.Add(info);
            this.SetAiToSpeedUp(ai);
        }
    }

    private void SetAiToNormal(AI ai)
    {
        if (ai.GetComponent<EscapeBlackMan>() != null)
        {
            return;
        }
        for (int i = 0; i < this.colliderAI.Count; i++)
        {
            if (this.colliderAI[i].ai == ai)
            {
                var info = this.colliderAI[i];
                if (info.powerRation == 1f)
                {
                    return;
                }
                info.ai.restoreBasePower(info.powerRation);
                info.powerRation = 1;

                return;
            }
        }

        // An unknown AI is added at multiplier 1 so that later adjustments can find it.
        var newInfo = new TrigAI(ai);
        this.colliderAI.Add(newInfo);
    }

    private void SetAiToSpeedUp(AI ai)
    {
        if (!enableSpeedUp)
        {
            return;
        }
        // battleRecommend[1] is used in hard mode and [0] otherwise.
        var recommend = isHardMode ? StageConfig.Instance[level].battleRecommend[1] : StageConfig.Instance[level].battleRecommend[0];
        if (SparkSingleton<UserAttrManager>.Instance.UserAttack >= recommend + DISABLE_SPEEDUP_LEVEL)
        {
            return;
        }

        if (ai.GetComponent<EscapeBlackMan>() != null)
        {
            return;
        }

        // AIs that are not in colliderAI are left unchanged.
        for (int i = 0; i < this.colliderAI.Count; i++)
        {
            if (this.colliderAI[i].ai == ai)
            {
                TrigAI info = this.colliderAI[i];
                // Only an unmodified AI is changed, so with speedUpRation 0.3 it goes to 1.3 and
                // repeated calls do not compound; an AI that is already slowed must return to
                // normal first.
                if (info.powerRation == 1f)
                {
                    info.powerRation = 1f + speedUpRation;
                    info.ai.changeBasePower(info.powerRation);
                }
            }
        }
    }

    private void SetAiToSpeedDown(AI ai)
    {
        if (!enableSpeedDown)
        {
            return;
        }
        var recommend = isHardMode ? StageConfig.Instance[level].battleRecommend[1] : StageConfig.Instance[level].battleRecommend[0];
        if (SparkSingleton<UserAttrManager>.Instance.UserAttack - recommend < DISABLE_SLOWDOWN_LEVEL)
        {
            return;
        }

        if (ai.GetComponent<EscapeBlackMan>() != null)
        {
            return;
        }

        for (int i = 0; i < this.colliderAI.Count; i++)
        {
            if (this.colliderAI[i].ai == ai)
            {
                TrigAI info = this.colliderAI[i];
                if (info.powerRation == 1f)
                {
                    // The default speedDownRation of 0.5 gives 0.5, and restoreBasePower later
                    // receives that same 0.5.
                    info.powerRation = 1f - speedDownRation;
                    info.ai.changeBasePower(info.powerRation);
                }
            }
        }
    }
}
