// Stand-in for the game's activity manager: the notice and the daily sign-in state.
using System;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;

public class ActivityManager
{
    static ActivityManager instance;

    public static ActivityManager Instance
    {
        get { return instance ?? (instance = new ActivityManager()); }
    }

    // whether the login pack should pop up
    public static bool isNeeedPopup;

    public ActivityNotice Notice { get; set; }

    // not yet signed in today (checkInData.last is the unix time of the last sign-in)
    public bool IsNeedDailySign
    {
        get
        {
            var data = UserData.Instance == null ? null : UserData.Instance.checkInData;
            if (data == null)
                return true;
            var last = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(data.last).ToLocalTime();
            return last.Date != ClientTime.Now.Date;
        }
    }
}
