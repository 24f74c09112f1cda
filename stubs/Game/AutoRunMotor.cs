// Stand-in for the game's AutoRunMotor: a self-running hero's motor that jumps what blocks it, unless that is disabled for a while.
using UnityEngine;

public class AutoRunMotor : SparkBehaviour
{
    private float disabledUntil;
    private Vector3 lastPos;

    public void DisableAutoClimb(float time)
    {
        disabledUntil = Time.time + time;
    }

    void FixedUpdate()
    {
        var hero = GetComponent<Hero>();
        if (hero != null && Time.time >= disabledUntil && hero.RunStatus == HeroRunStatus.Run
            && (cachedTransform.position - lastPos).magnitude < 0.01f)
        {
            hero.doJump();
        }
        lastPos = cachedTransform.position;
    }
}
