/*
 * Sets the attached camera to sort transparent objects orthographically, so depth along the view
 * axis, not distance from the camera, decides their order.
 */
using UnityEngine;

public class PerspectiveCam2D : MonoBehaviour
{
    void Start()
    {
        Camera cam = GetComponent<Camera>();
        cam.transparencySortMode = TransparencySortMode.Orthographic;
    }

}
