// Stand-in for the Unity engine (UnityEngine.Transform): the hierarchy (parent, children by index and name) and position, rotation and scale, local and world.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
    public class Transform : Component, IEnumerable {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        internal Vector3 m_LocalPosition;
        internal Quaternion m_LocalRotation = Quaternion.identity;
        internal Vector3 m_LocalScale = Vector3.one;

        internal Transform() {
        }

        public Transform parent {
            get { return m_Parent; }
            set { SetParent(value, true); }
        }

        internal Transform Root() {
            Transform t = this;
            while (t.m_Parent != null) t = t.m_Parent;
            return t;
        }

        public void SetParent(Transform parent) {
            SetParent(parent, true);
        }

        // worldPositionStays: keep the world position, rotation and scale; otherwise keep the local values.
        public void SetParent(Transform parent, bool worldPositionStays) {
            if (ReferenceEquals(parent, m_Parent)) return;
            for (Transform t = parent; t != null; t = t.m_Parent) {
                if (ReferenceEquals(t, this)) {
                    Debug.LogError("Cannot make a transform a child of itself or of one of its children: " + name);
                    return;
                }
            }
            Vector3 worldPos = position;
            Quaternion worldRot = rotation;
            Vector3 worldScale = lossyScale;
            Transform oldParent = m_Parent;
            if (oldParent != null) oldParent.m_Children.Remove(this);
            m_Parent = parent;
            if (parent != null) parent.m_Children.Add(this);
            if (worldPositionStays) {
                rotation = worldRot;
                Vector3 ps = parent != null ? parent.lossyScale : Vector3.one;
                m_LocalScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
                position = worldPos;
            }
            // Unlike Unity, the moved transform and its descendants get no
            // OnTransformParentChanged here; only the old and new parents get
            // OnTransformChildrenChanged.
            if (oldParent != null) oldParent.ChildrenChanged();
            if (parent != null) parent.ChildrenChanged();
            m_GameObject.RefreshActive();
        }

        static float Div(float a, float b) { return b != 0f ? a / b : a; }

        internal void ChildrenChanged() {
            foreach (Component c in m_GameObject.m_Components.ToArray()) {
                MonoBehaviour s = c as MonoBehaviour;
                if (!ReferenceEquals(s, null) && s.m_EnableCalled) s.Call(s.Methods.OnTransformChildrenChanged, null);
            }
        }

        public int childCount { get { return m_Children.Count; } }

        /// <summary>
        /// An index out of range throws the list's ArgumentOutOfRangeException here; Unity throws a
        /// UnityException saying the child is out of bounds.
        /// </summary>
        public Transform GetChild(int index) { return m_Children[index]; }

        // Enumerates the children (a snapshot taken when the loop starts).
        public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }

        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        public void SetSiblingIndex(int index) {
            // A root transform's call is ignored here, whereas Unity reorders the scene's root
            // objects.
            if (m_Parent == null) return;
            List<Transform> siblings = m_Parent.m_Children;
            siblings.Remove(this);
            if (index < 0) index = 0;
            if (index > siblings.Count) index = siblings.Count;
            siblings.Insert(index, this);
        }

        // A descendant by a path of child names separated by '/' (inactive children included).
        public Transform Find(string n) {
            if (n == null) return null;
            Transform current = this;
            foreach (string part in n.Split('/')) {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform child in current.m_Children) {
                    if (child.name == part) {
                        next = child;
                        break;
                    }
                }
                if (next == null) return null;
                current = next;
            }
            return current;
        }

        public Vector3 localPosition {
            get { return GetLocalPosition(); }
            set { SetLocalPosition(value); }
        }

        internal virtual Vector3 GetLocalPosition() { return m_LocalPosition; }
        internal virtual void SetLocalPosition(Vector3 value) { m_LocalPosition = value; }

        public Quaternion localRotation {
            get { return m_LocalRotation; }
            set { m_LocalRotation = value; }
        }

        public Vector3 localScale {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        public Vector3 localEulerAngles {
            get { return m_LocalRotation.eulerAngles; }
            set { m_LocalRotation = Quaternion.Euler(value); }
        }

        public Vector3 position {
            get { return m_Parent != null ? m_Parent.TransformPoint(localPosition) : localPosition; }
            set { localPosition = m_Parent != null ? m_Parent.InverseTransformPoint(value) : value; }
        }

        public Quaternion rotation {
            get { return m_Parent != null ? m_Parent.rotation * m_LocalRotation : m_LocalRotation; }
            set { m_LocalRotation = m_Parent != null ? Quaternion.Inverse(m_Parent.rotation) * value : value; }
        }

        /// <summary>
        /// Internal and read-only here, like TransformPoint below; in Unity both lossyScale and
        /// TransformPoint are public.
        /// </summary>
        internal Vector3 lossyScale {
            get { return m_Parent != null ? Vector3.Scale(m_Parent.lossyScale, m_LocalScale) : m_LocalScale; }
        }

        // Local point to world space through the parent chain (scale, then rotation, then translation at each level).
        internal Vector3 TransformPoint(Vector3 point) {
            Vector3 p = localPosition + m_LocalRotation * Vector3.Scale(m_LocalScale, point);
            return m_Parent != null ? m_Parent.TransformPoint(p) : p;
        }

        public Vector3 InverseTransformPoint(Vector3 position) {
            Vector3 p = m_Parent != null ? m_Parent.InverseTransformPoint(position) : position;
            p = Quaternion.Inverse(m_LocalRotation) * (p - localPosition);
            return new Vector3(Div(p.x, m_LocalScale.x), Div(p.y, m_LocalScale.y), Div(p.z, m_LocalScale.z));
        }

        public Matrix4x4 worldToLocalMatrix {
            get {
                Matrix4x4 local = Matrix4x4.InverseTRS(localPosition, m_LocalRotation, m_LocalScale);
                return m_Parent != null ? local * m_Parent.worldToLocalMatrix : local;
            }
        }

        // Moves by translation in local axes (rotation applied, scale not), as Space.Self.
        public void Translate(Vector3 translation) {
            position = position + rotation * translation;
        }

        // Turns so that the forward (z) axis points at the target, keeping world up as up.
        public void LookAt(Transform target) {
            Vector3 forward = (target.position - position).normalized;
            if (forward.sqrMagnitude < 1E-10f) return;
            Vector3 right = Vector3.Cross(Vector3.up, forward);
            if (right.sqrMagnitude < 1E-10f) right = Vector3.Cross(Vector3.forward, forward);
            right = right.normalized;
            Vector3 up = Vector3.Cross(forward, right);
            rotation = FromAxes(right, up, forward);
        }

        // The rotation whose x, y, z axes are the given orthonormal vectors.
        static Quaternion FromAxes(Vector3 x, Vector3 y, Vector3 z) {
            float trace = x.x + y.y + z.z;
            if (trace > 0f) {
                float s = 0.5f / Mathf.Sqrt(trace + 1f);
                return new Quaternion((y.z - z.y) * s, (z.x - x.z) * s, (x.y - y.x) * s, 0.25f / s);
            }
            if (x.x > y.y && x.x > z.z) {
                float s = 2f * Mathf.Sqrt(1f + x.x - y.y - z.z);
                return new Quaternion(0.25f * s, (y.x + x.y) / s, (z.x + x.z) / s, (y.z - z.y) / s);
            }
            if (y.y > z.z) {
                float s = 2f * Mathf.Sqrt(1f + y.y - x.x - z.z);
                return new Quaternion((y.x + x.y) / s, 0.25f * s, (z.y + y.z) / s, (z.x - x.z) / s);
            }
            float t = 2f * Mathf.Sqrt(1f + z.z - x.x - y.y);
            return new Quaternion((z.x + x.z) / t, (z.y + y.z) / t, 0.25f * t, (x.y - y.x) / t);
        }

        // Takes the local position, rotation and scale (and, for a RectTransform, its layout) of another transform.
        internal virtual void CopyLocalValues(Transform from) {
            m_LocalPosition = from.localPosition;
            m_LocalRotation = from.m_LocalRotation;
            m_LocalScale = from.m_LocalScale;
        }
    }
}
