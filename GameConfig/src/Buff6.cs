/*
 * Raises a hero's attack bonus. initValues must run before addToHero, which adds the stored
 * fraction once into attackValueAdd[index].
 */
using UnityEngine;

// attack bonus in attackValueAdd[index] (Buff10 uses index 3)
public class Buff6 : BattleBuffBase
{
    protected Hero owner;
    float addValuePer; // 0 ~ 100

    protected virtual int index
    {
        get
        {
            return 0;
        }
    }

    public override void addToHero(Hero hero)
    {
        owner = hero;
        owner.heroAttr.attackValueAdd[index] += addValuePer;
    }

    public override void initValues(float val)
    {
        // Percent is stored as a fraction and calls accumulate: 10 then 5 gives 0.15.
        addValuePer += (val) * 0.01f;
    }
}
