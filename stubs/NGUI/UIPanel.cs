// Stand-in for NGUI's UIPanel: depth and alpha of a group of widgets.
public class UIPanel : UIRect
{
    public int depth { get; set; }

    public override float alpha { get; set; } = 1f;
}
