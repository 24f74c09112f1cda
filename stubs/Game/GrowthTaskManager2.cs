// Stand-in for the game's growth-task manager: reports the user's growth task states.
using UnityEngine;
using URunWebAPI.Models;

public class GrowthTaskManager2 : SparkSingleton<GrowthTaskManager2>
{
    public void ReportTaskStatus()
    {
        var tasks = UserData.Instance == null ? null : UserData.Instance.GrowthTaskStatuses;
        Debug.Log("Growth tasks reported: " + (tasks == null ? 0 : tasks.Count));
    }
}
