// Stand-in for the game's RobotRunMotorPingPang: a robot's back-and-forth motor, whose climbing can be disabled for a while.
using UnityEngine;

public class RobotRunMotorPingPang : SparkBehaviour
{
    public float disabledUntil;

    public void DisableAutoClimb(float time)
    {
        disabledUntil = Time.time + time;
    }
}
