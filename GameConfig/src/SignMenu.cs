using UnityEngine;

// The daily sign-in layer of the activity centre.
public class SignMenu : MonoBehaviour
{
    public UILabel daysLabel;

    public void Init()
    {
        // Shows the number of configured login rewards, not the days the user has signed in.
        daysLabel.text = DailySignConfig.Instance.loginReward.Count.ToString();
    }
}
