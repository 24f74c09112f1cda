// Stand-in for the game's picture-in-picture cameras: a "SmallCamera" put on the requested hero.
using UnityEngine;

public class MiniCameraManager : SparkSingleton<MiniCameraManager>
{
    public void request(Hero hero, int type)
    {
        if (hero == null)
            return;
        var holder = new GameObject("MiniCam" + type);
        holder.transform.parent = hero.transform;
        var cam = new GameObject("SmallCamera");
        cam.transform.parent = holder.transform;
        cam.AddComponent<Camera>();
    }
}
