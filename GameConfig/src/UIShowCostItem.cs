/*
 * ShowCostItem copies the inspector-set cost and reward fields into the labels and loads the icon
 * that matches the reward type.
 */
using UnityEngine;

// A shop cell: what it costs and what it gives, shown in its own labels.
public class UIShowCostItem : MonoBehaviour
{
    public enum CostType
    {
        money,
        diamond
    }

    public enum GetItemType
    {
        diamond,
        coin,
        Hp
    }

    public UILabel costLabel;
    public UILabel getLabel;
    public UILabel addtionLabel;
    public UI2DSprite icon;

    public CostType costType;
    public int costNum;
    public GetItemType getItemType;
    public int getItemNum;
    public string getItemNumKey;
    public int getAddtionItemNum;
    public int iconIndex;

    public void ShowCostItem()
    {
        // Only a money cost gets the ￥ prefix: money 6 shows "￥6", while diamond 6 shows "6".
        costLabel.text = (costType == CostType.money ? "￥" : string.Empty) + costNum;
        getLabel.text = getItemNum.ToString();
        // A bonus is shown as "+N" only when it is positive; zero or less leaves the label empty.
        addtionLabel.text = getAddtionItemNum > 0 ? "+" + getAddtionItemNum : string.Empty;
        // The path joins the enum name and the index, e.g. coin with iconIndex 2 loads
        // "Client/Images/Shop/coin2".
        icon.sprite2D = Resources.Load<Sprite>("Client/Images/Shop/" + getItemType + iconIndex);
    }
}
