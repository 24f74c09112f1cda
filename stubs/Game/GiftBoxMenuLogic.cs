// Stand-in for the game's gift-box menu: the box opens for openTime seconds, then the menu closes.
using System.Collections;
using UnityEngine;

public class GiftBoxMenuLogic : URMenuBase, IWaitEvent
{
    public float openTime = 1f;
    bool opened;

    public override void onStart()
    {
        base.onStart();
        StartCoroutine(Open());
    }

    IEnumerator Open()
    {
        yield return new WaitForSeconds(openTime);
        opened = true;
        unpopMe();
    }

    public bool IsEventFinished(object evt)
    {
        return opened;
    }
}
