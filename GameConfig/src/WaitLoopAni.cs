/*
 * Rotates the object 30 degrees every 0.1 seconds, a full turn each 1.2 seconds.
 */
using UnityEngine;
using Spark;

public class WaitLoopAni : SparkBehaviour
{
    void Start()
    {
        InvokeRepeating("Turn", 0f, 0.1f);   
    }

    void Turn()
    {
        this.cachedTransform.Rotate(Vector3.forward, -30f, Space.Self);
    }
}
