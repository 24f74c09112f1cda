// Stand-in for the uLobby lobby server (host side, not uLobby's API): the in-process lobby game servers connect to.
using System.Collections.Generic;
using System.Linq;

namespace uLobby
{
    public static class LobbyHost
    {
        public struct Server
        {
            public string host;
            public int port;
            public int maxPlayers;
            public string level;
            public string type;
        }

        // the port the lobby listens on (loopback addresses only); -1 = no lobby
        public static int ListenPort = -1;

        public static readonly List<string> Attempts = new List<string>();
        public static readonly List<Server> Servers = new List<Server>();
        public static readonly List<KeyValuePair<string, object[]>> Received = new List<KeyValuePair<string, object[]>>();

        // the lobby calls an RPC on the connected servers' listeners
        public static void Call(string rpcName, params object[] args)
        {
            if (Lobby.isConnected)
            {
                uLink.Dispatch.RPC(Lobby.listeners.Where(l => l != null).ToArray(), rpcName, args, null, null);
            }
        }

        public static void Reset()
        {
            ListenPort = -1;
            Attempts.Clear();
            Servers.Clear();
            Received.Clear();
            Lobby.Clear();
        }
    }
}
