/*
 * Shows a gift message in a label and closes when the confirm button is clicked.
 */
using UnityEngine;

public class CDKeyOpenBoxLogic : URMenuBase
{
    public UILabel GiftName;

    public void Init(string msg)
    {
        GiftName.text = msg;
    }

    public override void OnClick(GameObject btn)
    {
        base.OnClick(btn);

        if (btn.name == "btnConfirm")
        {
            unpopMe();
        }
    }
}
