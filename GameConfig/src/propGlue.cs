/*
 * Using this prop spawns five GluePotion instances whose owner is this prop's owner. They appear
 * one unit above the owner at z -0.9 and are thrown with velocities (-5,1), (-6,1), (-7,1), (-8,1)
 * and (-9,1).
 */
using UnityEngine;

public class propGlue : PropBase
{
    public override void useProp()
    {
        base.useProp();

        //创建玻璃瓶
        GameObject prefab = Resources.Load<GameObject>("Client/Props/GluePotion");

        //创建位置
        Vector2 force = new Vector2(-5, 1);
        Vector3 position = owner.cachedTransform.position;
        position.y += 1;
        position.z = -0.9f;

        for (int i = 0; i < 5; i++)
        {
            GameObject potion = Instantiate(prefab);
            potion.GetComponent<GluePotion>().owner = owner;
            potion.transform.position = position;
            potion.GetComponent<Rigidbody2D>().velocity = force;
            // Each later potion is thrown one unit per second faster to the left.
            force.x -= 1;
        }
    }

    public override PropType propType
    {
        get { return PropType.BUTT; }
    }
}
