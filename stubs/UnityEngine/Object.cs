// Stand-in for the Unity engine (UnityEngine.Object): base of engine objects: names, instance ids, "fake null" once destroyed, Destroy, Find and Instantiate.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public class Object {
        static int s_NextInstanceID;

        int m_InstanceID;
        string m_Name = "";
        internal bool m_Destroyed;
        internal bool m_DestroyQueued;

        public Object() {
            m_InstanceID = ++s_NextInstanceID;
        }

        public string name {
            get { return GetName(); }
            set { SetName(value); }
        }

        internal virtual string GetName() { return m_Name; }
        internal virtual void SetName(string value) { m_Name = value; }

        public HideFlags hideFlags { get; set; }

        public int GetInstanceID() { return m_InstanceID; }

        internal static bool IsNull(Object o) {
            return ReferenceEquals(o, null) || o.m_Destroyed;
        }

        // A destroyed object compares equal to null and converts to false, as in Unity.
        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        public static bool operator ==(Object x, Object y) {
            bool xNull = IsNull(x);
            bool yNull = IsNull(y);
            if (xNull || yNull) return xNull && yNull;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public override bool Equals(object other) {
            Object o = other as Object;
            if (ReferenceEquals(o, null) && other != null) return false;
            return this == o;
        }

        public override int GetHashCode() { return m_InstanceID; }

        public override string ToString() {
            if (m_Destroyed) return "null";
            return name + " (" + GetType().FullName + ")";
        }

        // Removes a GameObject (with its children) or a component at the end of the current frame.
        public static void Destroy(Object obj) {
            if (IsNull(obj) || obj.m_DestroyQueued) return;
            obj.m_DestroyQueued = true;
            PlayerLoop.QueueDestroy(obj);
        }

        public static void DestroyImmediate(Object obj) {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }

        // Runs the destruction: OnDisable/OnDestroy for components, then the object is gone.
        internal virtual void DestroyNow() {
            m_Destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target) {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            if (go != null) go.transform.Root().gameObject.m_DontDestroyOnLoad = true;
        }

        // The first live object of the type on an active GameObject.
        public static Object FindObjectOfType(Type type) {
            Object[] found = FindObjects(type, true);
            return found.Length > 0 ? found[0] : null;
        }

        // Every live object of the type on active GameObjects.
        public static Object[] FindObjectsOfType(Type type) {
            return FindObjects(type, false);
        }

        static Object[] FindObjects(Type type, bool firstOnly) {
            List<Object> result = new List<Object>();
            foreach (GameObject go in PlayerLoop.LiveGameObjects()) {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) {
                    result.Add(go);
                } else {
                    foreach (Component c in go.m_Components) {
                        if (!c.m_Destroyed && type.IsInstanceOfType(c)) result.Add(c);
                    }
                }
                if (firstOnly && result.Count > 0) break;
            }
            // The array's element type is the type asked for, as in Unity, so (GameObject[]) casts work.
            Object[] array = typeof(Object).IsAssignableFrom(type) ? (Object[])Array.CreateInstance(type, result.Count) : new Object[result.Count];
            result.CopyTo(array);
            return array;
        }

        // A GameObject (or a component: its GameObject) is copied with its whole tree; other objects are copied as they are.
        public static Object Instantiate(Object original) {
            return ObjectCloner.Clone(original, null);
        }

        public static T Instantiate<T>(T original) where T : Object {
            return (T)ObjectCloner.Clone(original, null);
        }

        // The copy keeps its local position, rotation and scale under the new parent.
        public static T Instantiate<T>(T original, Transform parent) where T : Object {
            return (T)ObjectCloner.Clone(original, parent);
        }

        // Copy of an object that is neither a GameObject nor a component (materials and other assets).
        internal virtual Object CloneAsset() {
            Object copy = (Object)MemberwiseClone();
            copy.m_InstanceID = ++s_NextInstanceID;
            copy.m_DestroyQueued = false;
            return copy;
        }
    }
}
