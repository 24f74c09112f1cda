// Stand-in for the game's PVP client: joins the lobby through a LobbyClientListener and connects to the game server through SparkClient.
using System;
using System.Net;
using UnityEngine;

public class RMDEMO_Client : SparkSingleton<RMDEMO_Client>
{
    // uLink's server is player 0
    public static uLink.NetworkPlayer serverPlayer;

    public Action OnEnterPVPFailed;
    public Action OnDisconnectFromLobby;
    public Action<AccountWaitInfo[], Action<float>> onConnectToServer;
    public Action<uint, float> onPlayerProgress;

    public float loadProgress;

    public void StartPVPRace()
    {
        if (FindObjectOfType<LobbyClientListener>() == null)
            gameObject.AddComponent<LobbyClientListener>();
        Debug.Log("PVP race: waiting for a room");
    }

    // leaves the lobby
    public void CancelPVPRace()
    {
        Debug.Log("PVP race cancelled");
        if (OnDisconnectFromLobby != null)
            OnDisconnectFromLobby();
    }

    public void ConnectServer(IPEndPoint server, string password, HeroView view, uint id)
    {
        var client = GetComponent<SparkClient>();
        if (client == null)
            client = gameObject.AddComponent<SparkClient>();
        client.ConnectedHandler = (ep, data) =>
        {
            if (onConnectToServer != null)
                onConnectToServer(SparkSingleton<ClientBattleManager>.Instance.pvpInfos, p => loadProgress = p);
        };
        client.ConnErrorHandler = error =>
        {
            Debug.Log("Connect failed: " + error);
            if (OnEnterPVPFailed != null)
                OnEnterPVPFailed();
        };
        client.Connect(server, password, view, id);
    }

    public void DisConnect()
    {
        uLink.Network.CloseConnection(serverPlayer, true);
        var client = GetComponent<SparkClient>();
        if (client != null)
            Destroy(client);
        Debug.Log("Disconnected from the game server");
    }

    public void prefabInstantiate(string path, string name, Vector3 pos, uLink.NetworkViewID viewID, Transform parent, int scale, object data)
    {
        var prefab = Resources.Load<GameObject>(path);
        if (prefab == null)
        {
            Debug.LogError("prefabInstantiate: no prefab " + path);
            return;
        }
        var go = Instantiate(prefab);
        if (!string.IsNullOrEmpty(name))
            go.name = name;
        go.transform.parent = parent;
        go.transform.localPosition = pos;
        go.transform.localScale = new Vector3(scale, scale, scale);
    }
}
