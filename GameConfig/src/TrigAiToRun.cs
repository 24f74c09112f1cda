/*
 * When triggered the first time, starts each hero in heroAi running; later triggers return early
 * through isExecuted, and a null array is skipped.
 */
using UnityEngine;
using URunWebAPI.GameConfig;


/// <summary>
/// 拖至玩家能接触的地上，使被赋值的AI跑步，图1-6用到
/// </summary>
public class TrigAiToRun : TrigFunBase
{
    public Hero[] heroAi;

    public override void DoTrigFun()
    {
        if (isExecuted)
        {
            return;
        }

        base.DoTrigFun();
        if(heroAi != null)
        for (int i = 0; i < heroAi.Length; i++)
        {
            heroAi[i].startRun();
        }
    }
}
