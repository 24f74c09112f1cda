/*
 * Runs the game's uLink server and keeps it registered with a uLobby lobby. Player connect,
 * approval and disconnect callbacks are logged and forwarded to assignable delegates; with no
 * approval delegate, every incoming player is approved. createServer sets the listenPort that
 * Lobby_OnConnected registers, so the server must be created before the lobby connection succeeds,
 * or port 0 is registered. If the lobby connection fails or drops, it reconnects at once, until
 * OnCloseServer sets isDisconnectFromLobby.
 */
using uLink;
using UnityEngine;

using Renvoro.Common.Protocol;

public class SparkServer : uLink.MonoBehaviour
{
	public System.Action<uLink.NetworkPlayer> PlayerConnectedHandler;
	public System.Action<NetworkPlayerApproval> PlayerApprovalHandler;
	public System.Action<uLink.NetworkPlayer> PlayerDisconnectHandler;

    private int listenPort;

    private int lobbyPort;
    private string lobbyHost;

    public bool EnableLog = false;
    private bool isDisconnectFromLobby;

    void uLink_OnPlayerConnected(uLink.NetworkPlayer player)
    {
        Debug.Log("new player " + player.id + " approved. ");
		if(PlayerConnectedHandler != null)
		{
			PlayerConnectedHandler(player);
		}
    }

    void uLink_OnPlayerApproval(NetworkPlayerApproval approval)
    {
        Debug.Log("incoming connection: " + approval.info.sender);

		if(PlayerApprovalHandler != null)
		{
			PlayerApprovalHandler(approval);
		}
		else
		{
	       	approval.Approve();
		}
    }

    void uLink_OnPlayerDisconnected(uLink.NetworkPlayer player)
    {
        Debug.Log("player " + player.id + " disconnected.");

        // Removes the player's RPCs from uLink's buffer before the delegate runs.
        uLink.Network.RemoveRPCs(player);

		if(PlayerDisconnectHandler != null)
		{
			PlayerDisconnectHandler(player);
		}
    }

    void Awake()
    {
        uLobby.Lobby.AddListener(this);
        uLobby.Lobby.OnDisconnected += Lobby_OnDisconnected;
        uLobby.Lobby.OnFailedToConnect += Lobby_OnFailedToConnect;
        uLobby.Lobby.OnConnected += Lobby_OnConnected;

        // Copied once at Awake, so changing EnableLog later does not reach SparkLog.
        Spark.SparkLog.EnableLog = EnableLog;
    }

    public void createServer(int port, int maxConnection)
    {      
        Debug.Log("create server on " + ServerManager.Instance.SERVER_HOST + ":" + port);

        listenPort = port;
        uLink.Network.isAuthoritativeServer = true;
        uLink.NetworkConnectionError error = uLink.Network.InitializeServer(maxConnection, port);
        // The InitializeServer result is only logged, and InitializeSecurity runs whatever that
        // result is.
        Debug.Log(error);
        uLink.Network.InitializeSecurity();
    }

    public void connectToLobby(string host, int remotePort)
    {
        lobbyHost = host;
        lobbyPort = remotePort;

        doConnectLobby();
    }

    void doConnectLobby()
    {
        Debug.Log("Connecting to Lobby.");
        uLobby.Lobby.ConnectAsServer(lobbyHost, lobbyPort);
    }

    void Lobby_OnConnected()
    {
        // Registers the host, listenPort, level name and server type with the lobby's registry on
        // every connect and reconnect.
        Debug.Log("Lobby connected. Using level: " + ServerManager.Instance.LEVEL_NAME);

        // Register the new dungeon
        uLobby.ServerRegistry.AddServer(ServerManager.Instance.SERVER_HOST, listenPort, 10, ServerManager.Instance.LEVEL_NAME, ServerManager.Instance.SERVER_TYPE);
    }

    void Lobby_OnFailedToConnect(uLobby.LobbyConnectionError error)
    {
        Debug.Log("failed to connect to lobby. Error:" + error);

        if (!isDisconnectFromLobby)
        {
            // Retries at once, with no delay or limit, as long as the server is not closing.
            doConnectLobby();
        }
    }

    void Lobby_OnDisconnected()
    {
        Debug.Log("lobby disconnected.");

        if (!isDisconnectFromLobby)
        {
            doConnectLobby();
        }
    }

    [RPC]
    void PrepareMatch(byte id, int pvpType, AccountWaitInfo[] awis)
    {
        // Asks ServerManager to set up the match. A null result is reported to the lobby as
        // SERVER_BUSY through OnServerReady, and a successful one sends nothing here.
        ServerBattleManager sbm = ServerManager.Instance.prepareMatch(id, awis, pvpType);

        if (sbm == null)
        {
            uLobby.Lobby.RPC("OnServerReady", uLobby.Lobby.lobby, 0, (byte)DUNGEON_ENTER_ERROR_CODE.SERVER_BUSY);
        }
    }

    [RPC]
    void OnCloseServer()
    {
        // Set before disconnecting, so the disconnect event that follows does not reconnect.
        isDisconnectFromLobby = true;
        uLobby.Lobby.Disconnect(200);
        ServerManager.Instance.CloseConnectFromLobby();
    }

    public void freeSlot()
    {
        // Tells the lobby through OnServerFreeSlot that a slot is free.
        uLobby.Lobby.RPC("OnServerFreeSlot", uLobby.Lobby.lobby);
    }
}
