using UnityEngine;

// A token shop cell: the offer's id, its price in tokens and its discount.
public class UIShowTokenCostItem : MonoBehaviour
{
    public UILabel idLabel;
    public UILabel priceLabel;
    public UILabel discountLabel;

    public void ShowItem(TokenItemData data)
    {
        idLabel.text = data.id.ToString();
        priceLabel.text = data.price.ToString();
        // The discount shows only above zero. 20 shows "20%".
        discountLabel.text = data.discount > 0 ? data.discount + "%" : string.Empty;
    }
}
