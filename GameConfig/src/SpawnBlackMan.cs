/*
 * SpawnsBlackMan activates every AI in hideAIs, adds EscapeBlackMan to each that lacks it and
 * EscapeRunner to the player if missing. One second later DelayRun starts each AI running,
 * registers it with the battle manager and initialises it with zero missile and speed ratios and
 * full stamina. AIs flagged ShowOnRunProgBar also post an event so a run slider is shown for them.
 */
using System.Collections.Generic;
using URunWebAPI.GameConfig;
using UnityEngine;

/// <summary>
/// 对黑人出现时间、逃跑时间以及玩家被撞后的等待时间进行修改
/// </summary>
public class SpawnBlackMan: SparkBehaviour
{
    public List<AI> hideAIs;

    public void SpawnsBlackMan()   //出现黑人
    {
        for (var i = 0; i < hideAIs.Count; i++)
        {
            var ai = hideAIs[i];

            ai.cachedGameObject.SetActive(true);

            if (ai.GetComponent<EscapeBlackMan>() == null)
            {
                ai.cachedGameObject.AddComponent<EscapeBlackMan>();
            }
            if (Player.Instance.GetComponent<EscapeRunner>() == null)
            {
                 Player.Instance.cachedGameObject.AddComponent<EscapeRunner>();
            }
        }

        Invoke("DelayRun", 1);
    }

    private void DelayRun()
    {
        for (var i = 0; i < hideAIs.Count; i++)
        {
            var ai = hideAIs[i];
            ai.startRun();
            SparkSingleton<ClientBattleManager>.Instance.addHero(ai);
            var ratio = new OneBattleRation();
            ratio.missile = 0;
            ratio.speed = 0;
            ratio.staminaRatio = 1f;
            ai.InitAIAttr(ratio);

            if (ai.ShowOnRunProgBar)
            {
                this.PostEvent(EvtType.OnShowRunSlider, ClientBattleManager.Evt2String[EvtType.OnShowRunSlider], ai);
            }
        }

    }
}
