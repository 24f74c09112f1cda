using System;
using UnityEngine;
using URunWebAPI.Models;

// A leaderboard row: rank, name and the value the board ranks by.
public class RankMenuItemLogic : MonoBehaviour
{
    public UILabel rankLabel;
    public UILabel nameLabel;
    public UILabel valueLabel;
    public GameObject btnDelete;

    private Action<string> _onBtnClicked;

    public void Init(PVPGroupPlayerInfo info, int rankType, int index, int selfRank)
    {
        // A row with no callback hides the delete button.
        Init(info, rankType, index, selfRank, null);
    }

    public void Init(PVPGroupPlayerInfo info, int rankType, int index, int selfRank, Action<string> onBtnClicked)
    {
        // Row index 0 shows 1. The self row (index −1) with selfRank 4 shows 5. 9999999 shows as
        // it is.
        _onBtnClicked = onBtnClicked;
        // the self row's place is 0-based like the rows' index; 9999999 = not ranked
        rankLabel.text = (index >= 0 ? index + 1 : selfRank < 9999999 ? selfRank + 1 : selfRank).ToString();
        nameLabel.text = info.name;
        valueLabel.text = GetValue(info, rankType).ToString();
        btnDelete.SetActive(onBtnClicked != null);
        // Assigned with =, so a reused row drops the handler from its previous Init.
        UIEventListener.Get(btnDelete).onClick = OnDeleteClicked;
    }

    // 0 PVP points, 1 black man coins, 2 gold cup, 3 diamond cup
    private static int GetValue(PVPGroupPlayerInfo info, int rankType)
    {
        switch (rankType)
        {
            case 1:
                return info.pvpBlackManCoinTotal;
            case 2:
                return info.pvpGoldTotal;
            case 3:
                return info.pvpDiamondTotal;
            default:
                // Covers rank type 0 and any unknown type.
                return info.pvpPoint;
        }
    }

    private void OnDeleteClicked(GameObject btn)
    {
        _onBtnClicked("Delete");
    }
}
