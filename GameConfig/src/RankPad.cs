/*
 * While shown, recomputes every 0.5 s a displayed race position by subtracting from the level's
 * startRank each other hero at or behind this hero's x; startRank 5 with two such heroes shows 3.
 */
using UnityEngine;

public class RankPad : WidgetFollowTarget {

	public UILabel rank;
	public Hero hero;

	public override void Start() {
		base.Start();
	}

	public void SetValue(int value)
	{
		rank.text = value.ToString();
	}

	protected override void onShown()
	{
		base.onShown();
		InvokeRepeating("updateRank", 0f, 0.5f);
	}

	protected override void onHide()
	{
		base.onHide();
		CancelInvoke();
	}

	private void updateRank()
	{
		int currentRank = SparkSingleton<PVELevelConfig>.Instance.startRank;
		float x = hero.cachedTransform.position.x;

		foreach(var other in SparkSingleton<ClientBattleManager>.Instance.Heros)
		{
			if (other != hero)
			{
				if (other.cachedTransform.position.x <= x)
				{
					currentRank--;
				}
			}
		}
		SetValue(currentRank);
	}
}
