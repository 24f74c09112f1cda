/*
 * On its first trigger it picks TurnAI, or the player when none is assigned, and sets the local
 * scale of that hero's ViewHolder/View child back to one.
 */
using URunWebAPI.GameConfig;
using UnityEngine;

public class TrigForAIToTurnAround : TrigFunBase
{
    public Hero TurnAI;

    public override void DoTrigFun()
    {
        if (isExecuted)
        {
            return;
        }

        base.DoTrigFun();

        var targetAi = TurnAI;
        if (targetAi == null)
        {
            targetAi = Player.Instance;
        }
        var viewScale = targetAi.currentView.cachedTransform.localScale;
        //view将锚点向下偏移50，然后镜像反转，角色位置发生偏移，通过将ViewHolder镜像反转还原
        targetAi.cachedGameObject.FindChild("ViewHolder/View").transform.localScale = Vector3.one;
    }
}
