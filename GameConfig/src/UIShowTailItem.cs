/*
 * ShowItem binds a TailData to the cell, fills the labels and the sprite, and wires the select
 * button. UpdateBtnState works out the button and the selected mark from isUnlock and isSelected.
 * A click marks the data selected, refreshes the cell and passes the data to the callback.
 * ShowItem must run before UpdateBtnState, because ItemData is set only there.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// A tail cell of the shop: its name, texts and pictures, and a select button.
public class UIShowTailItem : MonoBehaviour
{
    public class SubTailData
    {
        public string tailName;
        public int stayTime;
        public Sprite tailImg;
        public int rewardToken;
        public int costNum;
        public string buyKey;
    }

    public class TailData
    {
        public int tailItemId;
        public int heroCfgId;
        public bool isUnqiue;
        public string tailName;
        public string tailDes;
        public Sprite tailImg;
        public bool isUnlock;
        public bool isSelected;
        public string unlockDes;
        public Sprite heroImg;
        public List<SubTailData> subData;
    }

    public UILabel nameLabel;
    public UILabel desLabel;
    public UILabel unlockLabel;
    public UI2DSprite tailSprite;
    public GameObject btnSelect;
    public GameObject selectedMark;

    public TailData ItemData { get; private set; }
    private Action<TailData> _onSelect;

    public void ShowItem(TailData data, Action<TailData> onSelect)
    {
        ItemData = data;
        _onSelect = onSelect;
        nameLabel.text = data.tailName;
        desLabel.text = data.tailDes;
        // The unlock hint is shown only while the tail is still locked.
        unlockLabel.text = data.isUnlock ? string.Empty : data.unlockDes;
        tailSprite.sprite2D = data.tailImg;
        // = replaces any handler from an earlier ShowItem on this cell.
        UIEventListener.Get(btnSelect).onClick = OnSelectClicked;
        UpdateBtnState();
    }

    public void UpdateBtnState()
    {
        // Locked shows neither the button nor the mark; unlocked and unselected shows the button;
        // selected shows the mark only.
        btnSelect.SetActive(ItemData.isUnlock && !ItemData.isSelected);
        selectedMark.SetActive(ItemData.isSelected);
    }

    private void OnSelectClicked(GameObject btn)
    {
        // Only this cell's data is marked; nothing here clears isSelected on other cells.
        ItemData.isSelected = true;
        UpdateBtnState();
        // Called without a null check, so ShowItem must have been given a callback.
        _onSelect(ItemData);
    }
}
