using UnityEngine;

// The item tooltip: the item's name and text, kept beside the pressed item.
public class InfoPanelLogic : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel desLabel;

    private Transform _target;

    public void Init(int itemId, Transform target)
    {
        // itemId must be in the item table, since GetItemData returns null otherwise.
        var item = ItemConfig.Instance.GetItemData(itemId);
        nameLabel.text = item.name;
        desLabel.text = item.description;
        _target = target;
        UpdatePosition();
    }

    public void UpdatePosition()
    {
        // Must be called again whenever the target moves.
        transform.position = _target.position;
    }
}
