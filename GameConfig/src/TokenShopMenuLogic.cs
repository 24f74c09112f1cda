/*
 * Runs the token shop menu. On start it shows the balance of item 10004, loads the shop entries
 * into a shared static list once through the REST client, and clones one prefab per entry into the
 * grid. Clicking btnLucky checks the balance against LUCKY_TOKEN_NUM, opens the gift box menu and
 * requests a token lottery. On success it applies the rewards, lowers the local balance, posts
 * EVENT_USE_TOKEN and reports daily and growth task status. Clicking btnGetToken opens
 * GetTokenMenu.
 */
using System.Collections.Generic;
using System.Collections;
using URunWebAPI.Models;
using System;
using RestSharp.Deserializers;
using Spark;
using UnityEngine;


public class TokenShopMenuLogic : URMenuBase
{
	/// <summary>
	/// Posted after a successful lottery; the same string is sent as both the event key and its
	/// payload.
	/// </summary>
	public static string EVENT_USE_TOKEN="onUseToken";
	/// <summary>
	/// Price of one lucky draw. It is checked before the request, subtracted locally after success,
	/// and used as the price of the fallback entry in InitBtnLucky.
	/// </summary>
	const int LUCKY_TOKEN_NUM = 500;
	public GameObject itemPrefab;
	public UILabel tokenNum;
	public UILabel btnLuckyCost;
	public UIGrid grid;
	/// <summary>
	/// Static, so the list outlives this menu instance and later openings reuse it without a new
	/// request.
	/// </summary>
	static List<TokenItemData> data;

	public override void onStart ()
	{
		base.onStart ();

		UpdateUITokenNum ();
		StartCoroutine (InitShop ());
		SparkSingleton<GuideManagerEx>.Instance.ActiveGuide(GuideManagerEx.GuideId.ID2243, null);
	}

	IEnumerator InitShop ()
	{

		// Only fetches while the cache is null, so a second opening goes straight to ShowItem.
		if (data == null) {
			yield return StartCoroutine(SparkSingleton<URRestClient>.Instance.getItemCost (2, delegate (string result) {
				// The response is a JSON dictionary; only its Values are kept, in the dictionary's
				// enumeration order.
				data = new List<TokenItemData> (new JsonDeserializer ().Deserialize<Dictionary<string,TokenItemData>> (result).Values);
			}));
		}


		ShowItem ();

	}

	void InitBtnLucky()
	{
		List<TokenItemData> luckyItems = GetColumnData (TokenItemData.ColumnType.LuckyBtn);
		TokenItemData luckyData;
		// Exactly one LuckyBtn entry is expected. Zero or several entries log an error and fall
		// back to a built-in entry priced at LUCKY_TOKEN_NUM.
		if (luckyItems.Count != 1) {
			SparkLog.LogError ("no or more than one lucky data return:" + luckyItems.Count);
			luckyData =  new  TokenItemData(){id=13, discount=100, column=(int)TokenItemData.ColumnType.LuckyBtn, price=LUCKY_TOKEN_NUM} ;
		} else {
			luckyData = luckyItems [0];
		}
		btnLuckyCost.text = luckyData.price.ToString ();

	}
	List<TokenItemData> GetColumnData(TokenItemData.ColumnType type)
	{
		List<TokenItemData> returnData = new List<TokenItemData> ();
		// Linear filter over the cached list that keeps the original order of matching entries.
		for (int i = 0; i < data.Count; i++) {
			if (data [i].column == (int)type) {
				returnData.Add (data [i]);
			}
		}

		return returnData;

	}
	public void UpdateUITokenNum()
	{
		tokenNum.text = UserData.Instance.GetItemNum (10004).ToString();
	}
	public override void OnClick (GameObject btn)
	{
		// Returns before base.OnClick, so a disabled menu ignores the click entirely.
		if (!OnClickEnable) {
			return;
		}
		base.OnClick (btn);
		switch (btn.name) {
		case "btnLucky":
			{
				GetGiftnimation();
				break;}
		case "btnGetToken":
			{
					SparkSingleton<UIManager>.Instance.popMenu<GetTokenMenu> ("GetTokenMenu", true);
				break;}
		default:
			break;
		}
	}

