/*
 * startSet empties the seat and shows the waiting marker. SetInfo fills the seat with a player and
 * hides the marker. DownloadPercent shows that player's load progress.
 */
using UnityEngine;

// One seat of the matching room: the player's name, hero and load progress.
public class UIShowMatchingInfo : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel percentLabel;
    public GameObject waiting;

    public AccountWaitInfo Info { get; private set; }

    public void startSet()
    {
        Info = null;
        nameLabel.text = string.Empty;
        percentLabel.text = string.Empty;
        waiting.SetActive(true);
    }

    public void SetInfo(AccountWaitInfo info)
    {
        Info = info;
        nameLabel.text = info.name;
        waiting.SetActive(false);
    }

    public void DownloadPercent(float progress)
    {
        // Expects a fraction: 0.456 gives RoundToInt(45.6) = 46, shown as "46%".
        percentLabel.text = Mathf.RoundToInt(progress * 100) + "%";
    }
}
