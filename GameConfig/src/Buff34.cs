/*
 * Battle buff whose addToHero keeps the hero it is applied to in owner.
 */
using Spark;

using UnityEngine;

using Random = UnityEngine.Random;
public class Buff34 : BattleBuffBase
{
    protected Hero owner;

    public override void addToHero(Hero hero)
    {
        
        owner = hero;
    }

    public override void initValues(float val)
    {
        
    }
}
