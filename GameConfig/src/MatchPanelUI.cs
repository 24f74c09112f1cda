/*
 * Shared base for match panels: helpers write values into child widgets found by name under the
 * cached game object, and start or stop the countdown held by a child RaceStartCountDown. Indexed
 * helpers append the index to a fixed name prefix, so one panel can show several maps, vote counts
 * and avatars.
 */
using UnityEngine;
using System;
using com.game.vo;
using Spark;

public abstract class MatchPanelUI : MenuBase
{
	private int _countDown;
	private Coroutine _cdCor;

	/// <summary>
	/// Sets the top bar value.
	/// </summary>
	/// <param name="hp">Hp.</param>
	/// <param name="diamond">Diamond.</param>
	/// <param name="gold">Gold.</param>
	protected void setTopBarValue(int hp, int diamond, int gold)
	{
		this.cachedGameObject.FindChild ("txtHP").GetComponent<UILabel> ().text = hp.ToString ();
		this.cachedGameObject.FindChild ("txtDiamond").GetComponent<UILabel> ().text = diamond.ToString ();
		this.cachedGameObject.FindChild ("txtGold").GetComponent<UILabel> ().text = gold.ToString ();
	}

	/// <summary>
	/// Sets map preview image and map name.
	/// </summary>
	/// <param name="index">Map index.</param>
	/// <param name="name">Map name.</param>
	/// <param name="path">Preview sprite name.</param>
	protected void setMap(int index, string name, string path)
	{
		// For index 2 and path "x", the sprite in child "imgMap2" is loaded from the Resources
		// path "Client/Images/LevelPreview/x".
		this.cachedGameObject.FindChild ("imgMap" + index).GetComponent<UI2DSprite> ().sprite2D = Resources.Load<Sprite>("Client/Images/LevelPreview/" + path);
		this.cachedGameObject.FindChild ("txtMap" + index).GetComponent<UILabel> ().text = name;
	}

	protected void setVoteText(int index, int vote)
	{
		this.cachedGameObject.FindChild ("txtVote" + index).GetComponent<UILabel> ().text = vote.ToString();
	}

	protected void setPlayerImage(int index, String view)
	{
		this.cachedGameObject.FindChild ("imgAvatar" + index).GetComponent<UI2DSprite> ().sprite2D = Resources.Load<Sprite>("Client/Images/HeroBig/" + view);
	}

	protected void startCountDown(ulong startTime, Action onFinished)
	{
		RaceStartCountDown cd = this.GetComponentInChildren<RaceStartCountDown>();
		cd.countDownTo (startTime, onFinished);
	}

	protected void stopCountDown()
	{
		// StopAllCoroutines only halts coroutines run by this component, so the child countdown is
		// disabled separately.
		this.StopAllCoroutines ();
		this.GetComponentInChildren<RaceStartCountDown>().DisableCount();
	}
}
