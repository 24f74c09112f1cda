/*
 * Shows a speech bubble over a followed hero. Init binds the target, splits a comma list of text
 * ids and seeds the cooldown, and LateUpdate counts that cooldown down every frame. When the
 * widget is shown with the cooldown used up and CanShowDialog allowing it, a coroutine waits half
 * a second, resets the cooldown and rolls the trigger chance. On success it shows one random text
 * after a random whole-second delay, for DurationTime. ShowDialog is told true when a dialog is
 * armed and false when it ends or the widget hides, and ShowImmediately skips the roll and blocks
 * later automatic dialogs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class AIBubbleDialog : WidgetFollowTarget
{
    private const float WAITTIME = 0.5f;
    private const int TRIGTIME = 5;

    public Func<bool> CanShowDialog;
    public Action<bool> ShowDialog;

    //对话出现的概率,0-100的整数类型
    [HideInInspector]
    public int Property;

    //对话持续的时间
    [HideInInspector]
    public int DurationTime;

    //对话出现的CD时间
    [HideInInspector]
    public float CD;

    //倒计时小于0时，关闭对话协同
    private IEnumerator _countDownWaitTime;

    //用于随机抓取对话的容器
    private List<string> _dialogTexts;

    private UILabel _txt;

    /// <summary>
    /// Remaining cooldown in seconds; it keeps falling below zero, and onShown starts an attempt
    /// only when it is zero or less.
    /// </summary>
    private float _cd;

    /// <summary>
    /// Set once a dialog is armed; onHide clears it so a pending CountDownShowDialog exits without
    /// showing text.
    /// </summary>
    private bool _showDialog;

    public void Init(Hero ai, string dialogText, float cd)
    {
        Target = ai.transform;
        name = ai.name;
        // Example: "3, 7,,12" yields ids 3, 7 and 12; each must be an integer because it is passed
        // to int.Parse when shown.
        _dialogTexts = dialogText.Split(',').Select(s => s.Trim()).Where(s => !string.IsNullOrEmpty(s)).ToList();
        _txt = transform.Find("txt").GetComponent<UILabel>();
        _txt.gameObject.SetActive(false);
        CD = cd;
        _cd = cd;
    }

    protected override bool showChild()
    {
        return false;
    }

    protected override void onShown()
    {
        base.onShown();

        if (_cd > 0)
        {
            return;
        }

        if (CanShowDialog != null && CanShowDialog() == false)
        {
            return;
        }

        Debug.Log(name + " CountDownWaitTime...");
        _countDownWaitTime = CountDownWaitTime();
        StartCoroutine(_countDownWaitTime);
    }

    protected override void onHide()
    {
        
        if (_txt && _showDialog)
        {
            _showDialog = false;
            _txt.gameObject.SetActive(false);
            if (ShowDialog != null)
            {
                ShowDialog(false);
            }
        }
    }

    private IEnumerator CountDownWaitTime()
    {
        yield return new WaitForSeconds(WAITTIME);  //进入等待
        // Reset at the start of every attempt, even when the roll below fails, so the next attempt
        // needs another full CD.
        _cd = CD;

        int rand = UnityEngine.Random.Range(0, 100);
        // Property is a percentage: with 30, rolls 0–29 trigger, a 30% chance; 0 never triggers
        // and 100 always does.
        if (rand < Property)  //触发对话，但并不知道什么时候显示
        {
            if (CanShowDialog != null && CanShowDialog() == false)
            {
                yield break;
            }
            if (ShowDialog != null)
            {
                ShowDialog(true);
            }
            _showDialog = true;
            // Integer Range excludes the maximum, so the text appears after 0 to 4 whole seconds.
            rand = UnityEngine.Random.Range(0, TRIGTIME);
            StartCoroutine(CountDownShowDialog(rand));
        }
    }

    private IEnumerator CountDownShowDialog(int waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        if (!_showDialog)   //已经关闭对话，则不再执行相应协同，验证此种情况
        {
            yield break;
        }

        var rand = UnityEngine.Random.Range(0, _dialogTexts.Count);
        Debug.Log("DialogText Index = " + rand);
        _txt.text = AIBubbleConfig.Instance.GetText(int.Parse(_dialogTexts[rand]));
        _txt.gameObject.SetActive(true);

        yield return StartCoroutine(this.WaitForRealSeconds(DurationTime));
        _txt.gameObject.SetActive(false);
        if (ShowDialog != null)
        {
            ShowDialog(false);
        }
    }

    public override void LateUpdate()
    {
        base.LateUpdate();
        _cd -= Time.deltaTime;
    }

    /// <summary>
    /// 供其它处直接调用，跳过其它逻辑，但只是显示指定的对话时间
    /// </summary>
    /// <param name="time"></param>
    public void ShowImmediately(float time)
    {
        var rand = UnityEngine.Random.Range(0, _dialogTexts.Count);
        _txt.text = AIBubbleConfig.Instance.GetText(int.Parse(_dialogTexts[rand]));
        _txt.gameObject.SetActive(true);
        StartCoroutine(DelayAction(time));
        // Replacing the gate with one that returns false stops onShown and CountDownWaitTime from
        // starting automatic dialogs after this call.
        CanShowDialog = () => false;
        _showDialog = true;
    }

    IEnumerator DelayAction(float time)
    {
        yield return new WaitForSeconds(time);
        _txt.gameObject.SetActive(false);
    }
}
