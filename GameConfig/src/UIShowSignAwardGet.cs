using UnityEngine;

// A sign-in award cell: the item's name and how many.
public class UIShowSignAwardGet : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel numLabel;

    public void ShowItem(int itemId, int quantity)
    {
        nameLabel.text = ItemConfig.Instance.GetItemData(itemId).name;
        // A quantity of 3 shows "x3".
        numLabel.text = "x" + quantity;
    }
}
