/*
 * Sends this object's 2D position, Rigidbody2D velocity and fixed network time to all other peers
 * at a set interval, through the HandlePostionSync RPC that SmoothPositionSync receives.
 */
using UnityEngine;

public class PositionBroadcaster : SparkBehaviour
{
    public float broadcastInterval = 0.1f;
    public bool startBroadcasting = true;

	// Use this for initialization
	void Start () {
        if (startBroadcasting)
        {
            ChangeSyncFrequency(broadcastInterval);
        }
	}

    public void ChangeSyncFrequency(float t)
    {
        // Cancelling first keeps repeated calls from stacking schedules; the first send happens
        // immediately.
        CancelInvoke("broadcastPos");
        InvokeRepeating("broadcastPos", 0, t);
    }

    void broadcastPos()
    {
        networkView.RPC("HandlePostionSync", uLink.RPCMode.Others, (Vector2)cachedTransform.position,
            cachedRigidBody2D.velocity, SparkNetwork.fixedNetworkTimeInMillis);
    }
}
