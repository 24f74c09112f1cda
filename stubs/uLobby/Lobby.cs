// Stand-in for uLobby's Lobby: a game server's connection to the in-process lobby of LobbyHost.
using System;
using System.Collections.Generic;
using System.Net;

namespace uLobby
{
    public class Lobby
    {
        internal static readonly List<UnityEngine.MonoBehaviour> listeners = new List<UnityEngine.MonoBehaviour>();
        internal static bool isConnected;
        private static bool connecting;

        public static event Action OnConnected;
        public static event Action OnDisconnected;
        public static event Action<LobbyConnectionError> OnFailedToConnect;

        public static LobbyPeer lobby { get; private set; }

        public static void AddListener(UnityEngine.MonoBehaviour listener)
        {
            listeners.Add(listener);
        }

        public static void ConnectAsServer(string host, int port)
        {
            LobbyHost.Attempts.Add(host + ":" + port);
            // a retry made while an attempt is being answered stays pending (a real one would time out later)
            if (connecting || isConnected)
            {
                return;
            }
            connecting = true;
            try
            {
                IPAddress address;
                // A real lobby connection completes over the network after this call returns, but
                // here the outcome is settled at once. OnConnected or OnFailedToConnect runs
                // before ConnectAsServer returns, and only a loopback host on LobbyHost.ListenPort
                // gets through.
                bool local = host == "localhost" || (IPAddress.TryParse(host, out address) && IPAddress.IsLoopback(address));
                if (local && port == LobbyHost.ListenPort)
                {
                    isConnected = true;
                    lobby = new LobbyPeer(host, port);
                    if (OnConnected != null)
                    {
                        OnConnected();
                    }
                }
                else if (OnFailedToConnect != null)
                {
                    OnFailedToConnect(LobbyConnectionError.ConnectionFailed);
                }
            }
            finally
            {
                connecting = false;
            }
        }

        public static void Disconnect(int timeout)
        {
            if (!isConnected)
            {
                return;
            }
            isConnected = false;
            lobby = default(LobbyPeer);
            if (OnDisconnected != null)
            {
                OnDisconnected();
            }
        }

        public static void RPC(string rpcName, LobbyPeer target, params object[] args)
        {
            if (!isConnected)
            {
                UnityEngine.Debug.LogError("Lobby.RPC " + rpcName + ": not connected to a lobby");
                return;
            }
            LobbyHost.Received.Add(new KeyValuePair<string, object[]>(rpcName, args));
        }

        internal static void Clear()
        {
            listeners.Clear();
            isConnected = false;
            lobby = default(LobbyPeer);
            OnConnected = null;
            OnDisconnected = null;
            OnFailedToConnect = null;
        }
    }
}
