/*
 * Makes an AI hero jump when it is stuck: while climbing it jumps whenever its vertical speed is
 * not upward, and after each second of physics time, if it can stand and moved under 0.3 units
 * since the last check, it jumps. DisableJump clears Controllable for a given time, restarting the
 * timer on repeat calls.
 */
using UnityEngine;

/// <summary>
/// 通过AI前移但没有前进的状态判断AI是否卡住，卡住的话触发跳跃操作，
/// 也可以通过外部传入参数的方式禁用点击屏幕进行的跳跃操作（通过调用自身的DisableJump方法来禁用）
/// 主要用于虸朝国的terrainMap119和terrainMap202-1两幅场景
/// </summary>
public class AIClimb : SparkBehaviour
{
    private Hero AI;
    private Vector3 lastPos;
    private float t=0;

    private void Start()
    {
        AI = GetComponent<Hero>();
    }

	// 每过一秒判断
	void FixedUpdate () {
	    if (AI.Climbing)
	    {
	        if (cachedRigidBody2D.velocity.y <= 0)
	        {
                AI.doJump();
	        }
	    }
	    t += Time.fixedDeltaTime;
        if (t >= 1 && AI.CanStand)
        {
            if ((cachedTransform.position - lastPos).magnitude < 0.3f)
            {
                AI.doJump();
            }
            lastPos = cachedTransform.position;
            t = 0;
        }
	}

    public void DisableJump(float time)
    {
        AI.Controllable = false;
        CancelInvoke("EnableJump");  //先停止被调用方法，然后重新计数
        Invoke("EnableJump", time);
    }

    private void EnableJump()
    {
        AI.Controllable = true;
    }
}
