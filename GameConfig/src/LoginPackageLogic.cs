using UnityEngine;

// The new player's login pack layer; IsPopup tells whether it shows as its own popup.
public class LoginPackageLogic : MonoBehaviour
{
    public GameObject btnClose;

    public bool IsPopup
    {
        // The close button shows only when the layer is its own popup.
        get { return btnClose.activeSelf; }
        set { btnClose.SetActive(value); }
    }
}
