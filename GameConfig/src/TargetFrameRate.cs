using UnityEngine;

public class TargetFrameRate : MonoBehaviour
{
    public int FrameRate = 30;

	// Use this for initialization
	void Start () {
        // This is an application-wide setting, so the last instance to start wins.
        Application.targetFrameRate = FrameRate;
	}
}
