// Stand-in for uLobby's LobbyConnectionError.
namespace uLobby
{
    public enum LobbyConnectionError
    {
        NoError,
        ConnectionFailed
    }
}
