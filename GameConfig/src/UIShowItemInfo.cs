using UnityEngine;
using URunWebAPI.Models;

// What a reward cell holds: its item, the item id and the grid it sits in.
public class UIShowItemInfo : MonoBehaviour
{
    /// <summary>
    /// Stays null for equipment cells. itemID is filled for both kinds.
    /// </summary>
    public BagItem Item;
    public int itemID;
    public GameObject parent;
}
