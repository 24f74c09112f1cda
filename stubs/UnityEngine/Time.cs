// Stand-in for Unity's Time: advanced only by Engine frames.
namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1f;

        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float realtimeSinceStartup { get; private set; }
        public static float fixedTime { get; private set; }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeSinceLevelLoad { get; private set; }
        public static int frameCount { get; private set; }

        public static float timeScale
        {
            get { return scale; }
            set { scale = value < 0 ? 0 : value; }
        }

        internal static void Advance(float dt)
        {
            frameCount++;
            deltaTime = dt;
            time = (float)Engine.time;
            // fixedTime just copies time each frame, where Unity advances it in fixedDeltaTime
            // steps.
            fixedTime = time;
            unscaledDeltaTime = Engine.FrameTime;
            unscaledTime = realtimeSinceStartup = (float)Engine.unscaledTime;
            timeSinceLevelLoad += dt;
        }

        internal static void Reset()
        {
            time = deltaTime = unscaledTime = unscaledDeltaTime = realtimeSinceStartup = fixedTime = timeSinceLevelLoad = 0;
            frameCount = 0;
            scale = 1f;
            fixedDeltaTime = 0.02f;
        }

        internal static void LevelLoaded()
        {
            timeSinceLevelLoad = 0;
        }
    }
}
