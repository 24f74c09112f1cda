// Stand-in for NGUI's UIWidget: color/alpha, depth and size (pivot in the centre).
using UnityEngine;

public class UIWidget : UIRect
{
    public Color color = new Color(1f, 1f, 1f, 1f);
    public int depth;
    protected int mWidth = 100;
    protected int mHeight = 100;

    public override float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    public Vector2 localSize { get { return new Vector2(mWidth, mHeight); } }

    public void SetRect(float x, float y, float width, float height)
    {
        // NGUI's SetRect also enforces a minimum size and updates anchors; this stub does neither.
        mWidth = (int)System.Math.Floor(width + 0.5f);
        mHeight = (int)System.Math.Floor(height + 0.5f);
        Vector3 pos = cachedTransform.localPosition;
        pos.x = (float)System.Math.Floor(x + width * 0.5f + 0.5f);
        pos.y = (float)System.Math.Floor(y + height * 0.5f + 0.5f);
        cachedTransform.localPosition = pos;
    }
}
