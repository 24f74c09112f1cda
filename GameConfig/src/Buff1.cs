/*
 * Battle buff that turns a percentage into a fraction and adds it to the hero's hitValueAdd[0].
 */
using UnityEngine;

public class Buff1 : BattleBuffBase
{
    float addValuePer; // 0 ~ 100
    
    public override void addToHero(Hero hero)
    {
        hero.heroAttr.hitValueAdd[0] +=  addValuePer;
    }

    public override void initValues(float val)
    {
        addValuePer += (val) * 0.01f;
    }
}
