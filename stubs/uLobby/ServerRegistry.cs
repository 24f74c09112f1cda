// Stand-in for uLobby's ServerRegistry: a game server registers itself with the connected lobby.
namespace uLobby
{
    public class ServerRegistry
    {
        public static void AddServer(string host, int port, int maxPlayers, string level, string type)
        {
            if (!Lobby.isConnected)
            {
                UnityEngine.Debug.LogError("ServerRegistry.AddServer: not connected to a lobby");
                return;
            }
            LobbyHost.Servers.Add(new LobbyHost.Server { host = host, port = port, maxPlayers = maxPlayers, level = level, type = type });
        }
    }
}
