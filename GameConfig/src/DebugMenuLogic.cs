/*
 * Handles debug menu button presses. A button under a parent named propMenu passes its own name,
 * parsed as an integer, to Player.Instance.trySetProp; for example, button "3" calls
 * trySetProp(3).
 */
using UnityEngine;
using Spark;


public class DebugMenuLogic : MenuBase
{
    public override void OnKeyDown(GameObject btn, bool state)
    {
        if (state)
        {
            switch (btn.transform.parent.name)
            {
                case "propMenu":
                    testProp(btn.name);
                    break;
                default:
                    break;
            }
        }
    }

    private void testProp(string propName)
    {
        // A non-numeric button name makes int.Parse throw.
        Player.Instance.trySetProp(int.Parse(propName));
    }
}
