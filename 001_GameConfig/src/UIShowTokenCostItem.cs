using UnityEngine;

// A token shop cell: the item and its price in tokens.
public class UIShowTokenCostItem : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel priceLabel;
    public UILabel discountLabel;

    public void ShowItem(TokenItemData data)
    {
        nameLabel.text = ItemConfig.Instance.GetItemData(data.id).name;
        priceLabel.text = data.price.ToString();
        discountLabel.text = data.discount > 0 ? data.discount + "%" : string.Empty;
    }
}
