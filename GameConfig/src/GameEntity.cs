/*
 * Base component whose virtual IEnumerator Start does nothing and returns null, for subclasses to
 * override.
 */
using System.Collections;
using UnityEngine;

public class GameEntity : SparkBehaviour
{
    protected virtual IEnumerator Start()
    {
        return null;
    }
}
