/*
 * Listens for prop pickup and prop use notifications and ties a speed boost to them, acting only
 * on events whose sender is the owner. Picking up prop 1000 while no slot holds a SHIELD-type prop
 * plays a fire effect, raises the owner's max speed by addValuePer and scales its current velocity
 * by the same factor. Using a SHIELD-type prop when no other slot holds one calls restoreMaxSpeed
 * with that factor.
 */
using URProtoData;
using UnityEngine;

public class Buff1000 : BattleBuffBase
{
    protected Hero owner;

    protected float addValuePer = 0.1f;

    public override void addToHero(Hero hero)
    {
        owner = hero;
        NotificationCenter.DefaultCenter().AddObserver(this, "OnPlayerPickUpPropEvt");
        NotificationCenter.DefaultCenter().AddObserver(this, "OnPlayerUsePropEvt");
    }

    public override void initValues(float val)
    {
        // The configured value is ignored, so the bonus is always 10% and the factor is 1 + 0.1 =
        // 1.1.
        addValuePer = 0.1f;
    }

    void OnPlayerUsePropEvt(Notification e)
    {

        int index = (int)e.data;

        // The sender check comes first, so the slot lookup by index only runs for the owner's own
        // events.
        if (e.sender == owner && owner.CurrentProp[index].propType == PropType.SHIELD)
        {
            bool haveSpeedup = false;
            for (int i = 0; i < owner.CurrentProp.Length; i++)
            {
                // The slot just used is skipped, so only a SHIELD held in another slot prevents
                // the restore.
                if (i == index) continue;
                if (owner.CurrentProp[i] != null && owner.CurrentProp[i].propType == PropType.SHIELD)
                {
                    haveSpeedup = true;
                }
            }
            if (!haveSpeedup)
            {
                owner.restoreMaxSpeed(1 + addValuePer);
            }
        }
    }

    void OnPlayerPickUpPropEvt(Notification e)
    {
        var propdata = (SetPropData)e.data;

        if (e.sender == owner && propdata.propId == 1000)
        {


            bool haveSpeedup = false;
            for (int i = 0; i < owner.CurrentProp.Length; i++)
            {
                if (owner.CurrentProp[i] != null && owner.CurrentProp[i].propType == PropType.SHIELD)
                {
                    haveSpeedup = true;
                }
            }
            if (!haveSpeedup)
            {
                //加特效

                string effectPath = "Client/Character/Effect/fire_speedup";
                var holder = owner.currentView.ShieldHolder;

                // The server spawns the effect through the server battle manager, and clients
                // instantiate it locally under the hero's ShieldHolder.
                if (SparkNetwork.isServer)
                {
                    owner.battleManager.serverBattleManger.ServerInstantiatePrefab(effectPath, Vector3.zero, networkView.viewID, 1, null);
                }
                else
                {
                    RMDEMO_Client.Instance.prefabInstantiate(effectPath, string.Empty, Vector3.zero, networkView.viewID, holder, 1, null);
                }
                owner.changeMaxSpeed(1 + addValuePer);

                // Scales the current velocity by the same factor, so a speed of 10 becomes 11 at
                // once.
                owner.cachedRigidBody2D.velocity *= (1 + addValuePer);
            }
        }
    }
}
