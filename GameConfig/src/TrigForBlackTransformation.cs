/*
 * Starts a transformation moment in digger battles and marks its spot on the battle menu. On the
 * server, only in a digger race, the first AI to enter becomes trigHero and makes every hero in
 * its battle run networkOnTransfrom, and each entering AI plays NewRankRecordEffect. On a client
 * the same happens for the first entering player when the selected PVP type is a digger battle.
 * The onPlayerTriggerStart notification shows this trigger's x on the battle menu.
 */
using UnityEngine;
using URunWebAPI.GameConfig;


/// <summary>
/// 在界面上显示黑人台词并且不进场任何操作
/// </summary>
public class TrigForBlackTransformation : SparkBehaviour
{
    private Hero trigHero;
    void Start()
    {
        // Registers this object for the onPlayerTriggerStart notification, handled by the public
        // method of that name below.
        SparkNotification.Instance.AddListener(this, "onPlayerTriggerStart");
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (SparkNetwork.isServer)
        {
            var ai = other.GetComponent<AI>();
            //先初始化为不播放镜头，局数够时才播放
            if (ai != null && trigHero == null)
            {
                if (ai.battleManager.serverBattleManger.RaceType != (int)BattleType.DIGGER_BATTLE)
                {
                    return;
                }
                trigHero = ai;
                var heros = ai.battleManager.Heros;
                for (int i = 0; i < heros.Count; i++)
                {
                    heros[i].networkOnTransfrom();
                }
            }
            // Reached only in a digger race, because any other race type returns above before
            // trigHero is set; later AIs skip the block and just play the effect.
            if (ai != null)
            {
                ai.setPropEffect("NewRankRecordEffect",1f);
            }
        }
        else
        {
            if (PVPPrepareMenu.selectedPVPType != (int)BattleType.DIGGER_BATTLE)
            {
                return;
            }
            var player = other.GetComponent<Player>();
            if (player != null && trigHero == null)
            {
                trigHero = player;
                var heros = SparkSingleton<ClientBattleManager>.Instance.Heros;
                for (int i = 0; i < heros.Count; i++)
                {
                    heros[i].networkOnTransfrom();
                }
                player.setPropEffect("NewRankRecordEffect",1f);
            }
        }
    }

    public void onPlayerTriggerStart()
    {
        BattleMenuLogic battleMenu = SparkSingleton<UIManager>.Instance.getMenu<BattleMenuLogic>();
        if (battleMenu != null)
        {
            battleMenu.ShowBalckTransformPoint(cachedTransform.position.x, SparkSingleton<ClientBattleManager>.Instance.MapStartPos,
                SparkSingleton<ClientBattleManager>.Instance.LevelDistance);
        }
    }
}
