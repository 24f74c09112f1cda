/*
 * Drives the treasure draw panel with a single button and a tenfold button. Start updates the
 * single-draw labels from the count of item 10033 and hooks both buttons to one handler. The
 * single draw is allowed with at least 50 diamonds or with item 10033 in stock; the tenfold draw
 * needs 450 diamonds. SoulBuy requests the box, applies the rewards, shows them in the trophies
 * menu and refreshes the single-draw labels.
 */
using System.Collections;
using System.Linq;
using System;
using URunWebAPI;
using URunWebAPI.Models;

using UnityEngine;
using System.Collections.Generic;

public class TreasureGetLogic : MonoBehaviour
{
	public GameObject Once;
	public GameObject Tenth;

	/// <summary>
	/// Diamond thresholds checked on the client before either draw request is sent.
	/// </summary>
	public const int OnceNum = 50;
	public const int TenthNum = 450;

	void Start ()
	{
		ChargeToBuy(UserData.Instance.Items);
		// Both buttons share one handler that switches on the GameObject name, so the objects must
		// stay named "Once" and "Tenth".
		UIEventListener.Get (Once.gameObject).onClick = onBtnClicked;
		UIEventListener.Get (Tenth.gameObject).onClick = onBtnClicked;
	}
	
	void onBtnClicked (GameObject btn)
	{
		switch (btn.name) {
		case "Once":
			if (UserData.Instance.diamond >= OnceNum)
			{
				StartCoroutine(SoulBuy(false));
			}
			else
			{
				// The Contains test runs first so SingleOrDefault has a match to dereference. With
				// item 10033 counted above zero, the draw goes ahead even below 50 diamonds.
				if (UserData.Instance.Items.Select(x => x.itemId).Contains(10033) && UserData.Instance.Items.SingleOrDefault(x => x.itemId == 10033).count > 0)
					StartCoroutine(SoulBuy(false));
				else
					SparkSingleton<UIManager>.Instance.PopFloatingBar("钻石不足");
			}
			break;
		case "Tenth":
			if (UserData.Instance.diamond >= TenthNum) {
				StartCoroutine (SoulBuy (true));
			} else {
				SparkSingleton<UIManager>.Instance.PopFloatingBar ("钻石不足");
			}
			break;
		default:
			break;
		}
	}
	IEnumerator SoulBuy(bool IsContinuous)
	{
		yield return StartCoroutine (SparkSingleton<URRestClient>.Instance.GetTreasureBox (IsContinuous,delegate (RewardResult checkResult) {
			if(checkResult.Success)
			{
				// A single draw whose rewards hold 10033 with a nonzero quantity, of either sign,
				// applies all rewards first and then removes 10033 from the displayed list.
				if(checkResult.Rewards.Select(s=>s.id).Contains(10033) && Mathf.Abs(checkResult.Rewards.SingleOrDefault(x=>x.id==10033).quantity) > 0 && !IsContinuous)
				{
					UserData.Instance.processSpecialItems (checkResult.Rewards, checkResult.Equips);
					var item = checkResult.Rewards.SingleOrDefault(s=>s.id == 10033);
					checkResult.Rewards.Remove(item);
				}
				else
				{
					// Otherwise the 10001 entry is removed before the rewards are applied. Remove
					// returns false without error when no such entry exists.
					var item = checkResult.Rewards.SingleOrDefault(s=>s.id == 10001);
					checkResult.Rewards.Remove(item);
					UserData.Instance.processSpecialItems (checkResult.Rewards, checkResult.Equips);
				}

				foreach (BagItem ditem in checkResult.Rewards) {
					
					UserData.Instance.processUpperbarItems (checkResult.Gold, checkResult.Diamond, checkResult.Energy, checkResult.Stamia);
				}
				// The rewards are shown with mode 0, and toSelectLevel is turned off before
				// setTrophies is called.
				TrophiesMenuLogic trophies = SparkSingleton<UIManager>.Instance.popMenu<TrophiesMenuLogic> ("PveTrophiesMenu", true);
				trophies.toSelectLevel = false;
				trophies.setTrophies(checkResult.Rewards,checkResult.Equips,0);
				// Re-reads the inventory so the single-draw labels reflect the new count of 10033.
				ChargeToBuy(UserData.Instance.Items);
			}
		}));
	}

	void ChargeToBuy(List<ItemData> item)
	{
		// Switches the Once button between two label sets. When 10033 is held, txt3 to txt5 are
		// shown with its count in txt4; otherwise only txt and txt2 are shown.
		if(item.Select(x=>x.itemId).Contains(10033) && item.SingleOrDefault(x=>x.itemId== 10033).count>0)
		{
			Once.FindChild("txt4").gameObject.GetComponent<UILabel>().text=item.SingleOrDefault(x=>x.itemId==10033).count.ToString();
			Once.FindChild("txt").gameObject.SetActive(false);
			Once.FindChild("txt2").gameObject.SetActive(false);
			Once.FindChild("txt3").gameObject.SetActive(true);
			Once.FindChild("txt4").gameObject.SetActive(true);
			Once.FindChild("txt5").gameObject.SetActive(true);
		}
		else
		{
			Once.FindChild("txt").gameObject.SetActive(true);
			Once.FindChild("txt2").gameObject.SetActive(true);
			Once.FindChild("txt3").gameObject.SetActive(false);
			Once.FindChild("txt4").gameObject.SetActive(false);
			Once.FindChild("txt5").gameObject.SetActive(false);
		}
	}
}
