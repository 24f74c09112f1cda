/*
 * Shows a name label on the first child that follows an object, tinted with the hero's font color
 * when a hero is given.
 */
using UnityEngine;

public class BattlePanelTextNameFollow : WidgetFollowTarget
{


    public override void Start()
    {
        base.Start();
        
    }

    public void DisPlayLable(GameObject obj, string name,Hero hero)
    {
        
            transform.GetChild(0).gameObject.SetActive(true);
            Target = obj.transform;
            transform.GetChild(0).GetComponent<UILabel>().text = name;
            // Without a hero the label keeps whatever color it had before.
            if (hero != null)
            {
                transform.GetChild(0).GetComponent<UILabel>().color = ClientBattleManager.Instance.GetHeroFontColorByHero(hero);
            }
    }
}
