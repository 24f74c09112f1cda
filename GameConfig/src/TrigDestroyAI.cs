/*
 * When the player enters this trigger, it destroys each live hero in AIs and removes that hero's
 * pad and progress entry from the battle menu when the menu is open; entries already destroyed
 * fail Unity's bool check and are skipped.
 */
using UnityEngine;
using System.Collections.Generic;
using URunWebAPI.GameConfig;

public class TrigDestroyAI : MonoBehaviour
{
    public List<Hero> AIs;

    void OnTriggerEnter2D(Collider2D other)
    {
        Hero hero = other.GetComponent<Hero>();

        if (hero == null)
        {
            return;
        }

        if (hero as Player)
        {
            BattleMenuLogic menu = SparkSingleton<UIManager>.Instance.getMenu<BattleMenuLogic>();
            for (int i = 0; i < AIs.Count; i++)
            {
                var heroInList = AIs[i];
                if (heroInList)  //隐藏mount场景的话这里也就不再执行-AIS为空
                {
                    var subCam = heroInList.GetComponentInChildren<Camera>();
                    if (subCam != null && subCam.name == "SmallCamera")
                    {
                        // Detaches every child of the camera's grandparent, so that branch is
                        // unparented before the AI object is destroyed.
                        subCam.transform.parent.parent.DetachChildren();
                    }

                    Destroy(AIs[i].cachedGameObject);
                    if (menu != null)
                    {
                        menu.RemoveHeroPadAndProg(AIs[i]);
                    }
                }
               
            }
        }
    }
}
