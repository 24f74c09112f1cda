/*
 * When an effect marked isDie is added to the owner, gives the owner a Speed prop whose id is the
 * Speed base id plus the owner's current Speed prop level. For example, level 2 gives Speed + 2.
 * The configured value is unused.
 */
using Spark;

using UnityEngine;

using Random = UnityEngine.Random;
public class Buff1005 : BattleBuffBase
{
    protected Hero owner;

    protected float addValue;

    public override void addToHero(Hero hero)
    {
        
        owner = hero;
        SparkNotification.Instance.AddListener(this, Hero.EFFECT_ADD);
    }

    public override void initValues(float val)
    {
        addValue = 0;
    }

    public void onEffectAdd(SparkEvent e)
    {
        DebuffEffectData effectData = (DebuffEffectData)e.arg;

        if (effectData.owner == owner && effectData.isDie)
        {
            var lv = owner.heroAttr.GetBattlePropLevel((int)PropBaseId.Speed);
            owner.trySetProp((int)PropBaseId.Speed + lv);
        }
    }
}
