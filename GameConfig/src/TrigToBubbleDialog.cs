/*
 * On the first trigger, pops the AIBubbleDialog menu, sets it up for the speaker and DialogIndex,
 * and shows it for DialogLastTime seconds. If this component is destroyed while the dialog object
 * still exists, the dialog is destroyed too.
 */
using UnityEngine;

public class TrigToBubbleDialog : TrigFunBase
{
    /// <summary>
    /// 显示对话的那个AI，
    /// 如果为空就为player
    /// </summary>
    public Hero AI;
    public string DialogIndex;

    private GameObject _dlog = null;

    public float DialogLastTime = 5;

    public override void DoTrigFun()
    {
        if (isExecuted)
        {
            return;
        }
        base.DoTrigFun();

        Hero speaker = AI == null ? Player.Instance : AI;
        _dlog = SparkSingleton<UIManager>.Instance.popMenu("AIBubbleDialog", false);
        AIBubbleDialog dlogComp = _dlog.GetComponent<AIBubbleDialog>();
        if (dlogComp != null)
        {
            dlogComp.Init(speaker, DialogIndex, 0);
            dlogComp.ShowImmediately(DialogLastTime);
        }
    }

    void OnDestroy()
    {
        if (_dlog)
        {
            Destroy(_dlog);//死亡播放游戏动画的时候无法调用剧情，只能销毁了
        }
    }
}
