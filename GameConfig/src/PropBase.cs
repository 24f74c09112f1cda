using UnityEngine;

/// <summary>
/// 战斗道具: a prop a hero holds in a CurrentProp slot until it uses it
/// </summary>
public class PropBase : SparkBehaviour
{
    public int propId;
    public Hero owner;

    public virtual PropType propType
    {
        // The level digit is dropped, so 1073/10*10 is 1070, Shield. Every other base is NORMAL.
        get { return propId / 10 * 10 == (int)PropBaseId.Shield ? PropType.SHIELD : PropType.NORMAL; }
    }

    // a used prop is gone
    public virtual void useProp()
    {
        Destroy(cachedGameObject);
    }
}
