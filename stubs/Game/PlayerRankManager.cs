// Stand-in for the game's rank manager: the four leaderboards and the friend list, fetched from the server.
using System.Collections;
using URunWebAPI.Models;

public class PlayerRankManager : SparkSingleton<PlayerRankManager>
{
    public static PVPGroupInfo BlackManRankGroupList;
    public static PVPGroupInfo rankGroupList;
    public static PVPGroupInfo DiamondRankGroupList;
    public static PVPGroupInfo GoldRankGroupList;
    public static PVPGroupInfo FriendGroupList;

    public IEnumerator GetBlackManRankingList()
    {
        yield return null;
        BlackManRankGroupList = GameServer.Ranking(p => p.pvpBlackManCoinTotal);
        FriendGroupList = GameServer.Friends();
    }

    public IEnumerator GetGroupRankingList()
    {
        yield return null;
        rankGroupList = GameServer.Ranking(p => p.pvpPoint);
        FriendGroupList = GameServer.Friends();
    }

    public IEnumerator GetDiamondCupRankingList()
    {
        yield return null;
        DiamondRankGroupList = GameServer.Ranking(p => p.pvpDiamondTotal);
        FriendGroupList = GameServer.Friends();
    }

    public IEnumerator GetGoldCupRankingList()
    {
        yield return null;
        GoldRankGroupList = GameServer.Ranking(p => p.pvpGoldTotal);
        FriendGroupList = GameServer.Friends();
    }
}
