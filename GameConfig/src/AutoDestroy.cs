/*
 * When started, schedules a DestroyObject call after destroyDealyTime seconds, which is one second
 * by default.
 */
using Spark;

using UnityEngine;

public class AutoDestroy : SparkBehaviour
{
    public float destroyDealyTime = 1;

    void Start()
    {
        this.Invoke("DestroyObject", destroyDealyTime);
    }
}
