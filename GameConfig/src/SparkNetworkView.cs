/*
 * Extension methods on uLink NetworkView that send RPCs with a fixed choice of delivery flags.
 * Client calls go to the server; server calls go to one player, to a set of players or to an
 * RPCMode. Each method sends only when the view has an assigned view ID. clientCallRPC logs an
 * error otherwise, and the other methods skip the call silently.
 */
using uLink;
using System.Collections;
using System.Collections.Generic;

using Spark;
using Renvoro.Common.Protocol;
using Renvoro.Common;

public static class SparkNetworkView
{
    /// <summary>
    /// Messages sent with these flags are unreliable and not buffered.
    /// </summary>
    public const NetworkFlags unreliableFlags = NetworkFlags.Unreliable | NetworkFlags.Unbuffered;

    /// <summary>
    /// Read once from Network.player when the class is first initialized, and not refreshed after
    /// that.
    /// </summary>
    public static NetworkPlayer networkPlayer = Network.player;

    public static void clientCallRPC(this NetworkView nView, string rpcName, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            // The plain Call and RPC variants pass Unbuffered, the Buffered ones pass Normal, and
            // the Unreliable ones pass unreliableFlags; apart from this, the methods differ only
            // in their targets.
            nView.RPC(NetworkFlags.Unbuffered, rpcName, RPCMode.Server, args);
        }
        else
        {
            UnityEngine.Debug.LogError("viewID not set");
        }
    }

    public static void clientUnreliableCall(this NetworkView nView, string rpcName, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            nView.RPC(unreliableFlags, rpcName, RPCMode.Server, args);
        }
    }

    public static void clientBufferedCall(this NetworkView nView, string rpcName, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            // Differs from clientCallRPC only in using Normal flags and logging nothing when the
            // view ID is unassigned.
            nView.RPC(NetworkFlags.Normal, rpcName, RPCMode.Server, args);
        }
    }

    /****单点rpc发送******/
    public static void serverCallRPC(this NetworkView nView, string rpcName, NetworkPlayer target, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            nView.RPC(NetworkFlags.Unbuffered, rpcName, target, args);
        }
    }

    public static void serverCallBuffered(this NetworkView nView, string rpcName, NetworkPlayer target, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            nView.RPC(NetworkFlags.Normal, rpcName, target, args);
        }
    }

    public static void serverCallUnreliable(this NetworkView nView, string rpcName, NetworkPlayer target, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            nView.RPC(unreliableFlags, rpcName, target, args);
        }
    }

    /***多点rpc发送****/
    public static void serverCallRPC(this NetworkView nView, string rpcName, IEnumerable<NetworkPlayer> target, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            // Sends the same RPC to every player in target.
            nView.RPC(NetworkFlags.Unbuffered, rpcName, target, args);
        }
    }

    public static void serverCallRPC(this NetworkView nView, string rpcName, RPCMode mode, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            nView.RPC(NetworkFlags.Unbuffered, rpcName, mode, args);
        }
    }

    public static void serverCallBuffered(this NetworkView nView, string rpcName, IEnumerable<NetworkPlayer> target, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            nView.RPC(NetworkFlags.Normal, rpcName, target, args);
        }
    }

    public static void serverCallUnreliable(this NetworkView nView, string rpcName, IEnumerable<NetworkPlayer> target, params object[] args)
    {
        if (nView.viewID != NetworkViewID.unassigned)
        {
            nView.RPC(unreliableFlags, rpcName, target, args);
        }
    }
}
