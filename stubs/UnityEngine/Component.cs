// Stand-in for Unity's Component and Behaviour: the per-component life cycle (Awake, OnEnable, OnDisable).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal bool awoken, onEnabled, started;

        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public string tag
        {
            get { return gameObject.tag; }
            set { gameObject.tag = value; }
        }

        /// <summary>
        /// Any string is compared as is here, unlike Unity, which reports an undefined tag as an
        /// error.
        /// </summary>
        public bool CompareTag(string tag)
        {
            return gameObject.tag == tag;
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }

        public Component GetComponent(string type)
        {
            return gameObject.GetComponent(type);
        }

        public T[] GetComponents<T>()
        {
            return gameObject.GetComponents<T>();
        }

        public Component[] GetComponents(Type type)
        {
            return gameObject.GetComponents(type);
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        public T GetComponentInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponentInChildren<T>(includeInactive);
        }

        public Component GetComponentInChildren(Type type)
        {
            return gameObject.GetComponentInChildren(type);
        }

        public T[] GetComponentsInChildren<T>()
        {
            return gameObject.GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            return gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false)
        {
            return gameObject.GetComponentsInChildren(type, includeInactive);
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }

        public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
        {
            gameObject.SendMessage(methodName, value, options);
        }

        public void SendMessage(string methodName, SendMessageOptions options)
        {
            gameObject.SendMessage(methodName, null, options);
        }

        // Object became active in the scene: Awake once, then OnEnable when enabled.
        internal void Wake()
        {
            if (destroyed || !gameObject.IsLive)
                return;
            if (!awoken)
            {
                awoken = true;
                Engine.Send(this, "Awake", null, false);
                if (destroyed || !gameObject.activeInHierarchy)
                    return;
            }
            if (!onEnabled && (!(this is Behaviour b) || b.enabledValue))
            {
                onEnabled = true;
                Engine.Send(this, "OnEnable", null, false);
            }
        }

        // Object became inactive or is being destroyed: OnDisable, coroutines stop.
        internal void Sleep()
        {
            if (onEnabled)
            {
                onEnabled = false;
                Engine.Send(this, "OnDisable", null, false);
            }
            if (this is MonoBehaviour mb)
                mb.StopAllCoroutines();
        }

        // Engine-side work of built-in components (e.g. Rigidbody2D motion), once per frame.
        internal virtual void EngineStep(float dt)
        {
        }
    }

    public class Behaviour : Component
    {
        internal bool enabledValue = true;

        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (value == enabledValue)
                    return;
                enabledValue = value;
                if (!awoken || destroyed || !gameObject.IsLive || !gameObject.activeInHierarchy)
                    return;
                if (value && !onEnabled)
                {
                    onEnabled = true;
                    Engine.Send(this, "OnEnable", null, false);
                }
                else if (!value && onEnabled)
                {
                    onEnabled = false;
                    Engine.Send(this, "OnDisable", null, false);
                }
            }
        }

        public bool isActiveAndEnabled
        {
            get { return enabledValue && gameObject.activeInHierarchy; }
        }
    }
}
