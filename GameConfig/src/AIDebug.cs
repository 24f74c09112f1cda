/*
 * Moves its object to AIInitPos on Awake when one is assigned; the ID field is not read here.
 */
using System;
using UnityEngine;


[Serializable]
public class AIDebug : SparkBehaviour
{
    public Transform AIInitPos;
    public int ID;

    private void Awake()
    {
        if (AIInitPos == null)
        {
            return;
        }

        cachedTransform.position = AIInitPos.position;
    }
}
