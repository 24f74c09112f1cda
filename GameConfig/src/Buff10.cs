/*
 * Reuses all of Buff6's behaviour and supplies 3 as its index.
 */
using UnityEngine;

public class Buff10 : Buff6
{
    protected override int index
    {
        get
        {
            return 3;
        }
    }
}
