/*
 * Builds a shop screen with four tabs (diamond, gold, HP and tail decorations) whose prices come
 * from one server request. On start, the cost config is fetched once and cached in static fields.
 * The price tables are then filled from it, dropping entries the server doesn't supply. Then the
 * starting tab chosen by switchTo is shown. Each tab coroutine clears the grid, switches the
 * title, creates one item per remaining table entry spaced by cell width, and marks the first and
 * last items for the scroll arrows. Tail entries also read item, dress and user data, and
 * selecting one tail clears the selection on the others.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;
using UnityEngine;

public class ShopMenuLogic : URMenuBase
{
    /// <summary>
    /// Parsed server cost config, static so it outlives a menu instance; TrySetCost reads every
    /// price from it.
    /// </summary>
    public static JsonObject ShopConfig;

    public UIScrollView scrollView;
    /// <summary>
    /// Raw response text; once it is non-null, later starts skip the request and reuse the static
    /// price tables exactly as they were last filled.
    /// </summary>
    private static string configStr;
    public UIGrid itemGrid;

    public GameObject itemPrefab;
    public GameObject tailItemPrefab;
    public GameObject titleBuyDiamond;
    public GameObject titleBuyGold;
    public GameObject titleBuyHp;
    public GameObject titleBuyTail;

    /// <summary>
    /// Hero whose exclusive tail and PVP win count the decoration tab shows.
    /// </summary>
    public int heroCfgId { get; set; }

    /// <summary>
    /// Starts empty and is filled at load time with every config key that begins with Diamond, so
    /// its entries depend entirely on the server response.
    /// </summary>
    private static Dictionary<string, int> Diamond = new Dictionary<string, int>{};
    /// <summary>
    /// The prefilled keys define which gold products can appear; the zero values are placeholders
    /// that are replaced by server prices or removed.
    /// </summary>
    private static Dictionary<string, int> Gold = new Dictionary<string, int>{
		{"Gold2000",              0},
		{"Gold5500",              0},
		{"Gold18000",             0},
		{"Gold65000",             0},
		{"Gold225000",            0},
    };
    private static Dictionary<string, int> Hp = new Dictionary<string, int>
    {
		{"Hp10",            0},
		{"Hp20",            0},
		{"Hp60",            0},
		{"Hp130",            0},
		{"Hp300",            0}
    };
    /// <summary>
    /// Keys are Dress plus a dress id; GetSubTailDataByItemId offers only the sub-options whose key
    /// still remains here after loading.
    /// </summary>
    private static Dictionary<string, int> Dress = new Dictionary<string, int>
    {
		{"Dress4",            0},
		{"Dress5",            0},
		{"Dress6",            0},
		{"Dress7",            0},
		{"Dress8",            0},
		{"Dress9",            0},
		{"Dress10",            0},
		{"Dress11",            0},
		{"Dress12",            0},
		{"Dress13",            0},
    };

    /// <summary>
    /// Set by switchTo and read only in switchToTabBySource, so it decides the first tab shown when
    /// onStart runs.
    /// </summary>
    private string startTab = "diamond";

    public override void onStart()
    {
        base.onStart();
        startLoadPayValue();
    }

    private void startLoadPayValue()
    {
        // Config already loaded by an earlier instance, so go straight to the starting tab without
        // a request.
        if (configStr != null)
        {
            switchToTabBySource();
            return;
        }

        // The request is asynchronous; the tab is shown only inside the callback, after all tables
        // are filled.
        StartCoroutine(SparkSingleton<URRestClient>.Instance.getItemCost(1, (string result) =>
        {
            try
            {
                ShopConfig = RestSharp.SimpleJson.DeserializeObject<JsonObject>(result);
                var cfg = MiniJsonExtensions.hashtableFromJson(result);
                configStr = result;
               
                // Diamond packs are open-ended: every key with this prefix becomes an entry.
                var all = from kvp in ShopConfig
                          where kvp.Key.StartsWith("Diamond")
                          select kvp;
                foreach (var kvp in all)
                {
                    TrySetCost(Diamond, kvp.Key);
                }
				// Fixed keys: one missing from the response is removed from its table, so without
				// Hp60, for example, the HP tab lists four items.
				TrySetCost(Gold, "Gold2000");
				TrySetCost(Gold, "Gold5500");
				TrySetCost(Gold, "Gold18000");
				TrySetCost(Gold, "Gold65000");
				TrySetCost(Gold, "Gold225000");

				TrySetCost(Hp, "Hp10");
				TrySetCost(Hp, "Hp20");
				TrySetCost(Hp, "Hp60");
				TrySetCost(Hp, "Hp130");
				TrySetCost(Hp, "Hp300");

				TrySetCost(Dress, "Dress4");
				TrySetCost(Dress, "Dress5");
				TrySetCost(Dress, "Dress6");
				TrySetCost(Dress, "Dress7");
				TrySetCost(Dress, "Dress8");
				TrySetCost(Dress, "Dress9");
				TrySetCost(Dress, "Dress10");
				TrySetCost(Dress, "Dress11");
				TrySetCost(Dress, "Dress12");
				TrySetCost(Dress, "Dress13");


      			switchToTabBySource();
            }
            catch (Exception)
            {
                throw;
            }
        }));
    }

    private void switchToTabBySource()
    {
        switch (startTab)
        {
            case "diamond":
				// Any unrecognised startTab value also lands on the diamond tab.
				default:
                    StartCoroutine(ShowDiamond());
                    break;
            case "coin":
                    StartCoroutine(ShowCoin());
                    break;
            case "hp":
                    StartCoroutine(ShowHp());
                    break;
            case "decorate":
                    StartCoroutine(ShowDecorate());
                    break;
        }
    }

    private void DisableTitle()
    {
        titleBuyDiamond.SetActive(false);
        titleBuyGold.SetActive(false);
        titleBuyHp.SetActive(false);
        titleBuyTail.SetActive(false);
    }

    /// <summary>
    /// Writes the integer price for remoteKey into cost. If the key is absent from ShopConfig or
    /// its value can't be converted, the entry is removed instead, so no tab shows an item without
    /// a price. Because the tables are static and the config is cached, a removed entry stays
    /// removed for later openings.
    /// </summary>
    private void TrySetCost(Dictionary<string, int> cost, string remoteKey)
    {
        try
        {
            cost[remoteKey] = Convert.ToInt32(ShopConfig[remoteKey]);
        }
        catch
        {
            cost.Remove(remoteKey);
        }
    }


    public override void OnClick(GameObject btn)
    {
        // Tab buttons do nothing while clicks are disabled.
        if(!OnClickEnable)
        {
            return;
        }

        base.OnClick(btn);
        switch (btn.name)
        {
            case "tab1": // 购买钻石
                StartCoroutine(ShowDiamond());
                break;
            case "tab2":
                StartCoroutine(ShowCoin());
                break;
            case "tab3":
                StartCoroutine(ShowHp());
                break;
            case "tab4":
                StartCoroutine(ShowDecorate());
                break;
            default:
                break;
        }
    }

    IEnumerator ShowDiamond()
    {
        int index;
        float offset;

        index = 0;
        offset = 0f;

        RemoveAllChild();
        DisableTitle();
        titleBuyDiamond.SetActive(true);
        // Unity defers Destroy, so waiting for the end of the frame lets the children removed by
        // RemoveAllChild actually go away before the new items are built.
        yield return new WaitForEndOfFrame();
        foreach (KeyValuePair<string, int> kvp in Diamond)
        {
            var item = Instantiate(itemPrefab);
            item.SetActive(true);
            UIShowCostItem showItem = item.GetComponent<UIShowCostItem>();

            showItem.costType = UIShowCostItem.CostType.money;
            showItem.costNum = kvp.Value;


            showItem.getItemType = UIShowCostItem.GetItemType.diamond;
            // Diamond packs are paid with money; the base amount is ten diamonds per price unit.
            showItem.getItemNum = kvp.Value * 10;
            showItem.getItemNumKey = kvp.Key;
            // The bonus is the number in the key minus the base. For example, Diamond120 priced 10
            // gives 100 base and 120 - 100 = 20 bonus.
            showItem.getAddtionItemNum = ParasNumFromKey(kvp.Key, "Diamond") - 10 * kvp.Value;
            showItem.iconIndex = index;

            showItem.ShowCostItem();

            itemGrid.AddChild(showItem.transform);
            item.transform.localScale = Vector3.one;
            // Items are placed one cell width apart; repositionNow after the loop has the grid lay
            // them out again.
            item.transform.localPosition = Vector3.zero + new Vector3(offset, 0f, 0f);

            // CheckScrollArrow gets the first item here. It gets the last item below, once the
            // incremented index equals the table count.
            if (index == 0)
                scrollView.GetComponent<CheckScrollArrow>().firstItem = item.transform;


            index++;

            if (index == Diamond.Count)
                scrollView.GetComponent<CheckScrollArrow>().lastItem = item.transform;

            offset += itemGrid.cellWidth;
        }

        itemGrid.repositionNow = true;
    }

    IEnumerator ShowCoin()
    {
        int index;
        float offset;

        index = 0;
        offset = 0f;

        RemoveAllChild();
        DisableTitle();
        titleBuyGold.SetActive(true);
        yield return new WaitForEndOfFrame();
        foreach (KeyValuePair<string, int> kvp in Gold)
        {
            var item = Instantiate(itemPrefab);
            item.SetActive(true);
            UIShowCostItem showItem = item.GetComponent<UIShowCostItem>();

            // Gold costs diamonds; the amount comes from the key, e.g. Gold5500 gives 5500, with
            // no bonus.
            showItem.costType = UIShowCostItem.CostType.diamond;
			showItem.costNum = kvp.Value;


			showItem.getItemType = UIShowCostItem.GetItemType.coin;
			showItem.getItemNum = ParasNumFromKey(kvp.Key, "Gold");
			showItem.getItemNumKey = kvp.Key;
			showItem.getAddtionItemNum = 0;
			showItem.iconIndex = index;
			showItem.ShowCostItem();

			itemGrid.AddChild(showItem.transform);
			item.transform.localScale = Vector3.one;
			item.transform.localPosition = Vector3.zero + new Vector3(offset, 0f, 0f);

			if(index == 0)
				scrollView.GetComponent<CheckScrollArrow>().firstItem = item.transform;

            index++;

			if (index == Gold.Count)
				scrollView.GetComponent<CheckScrollArrow>().lastItem = item.transform;

			offset += itemGrid.cellWidth;
		}	

		itemGrid.repositionNow = true;
    }

    IEnumerator ShowHp()
    {
        int index;
        float offset;

        index = 0;
        offset = 0f;

        RemoveAllChild();
        DisableTitle();
        titleBuyHp.SetActive(true);
        yield return new WaitForEndOfFrame();
        foreach (KeyValuePair<string, int> kvp in Hp)
        {
            var item = Instantiate(itemPrefab);
            item.SetActive(true);
            UIShowCostItem showItem = item.GetComponent<UIShowCostItem>();

            // Same scheme as gold: Hp60 yields 60 HP for its diamond price.
            showItem.costType = UIShowCostItem.CostType.diamond;
			showItem.costNum = kvp.Value;

			showItem.getItemType = UIShowCostItem.GetItemType.Hp;
			showItem.getItemNum = ParasNumFromKey(kvp.Key, "Hp");
			showItem.getItemNumKey = kvp.Key;
			showItem.getAddtionItemNum = 0;
			showItem.iconIndex = index;
			showItem.ShowCostItem();

			itemGrid.AddChild(showItem.transform);
			item.transform.localScale = Vector3.one;
			item.transform.localPosition = Vector3.zero + new Vector3(offset, 0f, 0f);

			if(index == 0)
				scrollView.GetComponent<CheckScrollArrow>().firstItem = item.transform;

			index++;

			if (index == Hp.Count)
				scrollView.GetComponent<CheckScrollArrow>().lastItem = item.transform;

			offset += itemGrid.cellWidth;
		}

		itemGrid.repositionNow = true;

    }

    IEnumerator ShowDecorate()
    {
        float offset;

        offset = 0f;

        RemoveAllChild();
        DisableTitle();
        titleBuyTail.SetActive(true);
        // 寻找对应英雄的专属拖尾id,无专属拖尾就不加载。
        List<OneItem> uniques = ItemConfig.Instance.GetItemByType(17);
        // 零售拖尾列表
        List<OneItem> comms = ItemConfig.Instance.GetItemByType(18);

        int currentTailItemId = UserData.Instance.tail;

		// The unique tail is the type 17 item whose detail equals heroCfgId; when there is none,
		// only retail tails are listed.
		var itemCfg = uniques.Find(s => s.detail == heroCfgId);
        if (itemCfg != null)
        {
            // SingleOrDefault passes null when the user owns no such item and throws if the item
            // appears more than once.
            SparkSingleton<RMDEMO_Manager>.Instance.CheckOneTail(UserData.Instance.Items.SingleOrDefault(s => s.itemId == itemCfg.itemId));

            // show unique 
            var item = Instantiate(tailItemPrefab);
            item.SetActive(true);
            UIShowTailItem showItem = item.GetComponent<UIShowTailItem>();
			Sprite sprite = SparkSingleton<PreLoadManager>.Instance.GetTailIcon(itemCfg.ani);

            var heroName = HeroConfigData.Instance.GetOneHeroSpecData(heroCfgId).name;
            var heroImg = SparkSingleton<PreLoadManager>.Instance.GetHeroRunProgIcon((HeroConfigData.Instance.GetHeroViewName(heroCfgId, 1)));     

            // Sum of three PVP counts for this hero, shown against the 300 needed in the unlock
            // text below.
            var PVPCount = UserDataExt.GetPVPLadderCount(UserData.Instance.PvPRecords, true, heroCfgId) + UserDataExt.GetPVPBountyCount(UserData.Instance, true, heroCfgId) + UserDataExt.GetPVPChaosCount(UserData.Instance, true, heroCfgId);

            UIShowTailItem.TailData data = new UIShowTailItem.TailData()
            {
                tailItemId = itemCfg.itemId,
                heroCfgId = heroCfgId,
                isUnqiue = true,
                tailName = itemCfg.name,
                tailDes = itemCfg.description,
                tailImg = sprite,
                isUnlock = (UserDataExt.GetItemNum(UserData.Instance, itemCfg.itemId) > 0),
                isSelected = (currentTailItemId == itemCfg.itemId),

                unlockDes = heroName + "竞技模式300胜解锁（" + PVPCount.ToString() + "/300）",
                heroImg = heroImg

            };
            showItem.ShowItem(data, OnTailSelect);



            itemGrid.AddChild(showItem.transform);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero + new Vector3(offset, 0f, 0f);



            Debug.Log("pos" + item.transform.localPosition);
            // Both scroll ends point at the unique tail for now. The retail loop later overrides
            // lastItem at its final entry, and overrides firstItem only when there is no unique
            // tail.
            scrollView.GetComponent<CheckScrollArrow>().firstItem = item.transform;
            scrollView.GetComponent<CheckScrollArrow>().lastItem = item.transform;

            offset += itemGrid.cellWidth;
        }

        for (int i = 0; i < comms.Count; ++i)
        {
            var item = Instantiate(tailItemPrefab);
            item.SetActive(true);
            UIShowTailItem showItem = item.GetComponent<UIShowTailItem>();
            var tailItemConfig = comms[i];

			SparkSingleton<RMDEMO_Manager>.Instance.CheckOneTail(UserData.Instance.Items.SingleOrDefault(s => s.itemId == tailItemConfig.itemId));

            // Show comm tails
            Sprite sprite = SparkSingleton<PreLoadManager>.Instance.GetTailIcon(tailItemConfig.ani);
            // Sub-options come only from dresses that have a price in the Dress table.
            List<UIShowTailItem.SubTailData> subtaildatas = this.GetSubTailDataByItemId(tailItemConfig.itemId, sprite);

            UIShowTailItem.TailData data = new UIShowTailItem.TailData()
            {
                tailItemId = tailItemConfig.itemId,
                heroCfgId = heroCfgId,
                isUnqiue = tailItemConfig.type == 17,
                tailName = tailItemConfig.name,
                tailDes = tailItemConfig.description,
                tailImg = sprite,
                isUnlock = (UserDataExt.GetItemNum(UserData.Instance, tailItemConfig.itemId) > 0),
                isSelected = (currentTailItemId == tailItemConfig.itemId),
                subData = subtaildatas
            };
            showItem.ShowItem(data, OnTailSelect);

            itemGrid.AddChild(showItem.transform);
            item.transform.localScale = Vector3.one;
            item.transform.localPosition = Vector3.zero + new Vector3(offset, 0f, 0f);

            // The first retail tail is the first item only when no unique tail precedes it.
            if (i == 0 && itemCfg == null)
                scrollView.GetComponent<CheckScrollArrow>().firstItem = item.transform;


            if (i == comms.Count - 1)
                scrollView.GetComponent<CheckScrollArrow>().lastItem = item.transform;

            offset += itemGrid.cellWidth;

        }
        itemGrid.repositionNow = true;

        // The guide is activated only after the grid has been filled and a frame has ended.
        yield return new WaitForEndOfFrame();
        SparkSingleton<GuideManagerEx>.Instance.ActiveGuide(GuideManagerEx.GuideId.ID2228);
    }

    /// <summary>
    /// Passed to every tail item as its selection callback. It clears isSelected on each other
    /// item's data that is still marked and refreshes that item's buttons, so only the newly chosen
    /// tail stays selected.
    /// </summary>
    private void OnTailSelect(UIShowTailItem.TailData selectTail)
    {
        var showItemList = itemGrid.GetComponentsInChildren<UIShowTailItem>();
        for (int i = 0; i < showItemList.Length; i++)
        {
            var showItem = showItemList[i];
            if (showItem.ItemData != selectTail && showItem.ItemData.isSelected)
            {
                showItem.ItemData.isSelected = false;
                showItem.UpdateBtnState();
            }
        }
    }

    /// <summary>
    /// Builds purchasable options for a retail tail. Each dress entry for itemId whose key (DressId
    /// 7 gives Dress7) still exists in Dress becomes one option priced from that table. Dresses
    /// without a server price are skipped, so the list can be empty.
    /// </summary>
    private  List<UIShowTailItem.SubTailData> GetSubTailDataByItemId(int itemId, Sprite tailImg)
    {
        var ret = new List<UIShowTailItem.SubTailData>();

		List<OneDress> dresses = DressConfig.Instance.GetDressDataByItemId(itemId);
		OneItem itemData = ItemConfig.Instance.GetItemData(itemId);
        for (int i = 0; i < dresses.Count; ++i)
        {
            string id = "Dress" + dresses[i].DressId;
            if (Dress.ContainsKey(id))
            {
                UIShowTailItem.SubTailData dData = new UIShowTailItem.SubTailData()
                {
                    tailName = itemData.name,
                    stayTime = dresses[i].time,
                    tailImg = tailImg,
                    rewardToken = dresses[i].token,
                    costNum = Dress[id],
                    buyKey = id,
                };
                ret.Add(dData);
            }
        }
        return ret;
    }

    /// <summary>
    /// Returns the integer after the prefix, e.g. Hp130 with Hp gives 130, or 0 when the key
    /// doesn't start with it; Int32.Parse throws on an empty or non-numeric suffix.
    /// </summary>
    private int ParasNumFromKey(string key, string strBegin)
    {
        if (key.StartsWith(strBegin))
        {
            return Int32.Parse(key.Substring(strBegin.Length));
        }

        return 0;
    }

    /// <summary>
    /// Detaches each grid child and destroys it, so every tab starts building into an empty grid.
    /// </summary>
    private void RemoveAllChild()
    {
        int childCount = itemGrid.GetChildList().Count;

       
        for (int i = 0; i < childCount; i++)
        {
            var childTransfrom = itemGrid.transform.GetChild(i);
            itemGrid.RemoveChild(childTransfrom);

            GameObject.Destroy(childTransfrom.gameObject);
        }
    }

	/// <summary>
	/// The first four cases only change startTab, which matters only if this is called before
	/// onStart runs. switchLeft and switchRight scroll at once, and any other source is ignored.
	/// </summary>
	internal void switchTo(string source)
    {
	    switch(source)
        {
	    case "btnAddHp":
                startTab = "hp";
                break;
	    case "btnAddDiamond":
                startTab = "diamond";
                break;
	    case "btnAddCoin":
                startTab = "coin";
                break;
		case "Hero":
                startTab = "decorate";
                break;
			case "switchLeft":
                ScrollLeft();
                break;
			case "switchRight":
                ScrollRight();
                break;
			default:
                break;
        }
    }

	private void ScrollLeft()
	{
		scrollView.Scroll(-3f);
	}

	private void ScrollRight()
	{
		scrollView.Scroll(3f);
	}

}
