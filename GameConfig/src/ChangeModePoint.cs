using UnityEngine;

public class ChangeModePoint : MonoBehaviour
{
    public int time;

    public void OnTriggerEnter2D(Collider2D other)
    {
        var ai = other.GetComponent<Hero>();
        if (ai == null)
        {
            return;
        }

        if (ai as Player)
        {
            var menu = SparkSingleton<UIManager>.Instance.popMenu<CountDownMenu>("CountDownMenu", true);
            menu.Init(time);
            menu.onPlayerTriggerStart();
        }
    }
}
