/*
 * Stores its configured value as addTime and, when the player trigger starts, posts an
 * OnBuffEffectActive event that carries buff id 101 with addTime as its parameter. Nothing is
 * posted unless getMenu finds a CountDownMenu and the owner is the Player.
 */
using UnityEngine;
using Spark;

// 玩家限时buff
public class Buff101 : BattleBuffBase
{
    float addTime = 0f;
    Hero owner;
    public float AddTime { get { return addTime; } }

    public override void addToHero(Hero hero)
    {
        owner = hero;
        SparkNotification.Instance.AddListener(this, "onPlayerTriggerStart");
    }

    public override void initValues(float val)
    {
        addTime = val;
    }

    public void onPlayerTriggerStart()
    {
        var countDownMenu = SparkSingleton<UIManager>.Instance.getMenu<CountDownMenu>();
        if (countDownMenu == null)
        {
            return;
        }

        if (owner is Player)
        {
            BuffActiveData evtData;
            evtData.buffId = 101;
            evtData.param = this.addTime;
            this.PostEvent(EvtType.OnBuffEffectActive, ClientBattleManager.Evt2String[EvtType.OnBuffEffectActive], evtData);
        }

    }
}
