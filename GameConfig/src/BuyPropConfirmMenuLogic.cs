/*
 * Confirm dialog for buying a prop with several duration options. Init fills one toggle per unlock
 * loot entry in the prop's config, showing the first loot item's icon, its quantity in days, and
 * the matching cost and cost-type icon; the first toggle starts active. Toggle changes track the
 * active toggle in group 11, and confirming passes that toggle's index in Items to the callback.
 */
using UnityEngine;
using System.Collections;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;
using System.Linq;
using System;

public class BuyPropConfirmMenuLogic : URMenuBase {
    public UIToggle[] Items;

    Action<int> _callback;
    int _propId;
    UIToggle _current;

    public void Init(int propId, Action<int> callback)
    {
        _propId = propId;
        _callback = callback;
        var config = PropUnlockConfig.Instance[propId.ToString()];
        // Items must hold at least as many toggles as unlockLoot has entries; costValue and
        // costType are read at the same index.
        for (int i = 0; i < config.unlockLoot.Count; i++)
        {
            var toggle = Items[i];
            toggle.startsActive = i == 0;
            var items = LootConfig.Instance.GetLootItem(config.unlockLoot[i]);
            toggle.transform.FindChild("iconBg/icon").GetComponent<UI2DSprite>().sprite2D = ItemConfig.Instance.GetItemIcon(items[0].id);
            toggle.transform.FindChild("txtTime").GetComponent<UILabel>().text = items[0].quantity.ToString()+"天";
            toggle.transform.FindChild("diamond/txtNumber").GetComponent<UILabel>().text = config.costValue[i].ToString();
            toggle.transform.FindChild("diamond").GetComponent<UI2DSprite>().sprite2D = ItemConfig.Instance.GetItemIcon(config.costType[i]);
            toggle.onChange.Add(new EventDelegate(OnToggleChanged));
        }
        
    }

    IEnumerator AddClickEvent()
    {
        yield return new WaitForSeconds(0.1f);
        foreach (var tog in Items)
        {
            tog.onChange.Add(new EventDelegate(OnToggleChanged));
        }
    }

    public override void OnClick(GameObject btn)
    {
        base.OnClick(btn);
        switch (btn.name)
        {
            case "btnConfirm":
                if (_callback != null)
                {
                    // If no toggle change was recorded, _current is null and IndexOf gives -1.
                    _callback(Items.ToList().IndexOf(_current));
                }
                unpopMe();
                break;
            case "btnCancel":
                unpopMe();
                break;
        }
    }

    void OnToggleChanged()
    {
        UIToggle tog = UIToggle.GetActiveToggle(11);
        // Does nothing when no toggle is active or the active one is already current.
        if (tog == null || tog == _current) return;
        Debug.Log(tog.name);
        _current = tog;
    }
    
}
