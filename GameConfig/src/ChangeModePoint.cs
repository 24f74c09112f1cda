/*
 * When the player hero enters this trigger, it pops the CountDownMenu, initialises it with time
 * and starts its countdown; other heroes and colliders without a Hero are ignored.
 */
using UnityEngine;

public class ChangeModePoint : MonoBehaviour
{
    public int time;

    public void OnTriggerEnter2D(Collider2D other)
    {
        var hero = other.GetComponent<Hero>();
        if (hero == null)
        {
            return;
        }

        if (hero as Player)
        {
            var menu = SparkSingleton<UIManager>.Instance.popMenu<CountDownMenu>("CountDownMenu", true);
            menu.Init(time);
            menu.onPlayerTriggerStart();
        }
    }
}
