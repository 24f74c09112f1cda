/*
 * Init stores the zero-based day and writes the day and reward labels. RefreshBtn reads Day, so it
 * must run after Init; it asks WeekRewardConfig for the day's state, shows it, and toggles the
 * check button.
 */
using System.Collections.Generic;
using UnityEngine;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;

// One day of the seven-day check-in: its rewards and its button's state.
public class MiniActivityMenuLogic : MonoBehaviour
{
    public UIButton CheckButton;
    public UILabel dayLabel;
    public UILabel rewardLabel;
    public UILabel stateLabel;

    public int Day { get; private set; }
    public WeekCheckBtnType State { get; private set; }

    public void Init(int day, List<BagItem> rewards)
    {
        Day = day;
        // Day is zero-based, so day 0 is shown as "1".
        dayLabel.text = (day + 1).ToString();
        var text = string.Empty;
        foreach (var item in rewards)
        {
            // Each reward adds "<name>x<quantity> " from the item table; the trailing space is
            // trimmed below.
            text += ItemConfig.Instance.GetItemData(item.id).name + "x" + item.quantity + " ";
        }
        rewardLabel.text = text.Trim();
    }

    public void RefreshBtn()
    {
        // WeekRewardConfig takes the day one-based, hence Day + 1.
        State = WeekRewardConfig.Instance.GetButtonType(Day + 1);
        stateLabel.text = State.ToString();
        // The button is shown only while the reward can be taken.
        CheckButton.gameObject.SetActive(State == WeekCheckBtnType.CanGet);
    }
}
