/*
 * Lists three tasks for the user's current mist stage and shows the user's hp. Each task row is
 * cloned from a template, filled with an id and value, added to the grid and reset to unit scale,
 * and the grid is repositioned after all three are added.
 */
using UnityEngine;
using URProtoDataSpark;
using URunWebAPI.Models;
using URunWebAPI.GameConfig;
using URProtoData;

public class ChallengeTaskMenu : URMenuBase {
    public GameObject taskItemGo;
    public UILabel mCostHp;
    public UIGrid mTaskGrid;

    public override void onStart()
    {
        initTaskList();
        mCostHp.text = UserData.Instance.hp.ToString();
    }

    private void initTaskList()
    {
        int floor = UserData.Instance.MistInfo.stage;
        var MistFloor = StageConfig.Instance[floor];

        // Each task array uses index 0 as the task id and index 2 as its value; index 1 is not
        // read.
        AddOneTask(MistFloor.task0[0], MistFloor.task0[2]);
        AddOneTask(MistFloor.task1[0], MistFloor.task1[2]);
        AddOneTask(MistFloor.task2[0], MistFloor.task2[2]);
        mTaskGrid.repositionNow = true;
    }

    private void AddOneTask(int taskid,int taskValue)
    {
        var taskItem = taskItemGo.Clone();
        taskItem.GetComponent<UIShowMistTaskInfo>().ShowTask(taskid, taskValue);
        mTaskGrid.AddChild(taskItem.transform);
        taskItem.transform.localScale = Vector3.one;
    }

    public override void OnClick(GameObject btn)
    {
        // Clicks are ignored while clicking is disabled or the menu is fading out, before any base
        // handling runs.
        if (!OnClickEnable)
        {
            return;
        }
        if (isFadeOut)
        {
            return;
        }
        base.OnClick(btn);
        switch (btn.name)
        {
            case "btnClose":
                unpopMe();
                break;
            case "btnAbandon":
                break;
        }
    }
}
