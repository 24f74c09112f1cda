/*
 * Plays a ProCamera2D cinematic the first time it triggers: it finds or adds a
 * ProCamera2DCinematics component on the camera, queues one target per addTargets entry with its
 * ease-in, hold and zoom values and an ease-out curve, then sets the end duration and letterbox
 * and plays. MoveCinematicTargets holds the settings for one target.
 */
using System;
using System.Collections.Generic;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

[Serializable]
public class MoveCinematicTargets
{
    public Transform target;//镜头的追踪目标
    public float easeInDuration = 1;//移动时间
    public float holdDuration = 1;//停留时间
    public float zoom = 1;//缩放
}

public class TrigForCameraMove : TrigFunBase
{
    public List<MoveCinematicTargets> addTargets;//移动目标集合
    public float EndDuration = 1;//结束移动时间
    public bool UseLetterbox = true;

    public override void DoTrigFun()
    {
        if (isExecuted)
        {
            return;
        }

        base.DoTrigFun();

        var cine = ProCamera2D.Instance.GetComponent<ProCamera2DCinematics>();
        if (cine == null)
        {
            cine = ProCamera2D.Instance.gameObject.AddComponent<ProCamera2DCinematics>();
        }

        for (int i = 0; i < addTargets.Count; i++)
        {
            if (addTargets[i].target == null)//当目标对象丢失，_以玩家为目标
            {
                // A missing target is replaced by the player's transform and written back into the
                // list, so it stays set afterwards.
                addTargets[i].target = Player.Instance.cachedTransform;
            }
            cine.AddCinematicTarget(addTargets[i].target, addTargets[i].easeInDuration, addTargets[i].holdDuration,
                addTargets[i].zoom, EaseType.EaseOut, string.Empty, string.Empty);
        }
        cine.EndDuration = EndDuration;
        cine.UseLetterbox = UseLetterbox;
        cine.Play();
    }
    protected override void DoTrigFinish()
    {
        base.DoTrigFinish();
    }
}
