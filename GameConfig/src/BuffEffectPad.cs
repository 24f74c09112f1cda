/*
 * Shows a brief buff popup over the player's shield holder, driven by two notification events
 * registered in Start. One event shows a text label and the other shows two sprites and a caption
 * picked by icon kind. Both paths reset any running animation through ResetDisPlay and then start
 * the Display coroutine. That coroutine waits, then floats the shown element upward while enabling
 * its fade tweens. Start must run before either event arrives, because it captures the rest
 * positions and child references the handlers use.
 */
using UnityEngine;
using System.Collections;

public class BuffEffectPad : WidgetFollowTarget {
	public enum BuffEffectIcon { AttackUp, AttackDown, DefenseUp, DefenseDown, SpeedUp, SpeedDown, EnergyUp, EnergyDown }
	public UILabel des;
	public GameObject imgHolder;

	private UI2DSprite img1;
	private UI2DSprite img2;
	private UILabel imgtext;
	private Vector3 initPosText;
	private Vector3 initPosIcon;
	
	private IEnumerator display;

	public override void Start() {
		base.Start();
		
		initPosText = des.cachedTransform.localPosition;
		initPosIcon = imgHolder.transform.localPosition;
		// The holder must have children named img1, img2 and text, or these lookups fail.
		img1 = imgHolder.transform.Find("img1").GetComponent<UI2DSprite>();
		img2 = imgHolder.transform.Find("img2").GetComponent<UI2DSprite>();
		imgtext = imgHolder.transform.Find("text").GetComponent<UILabel>();

		SparkNotification.Instance.AddListener(this, EvtType.OnBuffEffectAddText);
		SparkNotification.Instance.AddListener(this, EvtType.OnBuffEffectAddIcon);
	}

	public void OnBuffEffectAddIcon(SparkEvent e)
	{
		// The event argument is an int matching a BuffEffectIcon value; EnergyUp and EnergyDown
		// have no case, so the sprites and caption from the previous icon stay as they were.
		int i = (int)e.arg;
		des.cachedGameObject.SetActive(false);
		imgHolder.SetActive(true);
		
		// Re-aims Target at the player's current ShieldHolder on every event, so the popup uses
		// whichever view is current at that moment.
		Target = Player.Instance.currentView.ShieldHolder;
		switch (i){
			case (int)BuffEffectIcon.AttackUp:
				img1.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("attackUp");
				img2.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("up");
				imgtext.text = "+攻击力";
				break;
			case (int)BuffEffectIcon.AttackDown:
				img1.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("attackDown");
				img2.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("down");
				imgtext.text = "-攻击力";
				break;
			case (int)BuffEffectIcon.DefenseUp:
				img1.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("defenseUp");
				img2.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("up");
				imgtext.text = "+防御力";
				break;
			case (int)BuffEffectIcon.DefenseDown:
				img1.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("defenseDown");
				img2.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("down");
				imgtext.text = "-防御力";
				break;
			case (int)BuffEffectIcon.SpeedUp:
				img1.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("speedUp");
				img2.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("up");
				imgtext.text = "+移动速度";
				break;
			case (int)BuffEffectIcon.SpeedDown:
				img1.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("speedDown");
				img2.sprite2D = SparkSingleton<PreLoadManager>.Instance.GetBuffEffect("down");
				imgtext.text = "-移动速度";
				break;
		}
		ResetDisPlay();

		display = Display(imgHolder.transform);
		StartCoroutine(display);
	}

	public void OnBuffEffectAddText(SparkEvent e)
	{
		string s = (string)e.arg;
		des.cachedGameObject.SetActive(true);
		imgHolder.SetActive(false);

		Target = Player.Instance.currentView.ShieldHolder;
		SetValue(s);
	}

	private void SetValue(string value){
		des.text = value;
		ResetDisPlay();

		display = Display(des.cachedTransform);
		StartCoroutine(display);
	}

	/// <summary>
	/// Stops the previous Display coroutine and removes its position tweens, so a new popup cannot
	/// be moved or faded by the previous one.
	/// </summary>
	private void ResetDisPlay(){
		if (display != null) {
			StopCoroutine(display);
		}

		TweenPosition tweenP = des.GetComponent<TweenPosition>();
		if (tweenP != null) {
			// NGUI's TweenPosition.Begin adds or reuses this component; destroying it keeps a
			// running tween from moving the element after its position is reset below.
			Destroy(tweenP);
		}
		tweenP = imgHolder.GetComponent<TweenPosition>();
		if (tweenP != null) {
			Destroy(tweenP);
		}

		// Passing true includes inactive children, so alpha tweens under the currently hidden
		// element are rewound as well.
		TweenAlpha[] tweenA = GetComponentsInChildren<TweenAlpha>(true);
		for(int i = 0; i < tweenA.Length; ++i)
			tweenA[i].ResetToBeginning();

		des.cachedTransform.localPosition = initPosText;
		des.alpha = 1f;
		imgHolder.transform.localPosition = initPosIcon;
		img1.alpha = 1f;
		img2.alpha = 1f;
		imgtext.alpha = 1f;
	}
	
	/// <summary>
	/// Example timing: the element stays still for 1.5 s, then rises 40 units above its reset
	/// position over another 1.5 s while the enabled alpha tweens run.
	/// </summary>
	private IEnumerator Display(Transform holder){
		yield return new WaitForSeconds(1.5f);
		
		TweenPosition.Begin(holder.gameObject, 1.5f, holder.localPosition + Vector3.up * 40f);
		TweenAlpha[] alphas = holder.GetComponentsInChildren<TweenAlpha>(true);
		for (int i = 0; i < alphas.Length; i++) {
			alphas[i].enabled = true;
		}
	}
}
