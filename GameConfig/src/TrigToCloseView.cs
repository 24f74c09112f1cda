/*
 * Preloads the menu named PopMenuName at start. On the first trigger it pops that menu and closes
 * it again after playTime seconds, waited through WaitForRealSeconds. menu holds the popped
 * instance for the closing coroutine.
 */
using System.Collections;
using Spark;
using UnityEngine;

public class TrigToCloseView : TrigFunBase
{
    public string PopMenuName;
    public float playTime = 1f;

    MenuBase menu;

    private void Start()
    {
        SparkSingleton<PreLoadManager>.Instance.PreLoadOneRes("Client/UI720/" + PopMenuName, null);
    }

    public override void DoTrigFun()
    {
        if (isExecuted)
        {
            return;
        }
        base.DoTrigFun();

        menu = SparkSingleton<UIManager>.Instance.popMenu<MenuBase>(PopMenuName, true);
        StartCoroutine(remove());
    }

    IEnumerator remove()
    {
        yield return StartCoroutine(this.WaitForRealSeconds(playTime));
        menu.unpopMe();
    }
}
