// Stand-in for Unity's UnityEngine.Object: names, ids, destroy-as-null, Find and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static int nextId;
        readonly int id = ++nextId;
        string objName = "";
        internal bool destroyed;

        public virtual string name
        {
            get { return objName; }
            set { objName = value; }
        }

        public int GetInstanceID()
        {
            return id;
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public override bool Equals(object other)
        {
            return this == (other as Object) && (other == null || other is Object);
        }

        public override int GetHashCode()
        {
            return id;
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn)
                return xn && yn;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public static implicit operator bool(Object exists)
        {
            return !IsNull(exists);
        }

        public static void Destroy(Object obj)
        {
            Destroy(obj, 0f);
        }

        public static void Destroy(Object obj, float t)
        {
            if (!IsNull(obj))
                Engine.destroyQueue.Add(new KeyValuePair<Object, double>(obj, Engine.time + t));
        }

        public static void DestroyImmediate(Object obj)
        {
            Engine.DestroyNow(obj);
        }

        /// <summary>
        /// The body is empty, so the target is neither marked nor kept apart, unlike Unity, which
        /// keeps a root object alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        public static Object FindObjectOfType(Type type)
        {
            return FindObjectsOfType(type).FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        }

        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (var go in Engine.objects.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy)
                    continue;
                if (type.IsInstanceOfType(go))
                    list.Add(go);
                foreach (var c in go.components)
                    if (type.IsInstanceOfType(c))
                        list.Add(c);
            }
            return list.ToArray();
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Clone(original, null, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, false, Vector3.zero, Quaternion.identity);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
        {
            return (T)Clone(original, parent, true, position, rotation);
        }

        public static Object Instantiate(Object original)
        {
            return Clone(original, null, false, Vector3.zero, Quaternion.identity);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Clone(original, null, true, position, rotation);
        }

        // Deep-clones a GameObject hierarchy (or a component's object), remapping inner references.
        static Object Clone(Object original, Transform parent, bool placed, Vector3 position, Quaternion rotation)
        {
            if (IsNull(original))
                throw new ArgumentException("The Object you want to instantiate is null.");
            var srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                var copy = (Object)original.MemberwiseClone();
                copy.destroyed = false;
                return copy;
            }
            var map = new Dictionary<object, object>();
            var root = CloneTree(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            foreach (var pair in map.ToArray())
                if (pair.Key is Component c)
                    CopyFields(c, (Component)pair.Value, map);
            if (parent != null)
                root.transform.SetParentRaw(parent);
            if (placed)
            {
                root.transform.position = position;
                root.transform.rotation = rotation;
            }
            if (root.activeInHierarchy)
                root.ActiveChanged(true);
            return (Object)map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name);
            map[src] = go;
            go.tag = src.tag;
            go.layer = src.layer;
            go.activeSelfValue = src.activeSelf;
            var st = src.transform;
            go.transform.localPosition = st.localPosition;
            go.transform.localRotation = st.localRotation;
            go.transform.localScale = st.localScale;
            map[st] = go.transform;
            foreach (var c in src.components)
            {
                if (c is Transform)
                    continue;
                var nc = (Component)Activator.CreateInstance(c.GetType(), true);
                nc.gameObject = go;
                go.components.Add(nc);
                map[c] = nc;
            }
            foreach (var child in st.children)
                CloneTree(child.gameObject, map).transform.SetParentRaw(go.transform);
            return go;
        }

        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] CopyableFields(Type t)
        {
            FieldInfo[] fs;
            if (fieldCache.TryGetValue(t, out fs))
                return fs;
            var list = new List<FieldInfo>();
            for (var b = t; b != null && b != typeof(MonoBehaviour) && b != typeof(Behaviour)
                && b != typeof(Component) && b != typeof(Object); b = b.BaseType)
                foreach (var f in b.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!typeof(Delegate).IsAssignableFrom(f.FieldType))
                        list.Add(f);
            return fieldCache[t] = list.ToArray();
        }

        static void CopyFields(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is Behaviour sb)
                ((Behaviour)dst).enabledValue = sb.enabledValue;
            if (src is Transform)
                return;
            // This takes every instance field except delegates, private ones without
            // [SerializeField] and [NonSerialized] ones included, unlike Unity, which copies only
            // serialized fields, so private state of the source also reaches the clone here.
            foreach (var f in CopyableFields(src.GetType()))
            {
                var v = f.GetValue(src);
                // Like Unity, collections it does not serialize (dictionaries, sets...) keep the clone's own.
                if (v is IEnumerable && !(v is Object) && !(v is string) && !(v is Array) && !IsList(v))
                    continue;
                f.SetValue(dst, Remap(v, map));
            }
        }

        static bool IsList(object v)
        {
            return v != null && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>);
        }

        static object Remap(object v, Dictionary<object, object> map)
        {
            object m;
            if (v is Object && map.TryGetValue(v, out m))
                return m;
            if (v is Array arr)
            {
                var na = (Array)arr.Clone();
                for (int i = 0; i < na.Length; i++)
                    na.SetValue(Remap(na.GetValue(i), map), i);
                return na;
            }
            if (IsList(v))
            {
                var nl = (IList)Activator.CreateInstance(v.GetType());
                foreach (var e in (IList)v)
                    nl.Add(Remap(e, map));
                return nl;
            }
            // Like Unity, a [Serializable] class of the game/plug-ins is copied by value, its references remapped.
            var t = v == null ? null : v.GetType();
            if (t != null && t.IsClass && !(v is Object) && t.Assembly != typeof(object).Assembly && t.IsDefined(typeof(SerializableAttribute), false))
            {
                var nv = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t);
                foreach (var f in CopyableFields(t))
                    f.SetValue(nv, Remap(f.GetValue(v), map));
                return nv;
            }
            return v;
        }
    }
}
