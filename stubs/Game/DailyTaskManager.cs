// Stand-in for the game's daily-task manager: reports the user's daily task states.
using UnityEngine;
using URunWebAPI.Models;

public class DailyTaskManager : SparkSingleton<DailyTaskManager>
{
    public void ReportTaskStatus()
    {
        var tasks = UserData.Instance == null ? null : UserData.Instance.DailyTaskStatuses;
        Debug.Log("Daily tasks reported: " + (tasks == null ? 0 : tasks.Count));
    }
}
