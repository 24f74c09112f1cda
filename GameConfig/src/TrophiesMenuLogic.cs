/*
 * Displays the rewards and equipment that callers pass in. setTrophies builds at most ten trophy
 * clones, equips first, between the Congratulation header and the confirm button, and spreads them
 * over two grids according to the total count. If the coroutine overload popped an open-box menu
 * first, the objects appear one by one; otherwise they appear all at once with the reward sound.
 * Confirm closes this menu and any open-box menu and sets closed, which IsEventFinished reports to
 * waiters.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using URunWebAPI;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;
using Spark;
using UnityEngine;

public class TrophiesMenuLogic : URMenuBase,IWaitEvent
{
	public UI2DSprite backGround;
	public Sprite backGround2;//第二帧图片
	public GameObject Congratulation;
	public GameObject Container;
	public UIScrollView sv;
	public UIGrid TrophyGrid;
	public UIGrid TrophyGrid2;
	public List<BagItem> newlist;
	public GameObject TrophySample;
	public GameObject itemBg;
	public GameObject comfiBtn;
	[HideInInspector] public bool toSelectLevel=true;
	private LevelCompleteResult result;
	private int PVELevel;
	private MiskResautOpenBox _miskResautOpenBos;
	/// <summary>
	/// Set when confirm is clicked; IsEventFinished returns it, so code waiting on this menu
	/// resumes only after confirm.
	/// </summary>
	private bool closed;

	public override void onStart ()
	{
		// Clones the SetPanel prefab under this menu before the base start logic runs.
		GameObject v = (Resources.Load ("Client/UI720/SetPanel") as GameObject).Clone ();
		v.setParent (transform);

		base.onStart ();
	}

	public void setTrophiesNormal(LevelCompleteResult results,int pveLevel)
	{
		int lv = UserData.Instance.level;
		result = results;
		PVELevel = pveLevel;
		// Mode 1 is passed here and mode 2 by setTrophiesHard; both also keep the level result and
		// level number.
		setTrophies (results.Rewards,results.Equips, 1);
	}

	public void setTrophiesHard(LevelCompleteResult results,int pveLevel)
	{
		int lv = UserData.Instance.level;

		result = results;
		PVELevel = pveLevel;
		setTrophies (results.Rewards,results.Equips, 2);
	}

	public void setTrophies (List<BagItem> items,List<EquipData> equips, int modeType)
	{
		// The header goes first, so it is revealed first; the cap of 11 allows the header plus at
		// most ten trophies.
		List<GameObject> trophiesList = new List<GameObject>(){Congratulation};
		// count is the full total, including entries past the cap, and drives the layout: 12 items
		// give count 12 even though only ten clones are made.
		int count = (equips != null ? equips.Count : 0) + (items != null ? items.Count : 0);

		if (equips != null) {
			for (int i = 0; i < equips.Count; i++) {
				if (trophiesList.Count >= 11)
					break;

				GameObject equipGO = InitTrophy (count, null, equips [i] , modeType);
				trophiesList.Add (equipGO);
			}
		}
		if (items != null) {

			for (int i = 0; i < items.Count; i++) {
				if (trophiesList.Count >= 11)
					break;

				GameObject itemGO = InitTrophy (count, items [i], null, modeType);
				trophiesList.Add (itemGO);
			}
		}

		// The confirm button is appended last, so it appears after every trophy.
		trophiesList.Add (comfiBtn);

		// The field is non-null only after the coroutine overload popped the open-box menu, which
		// selects the staggered reveal.
		if (_miskResautOpenBos != null) {
			Container.SetActive (true);
			StartCoroutine (DelayShowTrophies (trophiesList));
		} else {
			foreach (var trophy in trophiesList) {
				trophy.SetActive(true);
			}
			// Subtracting 2 leaves out the header and button; more than five trophies resets the
			// grid to the origin instead of the lowered position.
			if (trophiesList.Count-2 > 5)
			{
				TrophyGrid.transform.localPosition=Vector3.zero;
			}
			SparkSingleton<AudioManager>.Instance.PlaySound (AudioManager.SoundType.reward);
			Container.SetActive (true);
		}
	}

	public IEnumerator setTrophies (List<BagItem> trophies,List<EquipData> exTrophies ,int modeType, bool haveEquip,int rank)
	{
		// Pops the open-box menu, passes it haveEquip and rank, waits three seconds, then builds
		// the list.
		_miskResautOpenBos = SparkSingleton<UIManager>.Instance.popMenu<MiskResautOpenBox> ("OpenboxMenu", true);
		_miskResautOpenBos.haveEquip = haveEquip;
		_miskResautOpenBos.rank = rank;
		yield return new WaitForSeconds (3f);
		setTrophies (trophies, exTrophies ,modeType);
	}

	GameObject InitTrophy (int count, BagItem item,EquipData equip, int modeType)
	{
		GameObject v = TrophySample.Clone ();
		// Points the button tween at the clone itself instead of the sample it was copied from.
		v.GetComponent<UIButton> ().tweenTarget = v;

		UI2DSprite sp = v.FindChild ("img").GetComponent<UI2DSprite> ();

		if (sp.GetComponent<UIShowItemInfo> () != null) {
			sp.GetComponent<UIShowItemInfo> ().Item = item;
		}

		sp.cachedTransform.DestroyAllChildren ();
		sp.sprite2D = null;

		try {
			GameObject icon = null;
			bool isSpcial=false;
			int itemId=0;
			string quantityText=string.Empty;
			if(item==null)
			{
				// An equipment entry takes its item id from EquipConfig and always shows quantity
				// "1".
				itemId=EquipConfig.Instance.get(equip.equip).itemId;
				quantityText="1";
			}
			else
			{
				itemId=item.id;
				isSpcial=ItemConfig.Instance.determinIsCoreItem(item.id.ToString());
				OneItem itemData=ItemConfig.Instance.GetItemData(itemId);
				quantityText=item.quantity.ToString();
				// These item types get the 天 suffix. The Contains check below then moves the
				// quantity into the name label in parentheses and blanks txt.
				if(itemData.type==34 || itemData.type==36 || itemData.type==38 || itemData.type==18 || itemData.type==17)
				{
					quantityText+="天";
				}
			}
			v.GetComponent<UIShowItemInfo> ().itemID = itemId;

			if(quantityText.Contains("天"))
			{
				v.FindChild("name").GetComponent<UILabel>().text=ItemConfig.Instance.GetItemData(itemId).name+"（"+quantityText+"）";
				v.FindChild("txt").GetComponent<UILabel>().text=string.Empty;
			}
			
			else
			{
				v.FindChild("name").GetComponent<UILabel>().text=ItemConfig.Instance.GetItemData(itemId).name;
				v.FindChild("txt").GetComponent<UILabel>().text=quantityText;
			}

			icon = ItemConfig.Instance.GetItemIconPrefab (itemId.ToString());
			icon.setParent (sp.cachedTransform);
			if(isSpcial==false)
			{
				// The spark effect stays visible only for core items.
				v.FindChild("spark").SetActive(false);
			}
		}
		catch (Exception ex) {
			// A failure during setup is logged with the item id when an item exists; the clone is
			// still placed and returned.
			if(item!=null)
			{
				SparkLog.LogError (ex.Message+","+item.id);
			}
			
		}

		// The shared background is shown only when count is below 5.
		itemBg.SetActive(count<5);
		// Over six entries, TrophyGrid takes clones until it holds five and TrophyGrid2 takes the
		// rest. From a grid with no children, count 7 puts clones 1 to 5 in the first grid and 6
		// to 7 in the second.
		if (count > 6)
		{

			if(TrophyGrid.transform.childCount>4)
			{
				v.setParent(TrophyGrid2.transform);
				v.GetComponent<UIShowItemInfo> ().parent = TrophyGrid2.gameObject;
				TrophyGrid2.repositionNow = true;
			}
			else
			{
				v.setParent(TrophyGrid.transform);
				v.GetComponent<UIShowItemInfo> ().parent = TrophyGrid.gameObject;
				TrophyGrid.repositionNow = true;
			}
		}
		else if(count>=5)
		{
			// For five or six entries the split happens at three: the first three clones go to
			// TrophyGrid and the rest to TrophyGrid2.
			if(TrophyGrid.transform.childCount>2)
			{
				v.setParent(TrophyGrid2.transform);
				TrophyGrid2.repositionNow = true;
			}
			else
			{
				v.setParent(TrophyGrid.transform);
				TrophyGrid.repositionNow = true;
			}

		}
		else
		{
			// Below five entries every clone goes to TrophyGrid, which is lowered to y -135.
			TrophyGrid.transform.localPosition=new Vector3(0,-135f,0);
			v.setParent(TrophyGrid.transform);
			TrophyGrid.repositionNow = true;
		}

		return v;
	}

	IEnumerator DelayShowTrophies (List<GameObject> trophiesList)
	{
		// Waits one frame, then activates each object 0.3 seconds apart. For the header, three
		// trophies and the button, the sound plays about 1.5 seconds later.
		yield return null;
		Container.SetActive (true);
		foreach (var trophy in trophiesList) {
			trophy.SetActive(true);
			yield return new WaitForSeconds(0.3f);
		}
		SparkSingleton<AudioManager>.Instance.PlaySound (AudioManager.SoundType.reward);
	}

	//点击时候更换背景到帧2
	public void ChangeBG2()
	{
		backGround.sprite2D = backGround2;
	}


	public override void OnClick (GameObject btn)
	{
		base.OnClick (btn);

		// Confirm also closes the open-box menu if one was popped, then closes this menu and marks
		// it finished.
		if (btn.name == "btnConfirm") {
			if (_miskResautOpenBos != null) {
				_miskResautOpenBos.unpopMe ();
			}
			unpopMe ();
			closed=true;
		}
	}

	public bool IsEventFinished(object evt)
	{
		return closed;
	}
}
