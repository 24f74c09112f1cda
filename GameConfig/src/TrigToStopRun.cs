/*
 * On the first trigger, halts every hero in heroAi by clearing CanStand and zeroing its velocity;
 * a null array is skipped.
 */
using Spark;
using UnityEngine;

public class TrigToStopRun : TrigFunBase
{
    public Hero[] heroAi;

    public override void DoTrigFun()
    {
        if (isExecuted)
        {
            return;
        }
        base.DoTrigFun();
        if (heroAi != null)
            for (int i = 0; i < heroAi.Length; i++)
            {
                heroAi[i].CanStand = false;
                heroAi[i].cachedRigidBody2D.velocity = Vector3.zero;
            }
    }
}
