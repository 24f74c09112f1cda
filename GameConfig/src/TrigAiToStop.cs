/*
 * Disables the assigned AIFollow when the player's own object enters this trigger, which stops its
 * follow and runs its OnDisable shutdown.
 */
using UnityEngine;

public class TrigAiToStop : MonoBehaviour
{
    public AIFollow Follower; 

    void OnTriggerEnter2D(Collider2D other)  //当玩家触发此组件时
    {
        if (other.gameObject == Player.Instance.gameObject)  //先临时处理关闭100棵树dota与43号关卡火车问题
        {
            Follower.enabled = false;
        }
    }
}
