// Stand-in for the game server's ServerManager: its settings and the one match a dedicated server runs.
using System;

public class ServerManager
{
    private static ServerManager instance;

    public static ServerManager Instance
    {
        get { return instance ?? (instance = new ServerManager()); }
    }

    // settings, from the environment (the host defaults to the loopback)
    public string SERVER_HOST = Environment.GetEnvironmentVariable("URUN_SERVER_HOST") ?? "127.0.0.1";
    public string LEVEL_NAME = Environment.GetEnvironmentVariable("URUN_LEVEL_NAME") ?? "PVP";
    public string SERVER_TYPE = Environment.GetEnvironmentVariable("URUN_SERVER_TYPE") ?? "race";

    // the match in preparation or running; a server holding one is busy
    public ServerBattleManager match;
    public bool lobbyClosed;

    public ServerBattleManager prepareMatch(byte id, AccountWaitInfo[] infos, int pvpType)
    {
        if (match != null || lobbyClosed)
        {
            return null;
        }
        match = new ServerBattleManager(id, infos, pvpType);
        return match;
    }

    public void CloseConnectFromLobby()
    {
        lobbyClosed = true;
    }
}
