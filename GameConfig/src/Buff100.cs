/*
 * Stores the configured value and writes it to the hero's propBattleReduceTime, replacing any
 * earlier value; if initValues has not run first, zero is written.
 */
using UnityEngine;

public class Buff100 : BattleBuffBase
{
    private float reduceTime;
    Hero owner;

    public override void addToHero(Hero hero)
    {
        owner = hero;
        owner.heroAttr.propBattleReduceTime = reduceTime;
    }

    public override void initValues(float val)
    {
        reduceTime = val;
    }
}
