/*
 * Drives a tabbed leaderboard with four ranking kinds and a friends-only or global mode. Toggle
 * callbacks call ChangeTab, which restarts the ChangeTabAsync coroutine. That coroutine clears
 * both grids, then builds a list. Friend lists are sorted locally and cached per tab. Global lists
 * are fetched from PlayerRankManager when not yet loaded. It then fills the player's own row and
 * up to 100 pooled rows in GridSmall, pausing between batches.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using URunWebAPI.Models;

public class RankMenuLogic : URMenuBase
{
	public UIToggle[] TabBtns = null;
	[HideInInspector]
	public int InitTabIndex = 0;

	public RankMenuItemLogic RankMenuItemPref;
	public RankMenuItemLogic RankMenuItemPref2;
	public RankMenuItemLogic SelfItem;

	public UIScrollView ScrollViewBig;
	public UIScrollView ScrollViewSmall;
	public UIGrid GridBig;
	public UIGrid GridSmall;


	private List<RankMenuItemLogic> _itemList = new List<RankMenuItemLogic>();
	/// <summary>
	/// Maps tab index to the rank type passed to each row; tabs 0 and 1 swap, as do 2 and 3, so tab
	/// 0 yields type 1.
	/// </summary>
	private Dictionary<int, int> _tab2RankType = new Dictionary<int, int>() {
        { 0 , 1 },
        { 1 , 0 },
        { 2 , 3 },
        { 3 , 2 },
    };
	private int _currentSelectedTabIndex = -1;
	private IEnumerator _changeTab = null;

	/// <summary>
	/// One cached, sorted friend list per tab, filled on first view and reused afterwards.
	/// </summary>
	private List<PVPGroupPlayerInfo>[] _friendRankList = new List<PVPGroupPlayerInfo>[4];
	private bool _isShowFriend;

	public override void onStart()
	{
		base.onStart();
		// Clamps the start tab into range and clears every other toggle before turning on the
		// chosen one.
		InitTabIndex = Mathf.Clamp(InitTabIndex, 0, TabBtns.Length - 1);
		for(var i=0; i<TabBtns.Length; ++i)
		{
			if (i != InitTabIndex)
			{
				TabBtns[i].Set(false);
			}
		}
		TabBtns[InitTabIndex].value = true;
	}

	private void ChangeTab(int tabIndex)
	{
		ScrollViewBig.ResetPosition();
		ScrollViewSmall.ResetPosition();
		// Stops a rebuild already in progress so two coroutines never add rows to the grid at
		// once.
		if(_changeTab != null)
		StopCoroutine(_changeTab);
		_changeTab = ChangeTabAsync(tabIndex);
		StartCoroutine(_changeTab);
	}

	private IEnumerator ChangeTabAsync(int tabIndex)
	{		
		// Index -1 occurs when the friend toggle changes before any tab has been selected.
		if (tabIndex == -1)
		{
			yield break;
		}
        // Detaches current rows by moving them beside the grid and deactivating them; pooled rows
        // are re-added below.
        var childs = this.GridBig.GetChildList();
        foreach(var child in childs)
        {
            GridBig.RemoveChild(child);
            child.transform.parent = GridBig.transform.parent;
            child.gameObject.SetActive(false);
        }
        childs = this.GridSmall.GetChildList();
        foreach (var child in childs)
        {
            GridSmall.RemoveChild(child);
            child.transform.parent = GridSmall.transform.parent;
            child.gameObject.SetActive(false);
        }
		int selfRank = -1;
		List<PVPGroupPlayerInfo> rankList = new List<PVPGroupPlayerInfo>();
		List<PVPGroupPlayerInfo> sourceList = new List<PVPGroupPlayerInfo>();
		PVPGroupPlayerInfo selfInfo = null;
		if( _isShowFriend )
		{
			if( _friendRankList[tabIndex] != null )
			{
				rankList = _friendRankList[ tabIndex ];
			}
			else
			{
				// ToList yields a new list, so sorting does not reorder the shared friend group;
				// comparators subtract to sort descending by the tab's stat.
				sourceList = PlayerRankManager.FriendGroupList.members.ToList();
				switch(tabIndex)
				{
					case 0:
						sourceList.Sort(( x, y ) => y.pvpBlackManCoinTotal - x.pvpBlackManCoinTotal );
						break;
					case 1:
						sourceList.Sort(( x, y ) => y.pvpPoint - x.pvpPoint );
						break;
					case 2:
						sourceList.Sort(( x, y ) => y.pvpDiamondTotal - x.pvpDiamondTotal );
						break;
					case 3:
						sourceList.Sort(( x, y ) => y.pvpGoldTotal - x.pvpGoldTotal );
						break;
				}
				_friendRankList[tabIndex] = sourceList;
				rankList = sourceList;
			}
			selfInfo = rankList.FirstOrDefault(( data ) => data.id == UserData.Instance.id );
			// Friend-mode rank is the zero-based position in the sorted list, or -1 if the player
			// is absent.
			selfRank = rankList.IndexOf( selfInfo );
		}
		else
		{
			switch (tabIndex)
			{
				case 0:
					if (PlayerRankManager.BlackManRankGroupList == null)
					{
						// Yields the fetch call's result before reading the list, which is
						// expected to be loaded afterwards.
						yield return PlayerRankManager.Instance.GetBlackManRankingList();
					}
					sourceList = PlayerRankManager.BlackManRankGroupList.members;
					selfRank = PlayerRankManager.BlackManRankGroupList.rank;
					break;
				case 1:
					if (PlayerRankManager.rankGroupList == null)
					{
						yield return PlayerRankManager.Instance.GetGroupRankingList();
					}
					sourceList = PlayerRankManager.rankGroupList.members;
					selfRank = PlayerRankManager.rankGroupList.rank;
					break;
				case 2:
					if (PlayerRankManager.DiamondRankGroupList == null)
					{
						yield return PlayerRankManager.Instance.GetDiamondCupRankingList();
					}
					sourceList = PlayerRankManager.DiamondRankGroupList.members;
					selfRank = PlayerRankManager.DiamondRankGroupList.rank;
					break;
				case 3:
					if (PlayerRankManager.GoldRankGroupList == null)
					{
						yield return PlayerRankManager.Instance.GetGoldCupRankingList();
					}
					sourceList = PlayerRankManager.GoldRankGroupList.members;
					selfRank = PlayerRankManager.GoldRankGroupList.rank;
					break;
			}
			rankList = sourceList.ToList();

			selfInfo = sourceList.FirstOrDefault( m => m.id == UserData.Instance.id );
			
			// When the player is missing from the fetched members, a server rank under 100 becomes
			// 9999999 while one of 100 or more is kept; for example, 42 becomes 9999999 and 150
			// stays 150.
			if( selfInfo == null )
			{
				if( selfRank < 100 ) selfRank = 9999999;
				// Falls back to the friend group for the player's own data, so their row can still
				// be shown.
				selfInfo = PlayerRankManager.FriendGroupList.members.FirstOrDefault( m => m.id == UserData.Instance.id );
				if( selfInfo == null )
				{
					Debug.LogError( "ChangeTabAsync : " + tabIndex +" UserInfo == Null "  );
				}
			}
			else
			{
				// A found player's rank is replaced by their zero-based index in the list.
				selfRank = rankList.IndexOf( selfInfo );
				if( selfRank == -1 )
				{
					selfRank = 9999999;
				}
			}
		}
		

		var scrollView = ScrollViewSmall;

		if(selfInfo != null)
		{
			// The own row passes -1 as list index plus the rank; list rows pass their index plus
			// -1.
			SelfItem.Init(selfInfo, _tab2RankType[tabIndex], -1, selfRank);
			SelfItem.transform.parent.gameObject.SetActive(true);
		}
		else
		{
			SelfItem.transform.parent.gameObject.SetActive(false);
		}

		// At most 100 rows; rows beyond the pool are cloned from RankMenuItemPref and kept for
		// reuse.
		var maxCount = Mathf.Min(rankList.Count, 100);
        for (var i = 0; i < maxCount; ++i)
        {
            RankMenuItemLogic item = null;
			if(i >= _itemList.Count)
            {
                item = RankMenuItemPref.gameObject.Clone().GetComponent<RankMenuItemLogic>();
                _itemList.Add(item);
            }
            else
            {
                item = _itemList[i];
            }
            item.name = rankList[i].id.ToString();
			GridSmall.AddChild(item.transform);
            item.Init(rankList[i],  _tab2RankType[tabIndex], i, -1, this.OnBtnClicked);

            item.GetComponent<UIDragScrollView>().scrollView = scrollView;

            item.transform.localScale = Vector3.one;
            item.gameObject.SetActive(true);

			// After every fifth row, waits four frames; 100 rows take 20 batches, about 80 frames.
			if ((i+1) % 5 == 0)
			{
				for (var c = 0; c < 4; ++c)
				{
					yield return null;
				}
			}
		}

		scrollView.ResetPosition();
		GridSmall.repositionNow = true;
	}
	public void OnToggleChanged()
	{
		// Tab toggles are in group 1 and are named by their numeric index.
		UIToggle activeToggle = UIToggle.GetActiveToggle(1);
		if (activeToggle == null)
			return;
        int index = Convert.ToInt32(activeToggle.name);
		if (index != _currentSelectedTabIndex)
		{
			// Restores the previous tab's look (child 0 shown, child 2 at x 50) before the new tab
			// hides child 0, moves child 2 to x 58 and hides child 3.
			if(_currentSelectedTabIndex >= 0){
				TabBtns[_currentSelectedTabIndex].transform.GetChild(0).gameObject.SetActive(true);
				TabBtns[_currentSelectedTabIndex].transform.GetChild(2).localPosition = new Vector3(50, 0,0);
			}

			// Called while _currentSelectedTabIndex still holds the old tab, so UpdateTabText can
			// recolor it.
			UpdateTabText(index);

			_currentSelectedTabIndex = index;


			TabBtns[_currentSelectedTabIndex].transform.GetChild(0).gameObject.SetActive(false);
			TabBtns[_currentSelectedTabIndex].transform.GetChild(2).localPosition = new Vector3(58, 0,0);

			TabBtns[_currentSelectedTabIndex].transform.GetChild(3).gameObject.SetActive(false);
			ChangeTab(index);
		}
	}

	public void OnToggleFriendChanged()
	{
		UIToggle activeToggle = UIToggle.GetActiveToggle(2);
		if( activeToggle == null ) return;
		// Group 2 toggles choose the mode; friend mode applies only to the toggle named
		// btnShowFriend.
		_isShowFriend = activeToggle.name == "btnShowFriend";
		ChangeTab(_currentSelectedTabIndex);
	}

	private void OnBtnClicked(string actionName)
    {
        switch(actionName)
        {
			case "Delete":
				// A row's Delete action rebuilds tab 1 without changing which toggle is selected.
				ChangeTab(1);
				break;
		}
    }

    private void UpdateTabText(int tabIndex)
    {
        UILabel txt = null;
        // Resets the old tab's label to white text with a dark outline; the new tab gets dark red
        // text with a light outline.
        if (_currentSelectedTabIndex >= 0 && _currentSelectedTabIndex < TabBtns.Length)
        {
            txt = TabBtns[_currentSelectedTabIndex].transform.FindChild("txt").GetComponent<UILabel>();
            txt.color = Color.white;
            txt.effectColor = new Color(39 / 255f, 15 / 255f, 0 / 255f);

        }

        txt = TabBtns[tabIndex].transform.FindChild("txt").GetComponent<UILabel>();
        txt.color = new Color(92 / 255f, 26 / 255f, 22 / 255f);
        txt.effectColor = new Color(242 / 255f, 218 / 255f, 218 / 255f);
    }
}
