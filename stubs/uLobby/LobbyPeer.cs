// Stand-in for uLobby's lobby peer: the lobby a game server is connected to.
namespace uLobby
{
    public struct LobbyPeer
    {
        private readonly string endPoint;

        internal LobbyPeer(string host, int port)
        {
            endPoint = host + ":" + port;
        }

        public override string ToString()
        {
            return endPoint ?? "no lobby";
        }
    }
}
