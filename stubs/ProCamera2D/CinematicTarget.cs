// Stand-in for ProCamera2D's CinematicTarget: one stop of a cinematic.
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public class CinematicTarget
    {
        public Transform TargetTransform;
        public float EaseInDuration = 1f;
        public float HoldDuration = 1f;
        public float Zoom = 1f;
        public EaseType EaseType = EaseType.EaseOut;
        public string SendMessageName;
        public string SendMessageParam;
    }
}
