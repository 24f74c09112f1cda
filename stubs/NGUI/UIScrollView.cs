// Stand-in for NGUI's UIScrollView: content moved by Scroll and put back by ResetPosition.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
    Vector3 mStartPosition;

    void Awake()
    {
        mStartPosition = transform.localPosition;
    }

    public void ResetPosition()
    {
        transform.localPosition = mStartPosition;
    }

    public void Scroll(float delta)
    {
        // Moves at once; NGUI adds wheel momentum applied over frames.
        transform.localPosition = transform.localPosition + new Vector3(delta, 0f, 0f);
    }
}
