/*
 * Animates three battle tip labels in and out with 0.3-second position and scale tweens, and
 * toggles the slider or effect object tied to each. Each Show method sets the text, tweens the
 * label to a fixed local position and scales it to one. HideTip tweens it back to the origin at
 * zero scale. Skill and item effects can also be toggled on their own, and the tip config is saved
 * locally when the menu is destroyed.
 */
using UnityEngine;

public class BattleTipMenuLogic : MenuBase {

    public UILabel itemTip;
    public UILabel skillTip;
    public UILabel StaTip;

    public UISlider skillSlider;
    public UISlider StaSlider;
    public Transform itemEffect;
    public Transform skillEffect;

    private UISlider battleSkillSlider;
    private UISlider battleStaSlider;

    /// <summary>
    /// Shared duration for every show and hide tween.
    /// </summary>
    private static float tweenTime = 0.3f;

    public override void onStart()
	{
		// Sliders start hidden and appear only together with their tip.
		skillSlider.gameObject.SetActive(false);
		StaSlider.gameObject.SetActive(false);
        var battleMenu = SparkSingleton<UIManager>.Instance.getMenu<BattleMenuLogic>();
    }

    public void ShowItemTip(string text)
    {
        itemTip.text = text;
        TweenPosition.Begin(itemTip.cachedGameObject,tweenTime,new Vector3(100, 137, 0));
        TweenScale.Begin(itemTip.cachedGameObject, tweenTime, Vector3.one);
        itemEffect.gameObject.SetActive(true);
    }

    public void ShowSkillTip(string text)
    {
        skillTip.text = text;
        TweenPosition.Begin(skillTip.cachedGameObject, tweenTime, new Vector3(114, -82, 0));
        TweenScale.Begin(skillTip.cachedGameObject, tweenTime, Vector3.one);
        skillSlider.gameObject.SetActive(true);
    }

    public void ShowStaTip(string text)
    {
        StaTip.text = text;
        TweenPosition.Begin(StaTip.cachedGameObject, tweenTime, new Vector3(63, -120, 0));
        TweenScale.Begin(StaTip.cachedGameObject, tweenTime, Vector3.one);
        StaSlider.gameObject.SetActive(true);
    }

    public void HideStaTip()
    {
        HideTip(StaTip.cachedGameObject);
        StaSlider.gameObject.SetActive(false);
    }

    public void HideItemTip()
    {
        HideTip(itemTip.cachedGameObject);
        // Hiding the item tip also hides the effect that ShowItemTip turned on.
        HideItemEffect();
    }

    public void HideSkillTip()
    {
        HideTip(skillTip.cachedGameObject);
        skillSlider.gameObject.SetActive(false);
        HideSkillEffect();
    }

    public void HideItemEffect()
    {
        itemEffect.gameObject.SetActive(false);
    }

    public void ShowSkillEffect()
    {
        skillEffect.gameObject.SetActive(true);
    }

    public void HideSkillEffect()
    {
        skillEffect.gameObject.SetActive(false);
    }

    private void HideTip(GameObject obj)
    {
        TweenPosition.Begin(obj, tweenTime, new Vector3(0, 0, 0));
        // Scaling to zero hides the label visually while its object stays active.
        TweenScale.Begin(obj, tweenTime, Vector3.zero);
    }

    void OnDestroy()
    {
        URunWebAPI.GameConfig.BattleTipConfig.Instance.LocalSave();
        
    }
}
