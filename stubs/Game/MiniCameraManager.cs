// Stand-in for the game's picture-in-picture cameras: a "SmallCamera" rig put on the requested hero.
using UnityEngine;

public class MiniCameraManager : SparkSingleton<MiniCameraManager>
{
    // hero/MiniCam<type>/Rig/SmallCamera: the rig is what stays when the hero is removed
    public void request(Hero hero, int type)
    {
        if (hero == null)
            return;
        var holder = new GameObject("MiniCam" + type);
        holder.transform.parent = hero.transform;
        var rig = new GameObject("Rig");
        rig.transform.parent = holder.transform;
        var cam = new GameObject("SmallCamera");
        cam.transform.parent = rig.transform;
        cam.AddComponent<Camera>();
    }
}
