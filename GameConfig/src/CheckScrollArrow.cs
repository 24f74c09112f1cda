using UnityEngine;

// Shows the scroll arrows while the first or last item is out of the view.
public class CheckScrollArrow : MonoBehaviour
{
    public Transform firstItem;
    public Transform lastItem;
    public GameObject leftArrow;
    public GameObject rightArrow;
    public float viewWidth = 720f;

    void Update()
    {
        if (firstItem != null)
        {
            // These are world-space x values, so viewWidth is in world units measured from this
            // transform.
            leftArrow.SetActive(firstItem.position.x < transform.position.x);
        }
        if (lastItem != null)
        {
            rightArrow.SetActive(lastItem.position.x > transform.position.x + viewWidth);
        }
    }
}
