/*
 * On entering and on each physics step while staying in this trigger, a collider with AIClimb gets
 * jumping disabled for 3 seconds, and AutoClimb, FlyControl, AutoRunMotor or RobotRunMotorPingPang
 * get auto climb disabled for 1 second. AIClimb restarts its timer on each call, so its jumping
 * stays off until 3 seconds after leaving.
 */
using UnityEngine;

public class TrigAiToDisableJump : SparkBehaviour
{
    private void OnTriggerEnter2D(Collider2D other)
    {
        disableJump(other);
    }

    private void disableJump(Collider2D other)
    {
        var aiclimb = other.GetComponent<AIClimb>();
        if (aiclimb != null)
        {
            aiclimb.DisableJump(3);
        }
        var autoClimb = other.GetComponent<AutoClimb>();
        if (autoClimb != null)
        {
            autoClimb.DisableAutoClimb(1);
        }
        var autoFly = other.GetComponent<FlyControl>();
        if (autoFly != null)
        {
            autoFly.DisableAutoClimb(1);
        }
        var autoRunM = other.GetComponent<AutoRunMotor>();
        if (autoRunM != null)
        {
            autoRunM.DisableAutoClimb(1);
        }
        var robotpingpang = other.GetComponent<RobotRunMotorPingPang>();
        if (robotpingpang != null)
        {
            robotpingpang.DisableAutoClimb(1);
        }
    }

    private void OnTriggerStay2D(Collider2D other)
    {
        disableJump(other);
    }
}
