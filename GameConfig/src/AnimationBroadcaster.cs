/*
 * Starts an Animator state or sets an Animator bool, and sends the change to other peers by RPC,
 * stamped with the current network time. On the server the change is only sent, to all peers
 * except the owner. On a client it goes to the server, except in PVE, and is applied at once. The
 * RPC names match the handlers in AnimationSync.
 */
using UnityEngine;

public class AnimationBroadcaster : SparkBehaviour
{
    public void playAnimation(string animatorOwner, Animator animator, string aniState, bool includeOwner = false)
    {
        if (SparkNetwork.isServer)
        {
            networkView.serverCallRPC("AnimationSyncHandler", uLink.RPCMode.OthersExceptOwner,
             animatorOwner, aniState, SparkNetwork.networkTimeInMillis, includeOwner);
        }
        else
        {
            if (!SparkSingleton<ClientBattleManager>.Instance.IsPVE)
            {
                networkView.clientCallRPC("AnimationSyncHandler",
                animatorOwner, aniState, SparkNetwork.networkTimeInMillis, includeOwner);
            }
            // Applied locally at once, without the delay that receivers add.
            animator.Play(aniState);
        }
    }

    /// <summary>
    /// 供Animator状态机里的StateBehaviour调用
    /// 操作Animator.Bool值
    /// </summary>
    public void SetAnimationBool(string animatorOwner, Animator animator, string paraName, bool value)
    {
        if (SparkNetwork.isServer)
        {
            networkView.serverCallRPC("AnimationSetBoolHandler", uLink.RPCMode.OthersExceptOwner,
             animatorOwner, paraName, SparkNetwork.networkTimeInMillis, value);
        }
        else
        {
            if (!SparkSingleton<ClientBattleManager>.Instance.IsPVE)
            {
                networkView.clientCallRPC("AnimationSetBoolHandler",
                animatorOwner, paraName, SparkNetwork.networkTimeInMillis, value);
            }
            animator.SetBool(paraName, value);
        }
    }
}
