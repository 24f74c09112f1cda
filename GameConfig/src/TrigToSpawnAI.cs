/*
 * Spawns preplaced hidden heroes when triggered. TrigSpawnAI preloads each hidden hero's view at
 * start. On the first trigger it activates every entry of hideAIs in one pass: it tracks the hero
 * in AIs, plays the spawn effect, registers it with ClientBattleManager, gives it baseline
 * attributes, optionally shows it on the run slider, adds it as a fear target in black-man mode
 * and starts it running. TrigSpawnBlackMan staggers the same steps through coroutines, attaches
 * the escape components and plays the spawn effect before activation.
 */
using System.Collections;
using System.Collections.Generic;
using Spark;
using UnityEngine;

public class TrigSpawnAI : TrigFunBase
{
    public GameObject SpawnEffect;
    protected List<Hero> AIs = new List<Hero>();
    public List<Hero> hideAIs;
    public bool AIStartRun = true;

    

    private void Start()
    {
        for (int i = 0; i < hideAIs.Count; i++)
        {
            // Every entry of hideAIs is cast to AI, so any entry that is not an AI makes Start
            // throw.
            var heroPath = "Client/Character/View/" + HeroConfigData.GetHeroView(((AI)hideAIs[i]).AIView);
            SparkSingleton<PreLoadManager>.Instance.AddOneRes(heroPath);
        }
    }

    protected virtual void DoSpawnAI()
    {
        for (int i = 0; i < hideAIs.Count; i++)
        {
            hideAIs[i].cachedGameObject.SetActive(true);
            AIs.Add(hideAIs[i]);
            OnAISpawns(hideAIs[i]);
            // AIs[i] is the hero just added only while AIs started empty, which holds for a single
            // spawn pass.
            SparkSingleton<ClientBattleManager>.Instance.addHero(AIs[i]);
            // Every spawned AI starts with zero missile and speed values and a stamina ratio of 1.
            OneBattleRation oneBattleRation = new OneBattleRation { missile = 0, speed = 0f, staminaRatio = 1f };
            ((AI)AIs[i]).InitAIAttr(oneBattleRation);
            if (((AI)AIs[i]).ShowOnRunProgBar)
            {
                this.PostEvent(EvtType.OnShowRunSlider, ClientBattleManager.Evt2String[EvtType.OnShowRunSlider], AIs[i]);
            }
            if (SparkSingleton<PlayerConfig>.Instance != null
                && (SparkSingleton<PlayerConfig>.Instance.isBlackManMode))
            {
                // 黑人t的ai加入恐惧目标
                SparkSingleton<ClientBattleManager>.Instance.AddHero2UserInfoForBalckMan(AIs[i]);
            }
            if (AIStartRun)
            {
                AIs[i].startRun();
            }
        }
    }

    public override void DoTrigFun()
    {
        if (isExecuted)
        {
            return;
        }
        base.DoTrigFun();
        DoSpawnAI();
    }

    protected virtual void OnAISpawns(Hero ai)
    {
        if (SpawnEffect != null)
        {
            SpawnEffect.Clone().SetPosition(ai.transform.position);
        }
    }

}

public class TrigSpawnBlackMan : TrigSpawnAI
{
    public float AIAppearInterval = 0.2f;
    public bool NoCatchTrig;

    /// <summary>
    /// Replaces the base spawn effect, because SpawnOneBlack plays the effect itself before
    /// activation.
    /// </summary>
    protected override void OnAISpawns(Hero ai)
    {
        SparkSingleton<MiniCameraManager>.Instance.request(ai, 1);
        // 去找ai并且添加黑人妖怪出场逻辑
        if (ai.GetComponent<EscapeBlackMan>() == null)
        {
            // The component is added only once and takes NoCatchTrig from this trigger.
            var bm = ai.cachedGameObject.AddComponent<EscapeBlackMan>();
            bm.NoCatchTrig = NoCatchTrig;
        }

        if (Player.Instance.GetComponent<EscapeRunner>() == null)
        {
            Player.Instance.cachedGameObject.AddComponent<EscapeRunner>();
        }
    }

    protected override void DoSpawnAI()
    {
        StartCoroutine(SpawnSequential());
    }

    /// <summary>
    /// Starts each AI's spawn in parallel, AIAppearInterval apart. With an interval of 0.2 and
    /// three AIs, spawns begin at 0, 0.2 and 0.4 seconds, and at normal time scale each AI appears
    /// 0.3 seconds after its start.
    /// </summary>
    IEnumerator SpawnSequential()
    {
        for (int i = 0; i < hideAIs.Count; i++)
        {
            StartCoroutine(SpawnOneBlack(hideAIs[i]));
            yield return StartCoroutine(this.WaitForRealSeconds(AIAppearInterval));
        }
    }

    private IEnumerator SpawnOneBlack(Hero ai)
    {
        if (SpawnEffect != null)
        {
            var effect = SpawnEffect.Clone();
            effect.SetPosition(ai.transform.position);
            // The effect removes itself through AutoDestroy after three seconds.
            var autoDestroy = effect.AddComponent<AutoDestroy>();
            autoDestroy.destroyDealyTime = 3f;
        }

        yield return new WaitForSeconds(0.3f);

        ai.cachedGameObject.SetActive(true);
        AIs.Add(ai);

        OnAISpawns(ai);
        // Waits one frame after adding the escape components before the run starts.
        yield return null;
        if (AIStartRun)
        {
            ai.startRun();
        }
        // Unlike the base pass, the AI starts running before it is registered and given
        // attributes, and the attribute setup is skipped for heroes that are not AI.
        SparkSingleton<ClientBattleManager>.Instance.addHero(ai);
        OneBattleRation oneBattleRation = new OneBattleRation { missile = 0, speed = 0f, staminaRatio = 1f };
        if (ai is AI)
        {
            ((AI)ai).InitAIAttr(oneBattleRation);
            if (((AI)ai).ShowOnRunProgBar)
            {
                this.PostEvent(EvtType.OnShowRunSlider, ClientBattleManager.Evt2String[EvtType.OnShowRunSlider], ai);
                
            }
        }
        if (SparkSingleton<PlayerConfig>.Instance != null
            && (SparkSingleton<PlayerConfig>.Instance.isBlackManMode))
        {
            // 黑人t的ai加入恐惧目标
            SparkSingleton<ClientBattleManager>.Instance.AddHero2UserInfoForBalckMan(ai);
        }
    }
}
