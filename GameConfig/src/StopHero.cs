using UnityEngine;


/// <summary>
/// 场景5、6中使用
/// </summary>
public class StopHero :MonoBehaviour
{
    public Hero hero;

    /// <summary>
    /// 冲撞黑人后停留在原地
    /// </summary>
    public void Stop()
    {
        Debug.LogError("Stop");
        // Zeroing velocity and clearing CanStand holds the hero until Run sets CanStand back.
        hero.CanStand = false;
        hero.cachedRigidBody2D.velocity = Vector3.zero;
    }

    /// <summary>
    /// 停留3秒后继续移动
    /// </summary>
    public void Run()
    {
        Debug.LogError("Run");
        hero.CanStand = true;
    }
}
