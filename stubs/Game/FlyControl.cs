// Stand-in for the game's FlyControl: a flying hero's motor, whose climbing can be disabled for a while.
using UnityEngine;

public class FlyControl : SparkBehaviour
{
    public float disabledUntil;

    public void DisableAutoClimb(float time)
    {
        disabledUntil = Time.time + time;
    }
}
