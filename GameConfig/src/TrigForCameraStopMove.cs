/*
 * Ends a running ProCamera2D cinematic the first time it triggers: when the camera has a
 * ProCamera2DCinematics component, its queued targets are cleared, EndDuration is applied and Stop
 * is called.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using URunWebAPI.GameConfig;
using UnityEngine;

public class TrigForCameraStopMove : TrigFunBase
{
    public float EndDuration = 1;//结束移动时间

    public override void DoTrigFun()
    {
        if (isExecuted)
        {
            return;
        }

        base.DoTrigFun();
        //终止Cinematic
        var cine = ProCamera2D.Instance.GetComponent<ProCamera2DCinematics>();
        if (cine != null)
        {
            cine.CinematicTargets.Clear();
            cine.EndDuration = EndDuration;
            cine.Stop();
        }
    }
}
