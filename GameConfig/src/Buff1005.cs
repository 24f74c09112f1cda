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
        DebuffEffectData effectType = (DebuffEffectData)e.arg;

        if (effectType.owner == owner && effectType.isDie)
        {
            var lv = owner.heroAttr.GetBattlePropLevel(1060);
            owner.trySetProp(1060 + lv);
        }
    }
}
