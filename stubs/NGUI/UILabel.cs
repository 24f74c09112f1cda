// Stand-in for NGUI's UILabel: keeps its text and effect colour.
using UnityEngine;

public class UILabel : UIWidget
{
    public string text { get; set; } = "";

    public Color effectColor { get; set; } = new Color(0f, 0f, 0f, 1f);
}
