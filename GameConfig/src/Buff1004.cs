/*
 * On attach, adds fixed bonuses to the owner's critical stats: 0.1 to critical[0] and 0.5 to
 * critical[1]. The configured value is ignored.
 */
using UnityEngine;

public class Buff1004 : BattleBuffBase
{
    protected Hero owner;

    protected float addValuePer1 = 0.1f;
    protected float addValuePer2 = 0.5f;

    public override void addToHero(Hero hero)
    {
        owner = hero;
        owner.heroAttr.critical[0] += addValuePer1;
        owner.heroAttr.critical[1] += addValuePer2;
    }

    public override void initValues(float val)
    {
        addValuePer1 = 0.1f;
    }
}
