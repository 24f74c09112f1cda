/*
 * Holds a UI alignment object alongside a camera-point adjust method.
 */
using UnityEngine;
using Spark;

public class AdjustCamPosition : SparkBehaviour
{
    public GameObject UIAlignGO;
    public void AdjustCamPoint(GameObject SceneAlignGO, GameObject CamPosGo)
    {
    }
}
