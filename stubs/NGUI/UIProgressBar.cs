// Stand-in for NGUI's UIProgressBar: a value from 0 to 1.
public class UIProgressBar : UIWidgetContainer
{
    float mValue = 1f;

    public float value
    {
        get { return mValue; }
        // Only stores the clamped value; NGUI also redraws the bar and runs onChange.
        set { mValue = value < 0f ? 0f : value > 1f ? 1f : value; }
    }
}
