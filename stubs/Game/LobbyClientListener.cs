// Stand-in for the game's lobby client: the room callbacks the matching menu sets, raised by the lobby (host).
using System;
using System.Net;
using UnityEngine;

public class LobbyClientListener : MonoBehaviour
{
    // the level of the matched room
    public static string levelName;

    public Action onAllPlayerJoinRoom;
    private Action<AccountWaitInfo[]> roomPlayerChange;

    // the room's players become the battle's PVP infos before the menu hears of them
    public Action<AccountWaitInfo[]> onRoomPlayerChange
    {
        get
        {
            return infos =>
            {
                SparkSingleton<ClientBattleManager>.Instance.SetPVPHeroInfo(infos);
                if (roomPlayerChange != null)
                    roomPlayerChange(infos);
            };
        }
        set { roomPlayerChange = value; }
    }

    public Action<IPEndPoint, uint> onStartMatch;
}
