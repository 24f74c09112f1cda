// Stand-in for the game's PVP preparation menu: the match panel (top bar, map votes, avatars, start countdown) and the PVP type chosen.
using System;
using URunWebAPI.Models;

public class PVPPrepareMenu : MatchPanelUI
{
    public static int selectedPVPType;

    public override void onStart()
    {
        setTopBarValue(UserData.Instance.hp, UserData.Instance.diamond, UserData.Instance.gold);
    }

    // the lobby offers a map (index 0..2) with its votes
    public void ShowMap(int index, string mapName, string preview, int votes)
    {
        setMap(index, mapName, preview);
        setVoteText(index, votes);
    }

    public void ShowPlayer(int index, string view)
    {
        setPlayerImage(index, view);
    }

    public void StartCountDown(ulong startTime, Action onFinished)
    {
        startCountDown(startTime, onFinished);
    }

    public void StopCountDown()
    {
        stopCountDown();
    }
}
