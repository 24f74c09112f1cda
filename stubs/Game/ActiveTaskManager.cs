// Stand-in for the game's event-task manager: the user's active tasks of one event type.
using System.Collections.Generic;
using URunWebAPI.Models;

public class ActiveTaskManager : SparkSingleton<ActiveTaskManager>
{
    public List<DailyTaskStatus> CurrentActiveByType(int type)
    {
        var all = UserData.Instance == null ? null : UserData.Instance.ActiveTaskStatuses;
        return all == null ? new List<DailyTaskStatus>() : all.FindAll(t => t.type == type);
    }
}
