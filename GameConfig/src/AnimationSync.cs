/*
 * Receives the animation RPCs that AnimationBroadcaster sends. On the server each handler relays
 * the call to other peers and keeps the sender's timestamp unchanged. On a client it waits until
 * that timestamp plus SmoothPositionSync.clientDelayTime, the same delay used for smoothed
 * positions. It then finds the named descendant's Animator and plays the state or sets the bool.
 */
using System;
using System.Collections;
using UnityEngine;

using Spark;

public class AnimationSync : SparkBehaviour
{
    [RPC]
    IEnumerator AnimationSyncHandler(string animatorOwner, string aniState, ulong aniTime, bool includeOwner)
    {
        if (SparkNetwork.isServer)
        {
            // includeOwner decides whether the owner also gets the relayed animation; the bool
            // handler below always leaves the owner out.
            networkView.serverCallRPC("AnimationSyncHandler",
                includeOwner ? uLink.RPCMode.Others : uLink.RPCMode.OthersExceptOwner,
                animatorOwner, aniState, aniTime, includeOwner);
        }
        else
        {
            if (onAnimationSync != null)
    		{
                // Fires before the wait, with the sender's timestamp rather than the time the
                // state actually plays.
                onAnimationSync(aniState, aniTime);
            }

            if ((ulong)((long)aniTime + SmoothPositionSync.clientDelayTime) > SparkNetwork.networkTimeInMillis)
            {
                // Example: aniTime 10000, clientDelayTime 150 and local time 10050 give a 0.1 s
                // wait; if the target time has already passed, the state plays at once.
                float waitTime = ((float)aniTime + SmoothPositionSync.clientDelayTime - (float)(SparkNetwork.networkTimeInMillis)) / 1000f;
                yield return new WaitForSeconds(waitTime);
            }

            try
            {
                cachedGameObject.FindDescendant(animatorOwner).GetComponentInChildren<Animator>().Play(aniState);
            }
            catch (Exception ex)
            {
                // Any exception from the descendant lookup or from Play is logged with its stack
                // trace and not rethrown.
                SparkLog.LogErrorForamt("animatorOwner={0},state={1},trace={2}", animatorOwner, aniState, ex.StackTrace);
            }
        }
    }

    [RPC]
    IEnumerator AnimationSetBoolHandler(string animatorOwner, string paraName, ulong aniTime, bool value)
    {
        if (SparkNetwork.isServer)
        {
            networkView.serverCallRPC("AnimationSetBoolHandler", uLink.RPCMode.OthersExceptOwner,
                animatorOwner, paraName, aniTime, value);
        }
        else
        {
            if ((ulong)((long)aniTime + SmoothPositionSync.clientDelayTime) > SparkNetwork.networkTimeInMillis)
            {
                float waitTime = ((float)aniTime + SmoothPositionSync.clientDelayTime - (float)(SparkNetwork.networkTimeInMillis)) / 1000f;
                yield return new WaitForSeconds(waitTime);
            }

            try 
            {
                cachedGameObject.FindDescendant(animatorOwner).GetComponentInChildren<Animator>().SetBool(paraName, value);
            }
            catch (Exception ex)
            {
                SparkLog.LogErrorForamt("animatorOwner={0},paraName={1},trace={2}", animatorOwner, paraName, ex.StackTrace);
            }
        }
    }

    public AnimationSyncCallBack onAnimationSync;
    public delegate void AnimationSyncCallBack(string aniState, ulong aniTime);
}
