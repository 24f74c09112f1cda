// Stand-in for the game server's ServerBattleManager: one prepared match and the prefabs it spawns.
using UnityEngine;

public class ServerBattleManager
{
    public readonly byte matchId;
    public readonly AccountWaitInfo[] players;
    public int RaceType;

    public ServerBattleManager(byte matchId, AccountWaitInfo[] players, int raceType)
    {
        this.matchId = matchId;
        this.players = players;
        RaceType = raceType;
    }

    // loads the prefab and instantiates it over the network; the viewID (the object it belongs to), scale and data go as initial data
    public void ServerInstantiatePrefab(string path, Vector3 pos, uLink.NetworkViewID viewID, int scale, object data)
    {
        GameObject prefab = Resources.Load<GameObject>(path);
        if (prefab == null)
        {
            Debug.LogError("ServerInstantiatePrefab: no prefab " + path);
            return;
        }
        GameObject go = uLink.Network.Instantiate(prefab, pos, Quaternion.identity, 0, viewID, scale, data);
        go.transform.localScale = go.transform.localScale * scale;
    }
}
