// Stand-in for Unity's Application and SceneManager: paths, platform, quit and the loaded scene's name.
namespace UnityEngine
{
    public enum RuntimePlatform
    {
        WindowsEditor = 7,
        Android = 11
    }

    public static class Application
    {
        internal static bool quitRequested;

        public static string persistentDataPath => Engine.DataPath;
        public static string dataPath => System.AppContext.BaseDirectory;
        /// <summary>
        /// Always reports Android, never the Editor, and version "1.0", whatever the host runs on;
        /// Unity reports the real platform and build.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;
        public static bool isEditor => false;
        public static bool isPlaying => true;
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        public static string version => "1.0";

        // A host sees the request through isQuitting; nothing stops.
        public static bool isQuitting => quitRequested;

        public static void Quit()
        {
            quitRequested = true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    using System.Collections.Generic;

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static string active = "";
        static readonly List<KeyValuePair<AsyncOperation, string>> pending = new List<KeyValuePair<AsyncOperation, string>>();

        public static Scene GetActiveScene()
        {
            return new Scene { name = active };
        }

        public static void LoadScene(string sceneName)
        {
            // The name switches at once and no objects are unloaded; Unity completes LoadScene on
            // the next frame.
            active = sceneName;
            Time.LevelLoaded();
        }

        // Loads on the first frame at which allowSceneActivation is true.
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            var op = new AsyncOperation();
            pending.Add(new KeyValuePair<AsyncOperation, string>(op, sceneName));
            return op;
        }

        internal static void Update()
        {
            foreach (var p in pending.ToArray())
                if (p.Key.allowSceneActivation)
                {
                    pending.Remove(p);
                    LoadScene(p.Value);
                    p.Key.isDone = true;
                }
        }

        internal static void Reset()
        {
            active = "";
            pending.Clear();
        }
    }
}
