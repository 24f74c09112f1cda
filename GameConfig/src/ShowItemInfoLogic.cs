/*
 * Shows an item info panel, positioned from this object's transform, while the object is pressed,
 * hides it on release, and repositions it during drags.
 */
using UnityEngine;

public class ShowItemInfoLogic : MonoBehaviour
{
    int _itemId;
    static InfoPanelLogic _infoPanel;

    public void Init(int itemId)
    {
        _itemId = itemId;
    }

    void OnPress(bool pressed)
    {
        if (pressed)
        {
            if (_infoPanel == null)
            {
                // Loaded once and held statically, so all instances share one panel.
                _infoPanel = Resources.Load<GameObject>("Client/UI720/InfoPanel").Clone().GetComponent<InfoPanelLogic>();
            }
            _infoPanel.Init(_itemId, this.transform);
            _infoPanel.gameObject.SetActive(true);
        }
        else
        {
            _infoPanel.gameObject.SetActive(false);
        }
    }

    void OnDrag(Vector2 delta)
    {
        _infoPanel.UpdatePosition();
    }

    void OnDestroy()
    {
        if (_infoPanel != null)
        {
            Destroy(_infoPanel.gameObject);
        }
        _infoPanel = null;
    }
}
