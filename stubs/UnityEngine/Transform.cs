// Stand-in for Unity's Transform: the hierarchy and a simple position model (position = parent.position + localPosition).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space
    {
        World = 0,
        Self = 1
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTr;

        public Vector3 localPosition { get; set; }
        public Quaternion localRotation { get; set; } = Quaternion.identity;
        public Vector3 localScale { get; set; } = Vector3.one;

        internal Transform()
        {
        }

        public Vector3 position
        {
            // World position here is the parent's world position plus localPosition, ignoring the
            // parent's rotation and scale, which Unity applies to localPosition.
            get { return parentTr == null ? localPosition : parentTr.position + localPosition; }
            set { localPosition = parentTr == null ? value : value - parentTr.position; }
        }

        public Quaternion rotation
        {
            get { return parentTr == null ? localRotation : parentTr.rotation * localRotation; }
            set { localRotation = parentTr == null ? value : Quaternion.Inverse(parentTr.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        public Vector3 localEulerAngles
        {
            get { return localRotation.eulerAngles; }
            set { localRotation = Quaternion.Euler(value); }
        }

        public Vector3 right
        {
            get { return rotation * Vector3.right; }
        }

        public Vector3 up
        {
            get { return rotation * Vector3.up; }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
        }

        public Transform parent
        {
            get { return parentTr; }
            set { SetParent(value, true); }
        }

        public Transform root
        {
            get { return parentTr == null ? this : parentTr.root; }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        public void SetParent(Transform p)
        {
            SetParent(p, true);
        }

        public void SetParent(Transform p, bool worldPositionStays)
        {
            var go = gameObject;
            bool was = go.activeInHierarchy;
            var pos = position;
            SetParentRaw(p);
            // Only the world position is kept here; Unity's worldPositionStays also keeps the
            // world rotation and scale.
            if (worldPositionStays)
                position = pos;
            if (was != go.activeInHierarchy)
                go.ActiveChanged(!was);
        }

        internal void SetParentRaw(Transform p)
        {
            if (parentTr != null)
                parentTr.children.Remove(this);
            parentTr = p;
            if (p != null)
                p.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // Path below this transform, e.g. "Scroll/Grid"; inactive children are found too.
        public Transform Find(string n)
        {
            var t = this;
            foreach (var part in n.Split('/'))
            {
                t = t.children.Find(c => c.gameObject.name == part);
                if (t == null)
                    return null;
            }
            return t;
        }

        public Transform FindChild(string n)
        {
            return Find(n);
        }

        public void DetachChildren()
        {
            foreach (var c in children.ToArray())
                c.SetParent(null, true);
        }

        public void Translate(Vector3 translation)
        {
            Translate(translation, Space.Self);
        }

        public void Translate(float x, float y, float z)
        {
            Translate(new Vector3(x, y, z), Space.Self);
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position += relativeTo == Space.Self ? rotation * translation : translation;
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers, Space.Self);
        }

        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            var q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self)
                localRotation = localRotation * q;
            else
                rotation = q * rotation;
        }

        public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self)
                localRotation = localRotation * q;
            else
                rotation = q * rotation;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }
}
