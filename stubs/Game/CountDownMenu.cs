// Stand-in for the game's count-down menu: counts the given seconds down once the player triggers it, then closes.
using System.Collections;
using UnityEngine;

public class CountDownMenu : MenuBase
{
    public UILabel timeLabel;
    int remain;

    public void Init(int time)
    {
        remain = time;
        timeLabel.text = time.ToString();
    }

    public void onPlayerTriggerStart()
    {
        this.PostEvent("onPlayerTriggerStart", "onPlayerTriggerStart");
        StartCoroutine(CountDown());
    }

    IEnumerator CountDown()
    {
        while (remain > 0)
        {
            yield return new WaitForSeconds(1f);
            remain--;
            timeLabel.text = remain.ToString();
        }
        unpopMe();
    }
}
