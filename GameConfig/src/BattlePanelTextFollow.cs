/*
 * Pops up a label on the first child that follows a target object for negative numeric messages,
 * then hides it 1.5 seconds later.
 */
using UnityEngine;

public class BattlePanelTextFollow : WidgetFollowTarget
{
    public static BattlePanelTextFollow Instance = null;
    public override void Start()
    {
        base.Start();
        Instance = this;
    }

    public void DisPlayLable(GameObject obj,string message)
    {
        // int.Parse throws on non-integer text; zero and positive values leave the label as it is.
        if (int.Parse(message) < 0)
        {
            Target = obj.transform;
            transform.GetChild(0).gameObject.SetActive(true);
            transform.GetChild(0).GetComponent<UILabel>().text = message;
            // Cancelling first restarts the timer, so repeated hits keep the label up.
            CancelInvoke("UnDisPlayLable");
            Invoke("UnDisPlayLable", 1.5f);
        }
    }

    public void UnDisPlayLable()
    {
        Target = null;
        transform.GetChild(0).gameObject.SetActive(false);
    }
}
