/*
 * Lists sign-in rewards from the static allItem list, one cloned entry per item showing its id and
 * quantity, and closes when confirmed.
 */
using System.Collections.Generic;
using URunWebAPI.Models;
using UnityEngine;

public class SignAwardMenu : MenuBase, IWaitEvent
{
	/// <summary>
	/// Must be set before the menu starts; it is cleared on confirm, so it has to be set again
	/// before the next opening.
	/// </summary>
	public static List<BagItem> allItem;
	public GameObject itemGo;
	public UIGrid itemGrid;

    private bool isFinish;

	public override void onStart()
	{
		InitlItem();
	}

	public override void OnClick(GameObject btn)
	{
		if (!OnClickEnable) {
			return;
		}

		base.OnClick(btn);
		switch (btn.name)
		{
		case "btnSure":
			{
				//清空ALLItem
				allItem = null;
				unpopMe();
				break;
			}
		default:
			break;
		}
	}


	private void InitlItem()
	{
		RemoveAllChild();
		for (int i = 0; i < allItem.Count; i++) {
			GameObject signItemGo = itemGo.Clone();
			signItemGo.SetActive(true);
			signItemGo.setParent(itemGrid.transform);

			UIShowSignAwardGet item = signItemGo.GetComponent<UIShowSignAwardGet>();
			item.ShowItem(allItem[i].id, allItem[i].quantity);
		}
		itemGrid.repositionNow = true;
	}

	private void RemoveAllChild()
    {
		List<Transform> childList = itemGrid.GetChildList();
		for (int i = 0; i < childList.Count; i++)
        {
			GameObject.Destroy(childList[i].gameObject);
        }
    }

    private void GuideFinish()
    {
        isFinish = true;
    }

    /// <summary>
    /// Reports completion once GuideFinish has run; the event argument is not used.
    /// </summary>
    public bool IsEventFinished(object evt)
    {
        return this.isFinish;
    }
}
