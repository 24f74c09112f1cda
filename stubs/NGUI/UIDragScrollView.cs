// Stand-in for NGUI's UIDragScrollView: the scroll view a dragged item moves.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;
}
