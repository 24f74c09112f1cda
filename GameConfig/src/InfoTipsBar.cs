using UnityEngine;

// A bar that tells the name and text of an item.
public class InfoTipsBar : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel desLabel;

    public void setValue(int itemId)
    {
        // itemId must be in the item table, else item is null.
        var item = ItemConfig.Instance.GetItemData(itemId);
        nameLabel.text = item.name;
        desLabel.text = item.description;
    }
}
