// Stand-in for uLink's Network: an in-process loopback; the server and its clients live in this process.
using System.Diagnostics;
using System.Net;

namespace uLink
{
    public class Network
    {
        private static int serverPort = -1;
        private static int maxConnections;
        private static bool clientConnected;
        private static int lastPlayerId;
        private static int lastViewId;
        private static NetworkPlayer? clientPlayer;

        public static bool isAuthoritativeServer { get; set; }

        // during a message or RPC this is the receiving side's
        public static bool isServer
        {
            get { return Dispatch.side ?? serverPort >= 0; }
        }

        public static NetworkPlayer player
        {
            get { return isServer ? new NetworkPlayer(0) : clientPlayer ?? new NetworkPlayer(-1); }
        }

        public static BitStream approvalData { get; private set; }

        // the real clock when the process started, moved on by the engine's frames (so Engine.Step runs as real time)
        private static readonly ulong startMillis = (ulong)(Stopwatch.GetTimestamp() / (Stopwatch.Frequency / 1000.0));

        public static ulong timeInMillis
        {
            get { return startMillis + (ulong)System.Math.Round(UnityEngine.Engine.unscaledTime * 1000); }
        }

        public static NetworkConnectionError InitializeServer(int maximumConnections, int listenPort)
        {
            if (maximumConnections < 0 || listenPort < 0 || listenPort > 65535)
            {
                return NetworkConnectionError.IncorrectParameters;
            }
            if (serverPort >= 0)
            {
                return NetworkConnectionError.CreateSocketOrThreadFailure;
            }
            serverPort = listenPort;
            maxConnections = maximumConnections;
            Dispatch.Message("uLink_OnServerInitialized", true);
            return NetworkConnectionError.NoError;
        }

        // the loopback has no wire to encrypt
        public static void InitializeSecurity()
        {
        }

        public static NetworkConnectionError Connect(IPEndPoint host)
        {
            return Connect(host, "");
        }

        public static NetworkConnectionError Connect(IPEndPoint host, string password, params object[] loginData)
        {
            if (host == null)
            {
                return NetworkConnectionError.IncorrectParameters;
            }
            if (clientPlayer != null)
            {
                return NetworkConnectionError.AlreadyConnectedToAnotherServer;
            }
            // only a server of this process can answer, on a loopback address
            if (serverPort < 0 || host.Port != serverPort || !IPAddress.IsLoopback(host.Address))
            {
                Dispatch.Message("uLink_OnFailedToConnect", false, NetworkConnectionError.ConnectionFailed);
                return NetworkConnectionError.NoError;
            }
            if (maxConnections < 1)
            {
                Dispatch.Message("uLink_OnFailedToConnect", false, NetworkConnectionError.TooManyConnectedPlayers);
                return NetworkConnectionError.NoError;
            }
            NetworkPlayer p = new NetworkPlayer(++lastPlayerId);
            clientPlayer = p;
            NetworkPlayerApproval approval = new NetworkPlayerApproval(p, loginData, data =>
            {
                if (clientPlayer == null || clientPlayer.Value.id != p.id || serverPort < 0)
                {
                    return;
                }
                clientConnected = true;
                approvalData = new BitStream(data);
                Dispatch.Message("uLink_OnPlayerConnected", true, p);
                Dispatch.Message("uLink_OnConnectedToServer", false, host);
            });
            // without a receiver uLink approves by itself; a receiver may approve now or later
            if (Dispatch.Message("uLink_OnPlayerApproval", true, approval) == 0)
            {
                approval.Approve();
            }
            return NetworkConnectionError.NoError;
        }

        // closes this process's client connection (its only client) and its server
        public static void Disconnect()
        {
            CloseConnection(player, true);
            serverPort = -1;
        }

        // closes the connection between the server and its client (the loopback's only one), from either side
        public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
        {
            // Both sides are notified whatever sendDisconnectionNotification says; in uLink, false
            // closes without notifying the other peer.
            if (clientConnected)
            {
                Dispatch.Message("uLink_OnPlayerDisconnected", true, clientPlayer.Value);
                Dispatch.Message("uLink_OnDisconnectedFromServer", false, NetworkDisconnection.Disconnected);
            }
            clientConnected = false;
            clientPlayer = null;
        }

        public static int GetAveragePing(NetworkPlayer target)
        {
            // Any known peer reads 0 ms here; uLink reports a measured round-trip time.
            bool known = target.id == 0 ? serverPort >= 0 : clientConnected && target.id == clientPlayer.Value.id;
            return known ? 0 : -1;
        }

        // the loopback keeps no RPC buffer, so there is nothing to remove
        public static void RemoveRPCs(NetworkPlayer playerToRemove)
        {
        }

        public static NetworkViewID AllocateViewID()
        {
            return new NetworkViewID(++lastViewId);
        }

        // the loopback's peers share the one object
        public static void Destroy(UnityEngine.GameObject go)
        {
            UnityEngine.Object.Destroy(go);
        }

        /// <summary>
        /// group is ignored here; in uLink it becomes the network group of the new object's view.
        /// </summary>
        public static UnityEngine.GameObject Instantiate(UnityEngine.GameObject prefab, UnityEngine.Vector3 position, UnityEngine.Quaternion rotation, int group, params object[] initialData)
        {
            UnityEngine.GameObject go = UnityEngine.Object.Instantiate(prefab);
            go.transform.position = position;
            go.transform.rotation = rotation;
            NetworkView view = go.GetComponent<NetworkView>();
            if (view == null)
            {
                view = go.AddComponent<NetworkView>();
            }
            view.viewID = AllocateViewID();
            view.initialData = new BitStream(initialData);
            Dispatch.Call(go, "uLink_OnNetworkInstantiate", new NetworkMessageInfo(player, view));
            return go;
        }
    }
}
