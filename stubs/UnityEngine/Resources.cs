// Stand-in for Unity's Resources: text assets and JSON views (prefab assets) from the Resources folders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static bool assembliesLoaded;

        internal static void ClearCache()
        {
            cache.Clear();
        }

        // <AppContext.BaseDirectory>/Resources, then each folder in env URUN_RESOURCES.
        static IEnumerable<string> Roots()
        {
            yield return Path.Combine(AppContext.BaseDirectory, "Resources");
            var extra = Environment.GetEnvironmentVariable("URUN_RESOURCES");
            if (!string.IsNullOrEmpty(extra))
                foreach (var r in extra.Split(Path.PathSeparator))
                    if (r.Length > 0)
                        yield return r;
        }

        static string FindFile(string path, params string[] exts)
        {
            foreach (var root in Roots())
                foreach (var ext in exts)
                {
                    var f = Path.Combine(root, path + ext);
                    if (File.Exists(f))
                        return f;
                }
            return null;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            var type = systemTypeInstance ?? typeof(Object);
            string shortName = path.Substring(path.LastIndexOf('/') + 1);
            // Views are JSON files built into a GameObject hierarchy, where Unity loads serialized
            // prefab assets; as in Unity, a component type gives that component of the loaded root
            // object, or null when the root lacks it.
            if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type) || type == typeof(Object))
            {
                var go = LoadView(path);
                if (go != null)
                    return type == typeof(GameObject) || type == typeof(Object) ? go : (Object)go.GetComponent(type);
                if (type != typeof(Object))
                    return null;
            }
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                // A .bytes file is read as text through File.ReadAllText, where Unity keeps such a
                // TextAsset's raw bytes.
                var f = FindFile(path, ".json", ".txt", ".bytes", "");
                return f == null ? null : new TextAsset(File.ReadAllText(f)) { name = shortName };
            }
            // These types always get a blank placeholder, even with no file at the path, where
            // Unity returns null for an asset it cannot find.
            if (type == typeof(Sprite) || type == typeof(Texture2D) || type == typeof(Texture) || type == typeof(AudioClip))
                return Placeholder(type, shortName);
            return null;
        }

        // A blank stand-in for missing art, named after the path's last part.
        static Object Placeholder(Type type, string name)
        {
            if (type == typeof(Sprite))
                return new Sprite { name = name, rect = new Rect(0, 0, 100, 100), texture = new Texture2D(100, 100) { name = name } };
            if (type == typeof(AudioClip))
                return new AudioClip { name = name };
            return new Texture2D(100, 100) { name = name };
        }

        // A view file loaded once and kept as a prefab asset (not in the scene, gets no messages).
        static GameObject LoadView(string path)
        {
            Object cached;
            if (cache.TryGetValue(path, out cached))
                return (GameObject)cached;
            var f = FindFile(path, ".json");
            if (f == null)
                return null;
            JObject j;
            try
            {
                j = JToken.Parse(File.ReadAllText(f)) as JObject;
            }
            catch (Exception)
            {
                return null;
            }
            if (j == null || (j["components"] == null && j["children"] == null))
                return null;
            var wiring = new List<KeyValuePair<Component, JObject>>();
            var root = Build(j, path.Substring(path.LastIndexOf('/') + 1), null, wiring);
            cache[path] = root;
            foreach (var w in wiring)
                foreach (var p in w.Value.Properties())
                    SetMember(w.Key, p.Name, p.Value, root, path);
            return root;
        }

        static GameObject Build(JObject j, string defaultName, Transform parent, List<KeyValuePair<Component, JObject>> wiring)
        {
            var go = new GameObject((string)j["name"] ?? defaultName, true);
            go.activeSelfValue = (bool?)j["active"] ?? true;
            go.tag = (string)j["tag"] ?? go.tag;
            go.layer = (int?)j["layer"] ?? 0;
            if (j["position"] != null)
                go.transform.localPosition = (Vector3)Convert(j["position"], typeof(Vector3), null, null);
            if (j["localScale"] != null)
                go.transform.localScale = (Vector3)Convert(j["localScale"], typeof(Vector3), null, null);
            if (j["rotation"] != null)
                go.transform.localRotation = (Quaternion)Convert(j["rotation"], typeof(Quaternion), null, null);
            go.transform.SetParentRaw(parent);
            foreach (JObject cj in (j["components"] as JArray ?? new JArray()))
            {
                string typeName = (string)cj["type"];
                var t = FindType(typeName);
                if (t == null || !typeof(Component).IsAssignableFrom(t))
                    throw new InvalidDataException("view " + defaultName + ": unknown component type '" + typeName + "'");
                var c = t == typeof(Transform) ? go.transform : go.AddComponent(t);
                if (cj["enabled"] != null && c is Behaviour b)
                    b.enabledValue = (bool)cj["enabled"];
                if (cj["fields"] is JObject fields)
                    wiring.Add(new KeyValuePair<Component, JObject>(c, fields));
            }
            foreach (JObject ch in (j["children"] as JArray ?? new JArray()))
                Build(ch, "GameObject", go.transform, wiring);
            return go;
        }

        static void SetMember(object c, string member, JToken value, GameObject root, string view)
        {
            for (var t = c.GetType(); t != null; t = t.BaseType)
            {
                const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
                var f = t.GetField(member, all);
                if (f != null)
                {
                    f.SetValue(c, Convert(value, f.FieldType, root, view));
                    return;
                }
                var p = t.GetProperty(member, all);
                if (p != null && p.CanWrite)
                {
                    p.SetValue(c, Convert(value, p.PropertyType, root, view));
                    return;
                }
            }
            throw new InvalidDataException("view " + view + ": " + c.GetType().Name + " has no field '" + member + "'");
        }

        // "@path" / "view:path" references, placeholders, vectors, enums, arrays, lists and plain JSON values.
        static object Convert(JToken v, Type target, GameObject root, string view)
        {
            if (v == null || v.Type == JTokenType.Null)
                return target.IsValueType ? Activator.CreateInstance(target) : null;
            if (v.Type == JTokenType.String)
            {
                string s = (string)v;
                if (target == typeof(string))
                    return s;
                if (s.StartsWith("@") && root != null)
                {
                    var t = s == "@" ? root.transform : root.transform.Find(s.Substring(1));
                    if (t == null)
                        throw new InvalidDataException("view " + view + ": no object at " + s);
                    return Adapt(t.gameObject, target);
                }
                if (s.StartsWith("view:"))
                {
                    var go = LoadView(s.Substring(5));
                    if (go == null)
                        throw new InvalidDataException("view " + view + ": no view " + s);
                    return Adapt(go, target);
                }
                if (target == typeof(Sprite) || target == typeof(Texture2D) || target == typeof(Texture) || target == typeof(AudioClip))
                    return Placeholder(target, s);
                if (target.IsEnum)
                    return Enum.Parse(target, s, true);
            }
            if (v is JArray arr)
            {
                var f = arr.Select(x => x.Type == JTokenType.Integer || x.Type == JTokenType.Float ? (float)x : 0f).ToArray();
                float Get(int i) => i < f.Length ? f[i] : 0f;
                if (target == typeof(Vector2))
                    return new Vector2(Get(0), Get(1));
                if (target == typeof(Vector3))
                    return new Vector3(Get(0), Get(1), Get(2));
                if (target == typeof(Color))
                    return new Color(Get(0), Get(1), Get(2), f.Length > 3 ? f[3] : 1f);
                if (target == typeof(Quaternion))
                    return Quaternion.Euler(Get(0), Get(1), Get(2));
                if (target.IsArray)
                {
                    var a = Array.CreateInstance(target.GetElementType(), arr.Count);
                    for (int i = 0; i < arr.Count; i++)
                        a.SetValue(Convert(arr[i], target.GetElementType(), root, view), i);
                    return a;
                }
                if (target.IsGenericType && target.GetGenericTypeDefinition() == typeof(List<>))
                {
                    var l = (IList)Activator.CreateInstance(target);
                    foreach (var x in arr)
                        l.Add(Convert(x, target.GetGenericArguments()[0], root, view));
                    return l;
                }
            }
            // a JSON object for a class-typed field / element: a new instance whose fields follow the same rules
            if (v is JObject o && target.IsClass && !typeof(Object).IsAssignableFrom(target))
            {
                var inst = Activator.CreateInstance(target, true);
                foreach (var p in o.Properties())
                    SetMember(inst, p.Name, p.Value, root, view);
                return inst;
            }
            return v.ToObject(target);
        }

        static object Adapt(GameObject go, Type target)
        {
            if (target.IsAssignableFrom(typeof(GameObject)))
                return go;
            if (target == typeof(Transform))
                return go.transform;
            return go.GetComponent(target);
        }

        // A component type by full or simple name across the loaded assemblies (and the ones beside the program).
        static Type FindType(string name)
        {
            Type t;
            if (types.TryGetValue(name, out t))
                return t;
            t = Search(name);
            if (t == null && !assembliesLoaded)
            {
                assembliesLoaded = true;
                var loaded = new HashSet<string>(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetName().Name));
                foreach (var file in Directory.GetFiles(AppContext.BaseDirectory, "*.dll"))
                    try
                    {
                        var an = AssemblyName.GetAssemblyName(file);
                        if (!loaded.Contains(an.Name))
                            Assembly.Load(an);
                    }
                    catch (Exception)
                    {
                    }
                t = Search(name);
            }
            if (t != null)
                types[name] = t;
            return t;
        }

        static Type Search(string name)
        {
            Type bySimple = null;
            var stubs = typeof(Component).Assembly;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a != stubs && !a.GetReferencedAssemblies().Any(r => r.Name == stubs.GetName().Name))
                    continue;
                Type[] ts;
                try
                {
                    ts = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    ts = e.Types.Where(x => x != null).ToArray();
                }
                foreach (var x in ts.Where(x => typeof(Component).IsAssignableFrom(x)))
                {
                    if (x.FullName == name)
                        return x;
                    if (bySimple == null && x.Name == name && !x.IsNested)
                        bySimple = x;
                }
            }
            return bySimple;
        }
    }
}