	void GetGiftnimation()
	{
		// A balance strictly below the price is rejected: 499 shows the message, while 500
		// proceeds.
		if (LUCKY_TOKEN_NUM > UserData.Instance.GetItemNum (10004)) {
			SparkSingleton<UIManager>.Instance.PopCommonMenu ("徽章不足");
			return;
		}

		GiftBoxMenuLogic gm = SparkSingleton<UIManager>.Instance.popMenu<GiftBoxMenuLogic> ("GiftBoxMenu", true);
		StartCoroutine (GetRondomItem (gm));
	}

	IEnumerator GetRondomItem (GiftBoxMenuLogic giftMenu)
	{

		// The callback runs once the request completes; a failure only shows the server message
		// and changes no balances.
		yield return StartCoroutine(SparkSingleton<URRestClient>.Instance.doTokenLottery ((RewardResult result) => {
			if(result.Success)
			{
				StartCoroutine(openBox(result));

				UserData.Instance.processUpperbarItems (result.Gold, result.Diamond, result.Energy, result.Stamia);
				UserData.Instance.processSpecialItems (result.Rewards,result.Equips);
				int num = UserData.Instance.GetItemNum (10004);
				// The balance is reduced locally rather than re-read; for example 620 becomes 120
				// before the label is refreshed.
				num -= LUCKY_TOKEN_NUM;
				UserData.Instance.SetItemNum (10004, num);
				UpdateUITokenNum ();
				this.PostEvent(EVENT_USE_TOKEN,EVENT_USE_TOKEN);
				SparkSingleton<DailyTaskManager>.Instance.ReportTaskStatus();
				SparkSingleton<GrowthTaskManager2>.Instance.ReportTaskStatus();
			} else {
				SparkSingleton<UIManager>.Instance.PopCommonMenu (result.Message);
			}

		}));
	}
	IEnumerator openBox(RewardResult reward)
	{
		GiftBoxMenuLogic gbm=SparkSingleton<UIManager>.Instance.popMenu<GiftBoxMenuLogic>("GiftBoxMenu",true);
		// Shows the trophies only after the gift box menu reports it has finished through
		// EventWaiter.
		yield return StartCoroutine(EventWaiter.Wait(gbm));

		TrophiesMenuLogic menu=SparkSingleton<UIManager>.Instance.popMenu<TrophiesMenuLogic>("PveTrophiesMenu",true);
		menu.setTrophies(reward.Rewards,null,0);
	}
	IEnumerator showRewards(List<BagItem> rewards)
	{
		// Entries with zero or negative quantity are dropped before display.
		var all = rewards.FindAll (s => {return s.quantity>0;});
		
		TrophiesMenuLogic trophicsMenu = SparkSingleton<UIManager>.Instance.popMenu<TrophiesMenuLogic> ("PveTrophiesMenu",true);
		trophicsMenu.toSelectLevel = false;
		trophicsMenu.setTrophies (all,null,0);

		yield return StartCoroutine(EventWaiter.Wait(trophicsMenu));
	}

	void ShowItem ()
	{
		for (int i = 0; i < data.Count; i++) {
			GameObject item = itemPrefab.Clone ();
			item.SetActive (true);
			item.transform.localScale = Vector3.one;
			item.GetComponent<UIShowTokenCostItem> ().ShowItem (data [i]);
			item.setParent (grid.transform);
		}
		// Setting repositionNow makes the grid lay out every clone added in the loop.
		grid.repositionNow = true;



	}

	void RemoveAllChild (UIGrid uiGrid)
	{
		// The child count is taken once, before any removal.
		int childCount = uiGrid.GetChildList ().Count;
		for (int i = 0; i < childCount; i++) {
			Transform child = uiGrid.transform.GetChild (i);
			uiGrid.RemoveChild (child); 
			Destroy (child.gameObject); 
		}
	}
}
