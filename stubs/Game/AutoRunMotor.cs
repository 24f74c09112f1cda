// Stand-in for the game's AutoRunMotor: a self-running hero's motor, whose climbing can be disabled for a while.
using UnityEngine;

public class AutoRunMotor : SparkBehaviour
{
    public float disabledUntil;

    public void DisableAutoClimb(float time)
    {
        disabledUntil = Time.time + time;
    }
}
