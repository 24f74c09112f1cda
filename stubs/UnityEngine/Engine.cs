// Stand-in for Unity's player loop: the host class Engine (not Unity's) that resets the scene and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
            public float rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
        internal static double time, unscaledTime;
        static string dataPath;

        // Length of one frame in seconds of real (unscaled) time.
        public static float FrameTime = 0.02f;

        // Application.persistentDataPath; default: env URUN_DATA_PATH, else <temp>/urun-data.
        public static string DataPath
        {
            get
            {
                if (dataPath == null)
                    dataPath = Environment.GetEnvironmentVariable("URUN_DATA_PATH") ?? Path.Combine(Path.GetTempPath(), "urun-data");
                Directory.CreateDirectory(dataPath);
                return dataPath;
            }
            set
            {
                dataPath = value;
                PlayerPrefs.Reload();
            }
        }

        // Destroys every scene object and clears time, invokes, coroutines, the loaded scene and the prefab cache.
        public static void Reset()
        {
            foreach (var go in objects.ToArray())
                if (go.transform.parent == null)
                    DestroyNow(go);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            destroyQueue.Clear();
            time = unscaledTime = 0;
            FrameTime = 0.02f;
            Time.Reset();
            Resources.ClearCache();
            SceneManagement.SceneManager.Reset();
            PlayerPrefs.Reload();
            Application.quitRequested = false;
            AndroidJavaObject.Calls.Clear();
            AndroidJavaObject.Answers.Clear();
        }

        // Runs frames until that much (unscaled) time has passed.
        public static void Step(float seconds)
        {
            int n = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
            for (int i = 0; i < n; i++)
                Frame();
        }

        // One frame: Start, FixedUpdate (+ body motion), Update, invokes, coroutines, LateUpdate, end of frame, destroys.
        public static void Frame()
        {
            unscaledTime += FrameTime;
            double dt = FrameTime * Time.timeScale;
            time += dt;
            Time.Advance((float)dt);
            foreach (var c in Live())
                if (c is Behaviour b && b.enabledValue)
                    EnsureStarted(b);
            var live = Live();
            foreach (var c in live)
                if (Runs(c))
                {
                    EnsureStarted(c);
                    // FixedUpdate runs exactly once per frame here, with the same scaled frame
                    // time as Update, unlike Unity, which runs it zero or more times per frame at
                    // its own fixed step.
                    Send(c, "FixedUpdate", null, false);
                    c.EngineStep((float)dt);
                }
            foreach (var c in live)
                if (Runs(c))
                    Send(c, "Update", null, false);
            foreach (var p in invokes.ToArray())
            {
                if (p.at > time + 1e-5 || !invokes.Contains(p))
                    continue;
                if (p.owner == null)
                {
                    invokes.Remove(p);
                    continue;
                }
                if (p.rate > 0)
                    p.at += p.rate;
                else
                    invokes.Remove(p);
                Invoke(p.owner, p.method, null);
            }
            SceneManagement.SceneManager.Update();
            RunCoroutines(false);
            foreach (var c in Live())
                if (Runs(c) && c.started)
                    Send(c, "LateUpdate", null, false);
            RunCoroutines(true);
            foreach (var d in destroyQueue.ToArray())
                if (d.Value <= time + 1e-5)
                {
                    destroyQueue.Remove(d);
                    DestroyNow(d.Key);
                }
        }

        static List<Component> Live()
        {
            var list = new List<Component>();
            foreach (var go in objects.ToArray())
                if (!go.destroyed && go.activeInHierarchy)
                    list.AddRange(go.components);
            return list;
        }

        static bool Runs(Component c)
        {
            return !c.destroyed && c.gameObject.activeInHierarchy && (!(c is Behaviour b) || b.enabledValue);
        }

        static void EnsureStarted(Component c)
        {
            if (c.started || !c.awoken || !Runs(c))
                return;
            c.started = true;
            if (Send(c, "Start", null, false, out object r) && r is IEnumerator e && c is MonoBehaviour mb)
                mb.StartCoroutine(e);
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in coroutines.ToArray())
            {
                if (co.done)
                    continue;
                if (co.owner == null)
                    co.Stop();
                else if (co.Ready(endOfFrame))
                    co.Step();
            }
        }

        // Destroys an object now: OnDisable, OnDestroy, children, detach.
        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.destroyed)
                return;
            if (obj is GameObject go)
            {
                if (go.activeInHierarchy)
                    foreach (var c in go.components.ToArray())
                        c.Sleep();
                foreach (var child in go.transform.children.ToArray())
                    DestroyNow(child.gameObject);
                foreach (var c in go.components.ToArray())
                    DestroyComponent(c);
                go.destroyed = true;
                go.transform.SetParentRaw(null);
                objects.Remove(go);
            }
            else if (obj is Transform t)
                DestroyNow(t.gameObject);
            else if (obj is Component comp)
            {
                DestroyComponent(comp);
                comp.gameObject.components.Remove(comp);
            }
            else
                obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed)
                return;
            c.Sleep();
            if (c.awoken)
                Send(c, "OnDestroy", null, false);
            c.destroyed = true;
            if (c is MonoBehaviour mb)
                invokes.RemoveAll(p => p.owner == mb);
        }

        static readonly Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        // Finds a method by name on the runtime type or its bases, any access, taking 0 or 1 argument.
        internal static MethodInfo FindMethod(Type type, string name, bool withArg)
        {
            var key = (type, name, withArg);
            MethodInfo m;
            if (methods.TryGetValue(key, out m))
                return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
            {
                var all = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .Where(x => x.Name == name && !x.IsGenericMethodDefinition && x.GetParameters().Length <= 1).ToList();
                m = all.FirstOrDefault(x => x.GetParameters().Length == (withArg ? 1 : 0)) ?? all.FirstOrDefault();
            }
            return methods[key] = m;
        }

        internal static bool Send(Component c, string name, object arg, bool withArg)
        {
            return Send(c, name, arg, withArg, out _);
        }

        // Calls a message on a component; an exception is logged as Unity does, and the game goes on.
        internal static bool Send(Component c, string name, object arg, bool withArg, out object result)
        {
            result = null;
            var m = FindMethod(c.GetType(), name, withArg);
            if (m == null)
                return false;
            var ps = m.GetParameters();
            try
            {
                result = m.Invoke(c, ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
            return true;
        }

        internal static object Invoke(MonoBehaviour mb, string name, object arg)
        {
            if (!Send(mb, name, arg, arg != null, out object r))
                Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called.");
            return r;
        }
    }
}
