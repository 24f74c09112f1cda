/*
 * Smooths a remote object's motion from timestamped position and velocity packets, so that each
 * packet is shown clientDelayTime ms after its remote time. smoothTo starts an interpolation
 * segment, queues the packet behind the running one, or extrapolates a late packet. Update moves
 * the transform along the current segment, chains queued segments, and marks the stream delayed
 * when the queue empties. clientDelayTime is static, so every instance shares it, and Update tunes
 * it from the average ping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using uLink;

public class SmoothPositionSync : UnityEngine.MonoBehaviour
{
    public Transform targetTransform;
    public Rigidbody2D targetRigidbody2D;

    public bool autoAdjustDelay = true;

    private struct PosSyncData
    {
        public Vector3 remoteVeloctiy;
        public Vector3 targetPos;
        public ulong remoteTime;

        public PosSyncData(Vector3 vel, Vector3 pos, ulong time)
        {
            remoteVeloctiy = vel;
            targetPos = pos;
            remoteTime = time;
        }
    }

    public static int clientDelayTime = 0;

    private bool isFirstSync = true;
    /// <summary>
    /// True while no segment is running, so the next packet starts a segment instead of being
    /// queued.
    /// </summary>
    private bool isPacketDelayed = true;

    private PosSyncData currentSyncData;

    private Queue<PosSyncData> syncDataQueue = new Queue<PosSyncData>();

    System.Action<bool> predictAction;

    ulong fractionStartTime;
    ulong fractionTargetTime;
    ulong fractionDuration;

    Vector3 lastClientPos;

    public void init(Transform trans, Rigidbody2D rigidbody2d, System.Action<bool> predictAction)
    {
        targetTransform = trans;
        targetRigidbody2D = rigidbody2d;
        this.predictAction = predictAction;
    }

    public void smoothTo(Vector3 pos, Vector3 vel, ulong remoteTime)
    {
        // Network time minus the time since this frame began and since the last fixed step,
        // computed as in SparkNetwork.fixedNetworkTimeInMillis.
        ulong localTime = uLink.Network.timeInMillis - (ulong)Mathf.RoundToInt((Time.realtimeSinceStartup - Time.unscaledTime + (Time.time - Time.fixedTime)) * 1000);

        if (isFirstSync)
        {
            targetTransform.position = pos;
            lastClientPos = pos;
            isFirstSync = false;

            if (predictAction != null)
                predictAction(true);
        }
        else if (remoteTime < localTime)
        {
            // Packets stamped at or after local time never reach this branch and are dropped.
            ulong remoteToLocalReduce = localTime - remoteTime; //可以减去双程延时，但在公网中为了运动的可预知性并不为0

            // The packet is early enough to be shown on time, so its segment ends at remoteTime +
            // clientDelayTime.
            if (remoteToLocalReduce < (ulong)clientDelayTime)
            { // client view
                PosSyncData data = new PosSyncData(vel, pos, remoteTime);

                if (isPacketDelayed)
                {
                    currentSyncData = data;
                    fractionStartTime = localTime;
                    fractionTargetTime = remoteTime + (ulong)clientDelayTime;
                    fractionDuration = fractionTargetTime - fractionStartTime;

                    lastClientPos = targetTransform.position;
                    targetRigidbody2D.velocity = currentSyncData.remoteVeloctiy;
                }
                else
                {
                    syncDataQueue.Enqueue(data);
                }
            }
            else if (isPacketDelayed) //远端逻辑数据为延迟前逻辑时间
            {
                /*在ClientDelayTime之后才会收到消息,客户端就用当前消息预测ClientDelayTime一段时间内的移动，，远程消息若在此过程堆积则会用后面的赶上去*/
                ulong tolerence = 50L;
                // Example: delay 150 and lag 200 give correct = 200 + 50 - 150 = 100 ms, so pos is
                // pushed 0.1 s along vel and reached in 50 ms.
                ulong correct = localTime - remoteTime + tolerence - (ulong)clientDelayTime;
                float deltaTime = (float)correct / 1000f;

                Vector3 predictedPos = pos + Vector3.Scale(vel, new Vector3(deltaTime, deltaTime, deltaTime));

                PosSyncData data = new PosSyncData(vel, predictedPos, remoteTime + correct);

                currentSyncData = data;
                fractionStartTime = localTime;
                fractionTargetTime = fractionStartTime + tolerence;
                fractionDuration = tolerence;

                lastClientPos = targetTransform.position;
                targetRigidbody2D.velocity = currentSyncData.remoteVeloctiy;
            }

            // A late packet that arrives during a running segment matches neither branch and is
            // dropped.
            if (isPacketDelayed)
            {
                isPacketDelayed = false;
            }
        }
    }

    void Update()
    {
        int ping = uLink.Network.GetAveragePing(RMDEMO_Client.serverPlayer);

        // Example: ping 100 and delay 0 give 25, then 47, easing toward 250 until the delay is no
        // longer below ping.
        if (clientDelayTime > ping + 200 || clientDelayTime < ping)
        {
            clientDelayTime = (int)Mathf.Lerp(clientDelayTime, ping + 150, 0.1f);
        }

        if (!isPacketDelayed)
        {
            ulong localTime = uLink.Network.timeInMillis - (ulong)Mathf.RoundToInt((Time.realtimeSinceStartup - Time.unscaledTime + (Time.time - Time.fixedTime)) * 1000);

            if (localTime <= fractionTargetTime)
            {
                // Vector3.Lerp clamps the fraction to [0, 1].
                targetTransform.position = Vector3.Lerp(lastClientPos,
                    currentSyncData.targetPos,
                    (float)(localTime - fractionStartTime) / (float)fractionDuration);
            }
            else if (syncDataQueue.Count > 0)
            {
                // The next segment starts where and when the last one ended, so the object does
                // not jump.
                lastClientPos = currentSyncData.targetPos;
                fractionStartTime = fractionTargetTime;

                currentSyncData = syncDataQueue.Dequeue();
                fractionTargetTime = currentSyncData.remoteTime + (ulong)clientDelayTime;
                fractionDuration = fractionTargetTime - fractionStartTime;

                targetRigidbody2D.velocity = currentSyncData.remoteVeloctiy;

                // Places the object on the new segment in this frame. If that segment has also
                // ended, the recursion dequeues again and catches up.
                Update();
            }
            else
            {
                /*bufer梯队数量降为0，均速移动时间结束，表明中间有丢包*/

                if (autoAdjustDelay && clientDelayTime < ping + 200)
                {
                    // An empty queue after a segment ends means a packet came late or was lost, so
                    // the delay moves 10% of the way toward ping + 200. The last remote velocity
                    // stays on the body.
                    clientDelayTime = (int)Mathf.Lerp(clientDelayTime, ping + 200, 0.1f);
                }

                isPacketDelayed = true;
            }
        }
    }

    [RPC]
    void HandlePostionSync(Vector2 pos, Vector2 vel, ulong time, uLink.NetworkMessageInfo info)
    {
        // The Vector2 arguments widen to Vector3 with z set to 0.
        smoothTo(pos, vel, time);
    }
}
