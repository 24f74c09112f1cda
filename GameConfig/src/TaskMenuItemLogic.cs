/*
 * Init fills the row from an event task config and its DailyTaskStatus, then wires btnGet. A click
 * sets rewardGot on the stored status, hides the button and hands that status to OnRewardGot.
 */
using System;
using UnityEngine;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;

// An event task row: the task, its progress and the button that takes its reward.
public class TaskMenuItemLogic : MonoBehaviour
{
    public UILabel taskLabel;
    public UILabel progressLabel;
    public GameObject btnGet;

    public Action<DailyTaskStatus> OnRewardGot;
    private DailyTaskStatus _status;

    public void Init(EventConfig1.OneTask config, DailyTaskStatus status, Transform parent)
    {
        _status = status;
        taskLabel.text = config.id.ToString();
        progressLabel.text = status.val.ToString();
        // The button only shows while the reward is still unclaimed.
        btnGet.SetActive(!status.rewardGot);
        // Assigns with =, so a later Init replaces the earlier click handler instead of adding a
        // second one.
        UIEventListener.Get(btnGet).onClick = OnGetClicked;
    }

    private void OnGetClicked(GameObject btn)
    {
        _status.rewardGot = true;
        btnGet.SetActive(false);
        if (OnRewardGot != null)
        {
            OnRewardGot(_status);
        }
    }
}
