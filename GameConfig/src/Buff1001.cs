/*
 * Stacks an attack bonus on its owner each time the owner receives an effect with debuffType 1, up
 * to three stacks. Each stack adds addValuePer to attackValueAdd[0] and schedules its own
 * CancelBuff five seconds later, so stacks expire one by one. On clients each stack spawns an
 * effect, and one lasting effect is created with the first stack and destroyed when the last stack
 * expires.
 */
using UnityEngine;

public class Buff1001 : BattleBuffBase
{
    protected Hero owner;
    protected int currentBuffLevel = 0;
    private GameObject heroEffect;

    protected float addValuePer = 0.1f;

    public override void addToHero(Hero hero)
    {
        owner = hero;
        SparkNotification.Instance.AddListener(this, Hero.EFFECT_ADD);
    }

    public override void initValues(float val)
    {
        addValuePer = 0.1f;
    }

    public void onEffectAdd(SparkEvent e)
    {
        DebuffEffectData effectData = (DebuffEffectData)e.arg;

        if (effectData.owner == owner && effectData.debuffType == 1)
        { 
            // A trigger while three stacks are active is ignored and schedules no extra
            // CancelBuff, so adds and removals stay paired.
            if(currentBuffLevel >= 3)
                return;
            owner.heroAttr.attackValueAdd[0] += addValuePer;
            currentBuffLevel++;
            Invoke("CancelBuff",5f);
        
            if (!SparkNetwork.isServer)
            {
                string buffPath = "Client/Character/Effect/fire_atkup";
                var buffholder = owner.currentView.ShieldHolder;
                var buffeffect = Resources.Load<GameObject>(buffPath).Clone();
                buffeffect.setParent(buffholder, 1);
                if(currentBuffLevel == 1)
                {
                    buffPath = "Client/Character/Effect/fire_atkup2";
                    heroEffect = Resources.Load<GameObject>(buffPath).Clone();
                    heroEffect.setParent(buffholder, 1);
                }
            }
        }
    }
    protected void CancelBuff()
    {
        // Level 1 here means the last stack is expiring, so the lasting effect is removed with it.
        if(currentBuffLevel == 1)
        {
            GameObject.Destroy(heroEffect);
        }
        currentBuffLevel--;
        // With three stacks of 0.1 active, the bonus drops from 0.3 to 0.2.
        owner.heroAttr.attackValueAdd[0] -= addValuePer;
    }
}
