// Stand-in for the game's lobby client: the room callbacks the matching menu sets, raised by the lobby (host).
using System;
using System.Net;
using UnityEngine;

public class LobbyClientListener : MonoBehaviour
{
    // the level of the matched room
    public static string levelName;

    public Action onAllPlayerJoinRoom;
    public Action<AccountWaitInfo[]> onRoomPlayerChange;
    public Action<IPEndPoint, uint> onStartMatch;
}
