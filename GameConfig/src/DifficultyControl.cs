/*
 * Replaces each AI's AutoGetProp with difficulty-weighted prop drops. Init derives a difficulty K
 * from the stage's recommended value, the user's attack and the stage difficulty, then starts one
 * loop per AI that hands out a prop every 6–9 seconds while the AI is still in the battle.
 * SetRandomProp weights props by K and by whether the AI is inside this trigger or ahead of or
 * behind the player, and picks missile targets. The trigger callbacks keep trigAIs as the AIs
 * currently inside the collider.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using URunWebAPI.GameConfig;

public class DifficultyControl : SparkBehaviour
{
    List<AI> trigAIs = new List<AI>();
    public void Init(int pveLevel, bool isHard)
    {
        int MIN_INTRE = -1000;
        int MAX_INTRE = 166;
        float ratio = 0.1f;

        var config = StageConfig.Instance.getConfig(pveLevel);
        // Index 1 holds the hard-mode value and index 0 the normal one, here and for difficulty
        // below.
        var stageDiff = isHard ? config.battleRecommend[1] : config.battleRecommend[0];
        var userDiff = SparkSingleton<UserAttrManager>.Instance.UserAttack;
        var allAis = SparkSingleton<ClientBattleManager>.Instance.Heros.FindAll(s => s is AI);

        var pickupProps = GameObject.FindObjectsOfType<PickupProp>();
        for(int i = 0; i < pickupProps.Length; i++)
        {
            pickupProps[i].ConfigAiTrig = true;
            pickupProps[i].trigAiTag.Clear();
        }

        var basic_k = isHard ? config.difficulty[1] : config.difficulty[0];

        // Example: stage 500 and user 400 give 100, within the clamp, and ratio 0.6 adds 60 to
        // basic_k; stage 400 and user 900 give -500, and ratio 0.1 subtracts 50. The sum is then
        // clamped to 0–100.
        int dis_value = stageDiff - userDiff;
        if (dis_value < MIN_INTRE)
            dis_value = MIN_INTRE;
        if (dis_value > MAX_INTRE)
            dis_value = MAX_INTRE;

        if (dis_value < 0)
            ratio = 1f/10;
        else
            ratio = 3f/5;

        int real_Kvalue = basic_k + (int)(ratio * dis_value);
        if (real_Kvalue < 0)
            real_Kvalue = 0;
        if (real_Kvalue > 100)
            real_Kvalue = 100;

        for (int i = 0; i < allAis.Count; i++)
        {
            var propManager = allAis[i].GetComponent<AutoGetProp>();
            if (propManager != null)
            {
                // Removing AutoGetProp stops its own timed drops, so only the coroutine below
                // hands out props.
                GameObject.Destroy(propManager);
            }

            StartCoroutine(GetPropForAI(allAis[i], real_Kvalue));
        }
    }

    IEnumerator GetPropForAI(Hero ai, int realDifficulty)
    {
        while (true)
        {
            float time = UnityEngine.Random.Range(6f, 9f);
            yield return new WaitForSeconds(time);

            //如果时间到，AI已经死亡或者比赛已经结束则直接退出
            if (SparkSingleton<ClientBattleManager>.Instance.Heros.Contains(ai) == false)
            {
                yield break;
            }

            SetRandomProp(ai as AI, realDifficulty);
        }
    }
    PropBase SetRandomProp(AI hero,  int K)
    {
        Dictionary<int, float> propList = new Dictionary<int, float>();  //道具列表

        float[] propWeights;

        // Weights are indexed by store index and linear in K; with K 40 inside the trigger they
        // are 52, 0, 24, 6, 10, 4, 4.
        if (trigAIs.Contains(hero))
        {
            propWeights = new float[] { 
                70 - 0.45f * K,
                0,   //追踪导弹
                30 - 0.15f * K,
                0.15f * K,
                0.25f * K,
                0.1f * K,
                0.1f * K //不超过＃##-0.55K
                            

            };
        }
        else if (hero.cachedTransform.position.x > Player.Instance.cachedTransform.position.x)   //如果AI在玩家右面
        {
            propWeights = new float[] { 
                50 - 0.25f * K , 
                0 ,   //追踪导弹
                0.25f * K ,
                35 - 0.35f * K ,
                15 - 0.05f * K ,   //相反的方向导弹总和    0.3K
                0.2f * K , 
                0.2f * K , //不超过＃##-0.55K
            };
        }
        else  //如果AI在玩家左边
        {
            propWeights = new float[] { 
                50 - 0.2f * K , 
                0,   //追踪导弹
                0,
                0.15f * K , //相反方向  0.2K
                0.25f * K ,
                25 - 0.1f * K ,
                25 - 0.1f * K , //不超过＃##-0.55K
            };
        }

        List<int> heroProps = hero.heroAttr.GetAvilablePropBaseId();

        var sumValue = 0f;

        // Builds cumulative bounds: props mapping to indices 0, 2 and 3 with the weights above
        // give 52, 76 and 82, and the loop below takes the first prop whose bound exceeds the
        // roll, so zero-weight props are not picked there.
        for (int i = 0; i < heroProps.Count; i++)
        {
            int index = PropConfigData.BaseId2StoreIndex(heroProps[i]);
            var weight = propWeights[index];
            sumValue += weight;
            propList.Add(heroProps[i], sumValue);
        }

        int pickup = -1;
        // If every weight is 0 the roll is 0 and no bound exceeds it; that case, or a roll equal
        // to sumValue, falls back to a uniform pick below.
        float currentRdmValue = UnityEngine.Random.Range(0, sumValue);
        foreach (var prop in propList)
        {
            if (currentRdmValue < prop.Value)
            {
                pickup = prop.Key;
                break;
            }
        }
        if (pickup == -1)
        {
            pickup = heroProps.PickRandom();
        }
        PropBase givenProp = hero.trySetProp(pickup);

        // With one other hero it is the target. Otherwise, for K 40 the thresholds are 66 and 90:
        // rolls 0–65 aim at the first ranked hero that isn't the player, 66–89 at the player,
        // 90–99 at a random non-player; K 0 always aims at that first hero.
        if (givenProp is propMissile1)
        {
            List<Hero> otherHeros = new List<Hero>(SparkSingleton<ClientBattleManager>.Instance.GetRankedHeros());
            otherHeros.Remove(hero);
            Hero missileTarget = null;
            if(otherHeros.Count == 1)
            {
                missileTarget = otherHeros[0];
            }
            else
            {
                float leaderThreshold = 100 - 0.85f * K;
                float playerThreshold = leaderThreshold + 0.6f * K;
                var rndm = UnityEngine.Random.Range(0, 100);
                if (rndm < leaderThreshold)
                {
                    if (otherHeros[0] is Player)
                    {
                        missileTarget = otherHeros[1];
                    }
                    else
                    {
                        missileTarget = otherHeros[0];
                    }
                }
                else if (rndm < playerThreshold)
                {
                    missileTarget = Player.Instance;
                }
                else
                {
                    otherHeros.Remove(Player.Instance);
                    missileTarget = otherHeros.PickRandom();
                }
            }
            (givenProp as propMissile1).MissileTarget = missileTarget;
        }
        return givenProp;
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        AI ai = other.GetComponent<AI>();
        if (ai == null)
        {
            return;
        }

        if (!trigAIs.Contains(ai))
        {
            trigAIs.Add(ai);
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        AI ai = other.GetComponent<AI>();
        if (ai == null)
        {
            return;
        }

        if (trigAIs.Contains(ai))
        {
            trigAIs.Remove(ai);
        }
    }
}
