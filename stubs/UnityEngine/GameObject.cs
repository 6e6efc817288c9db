// Stand-in for the Unity engine (UnityEngine.GameObject): named objects holding components, with active state, layer, tag and Find.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public sealed class GameObject : Object {
        internal readonly List<Component> m_Components = new List<Component>();
        Transform m_Transform;
        bool m_ActiveSelf = true;
        // The active state the components were last told about (Awake/OnEnable/OnDisable).
        internal bool m_ActiveNotified;
        internal bool m_DontDestroyOnLoad;

        /// <summary>
        /// Unity also has a parameterless GameObject constructor, which names the object "New Game
        /// Object"; this stub does not have one.
        /// </summary>
        public GameObject(string name) : this(name, false, true) {
        }

        public GameObject(string name, params Type[] components) : this(name, HasRectTransform(components), true) {
            foreach (Type t in components) {
                if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
            }
        }

        internal GameObject(string name, bool rectTransform, bool active) {
            this.name = name;
            m_ActiveSelf = active;
            m_Transform = rectTransform ? new RectTransform() : new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            m_ActiveNotified = active;
            PlayerLoop.AddGameObject(this);
        }

        static bool HasRectTransform(Type[] components) {
            return components != null && Array.IndexOf(components, typeof(RectTransform)) >= 0;
        }

        public Transform transform { get { return m_Transform; } }

        public GameObject gameObject { get { return this; } }

        /// <summary>
        /// Any int is stored here. Unity accepts only layers 0 to 31 and logs an error for a value
        /// outside that range.
        /// </summary>
        public int layer { get; set; }

        // A view names it ("tag"); Camera.main looks for "MainCamera".
        public string tag { get; set; } = "Untagged";

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy {
            get {
                for (Transform t = m_Transform; t != null; t = t.m_Parent) {
                    if (!t.m_GameObject.m_ActiveSelf) return false;
                }
                return true;
            }
        }

        public void SetActive(bool value) {
            if (m_ActiveSelf == value) return;
            m_ActiveSelf = value;
            RefreshActive();
        }

        internal void SetActiveSelfOnly(bool value) {
            m_ActiveSelf = value;
            m_ActiveNotified = activeInHierarchy;
        }

        // Tells components and children about a change of activeInHierarchy (Awake, OnEnable, OnDisable).
        internal void RefreshActive() {
            if (m_Destroyed) return;
            bool now = activeInHierarchy;
            if (now == m_ActiveNotified) return;
            m_ActiveNotified = now;
            foreach (Component c in m_Components.ToArray()) {
                if (activeInHierarchy != now || m_Destroyed) return;
                if (!c.m_Destroyed) c.OnHierarchyActiveChanged(now);
            }
            foreach (Transform child in m_Transform.m_Children.ToArray()) {
                if (activeInHierarchy != now) return;
                child.m_GameObject.RefreshActive();
            }
        }

        public T AddComponent<T>() where T : Component {
            return (T)AddComponent(typeof(T));
        }

        // Creates the component; on an object active in the hierarchy its Awake and OnEnable run at once.
        public Component AddComponent(Type componentType) {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract) {
                Debug.LogError("AddComponent asking for invalid type " + componentType);
                return null;
            }
            if (componentType == typeof(Transform)) return null;
            if (componentType == typeof(RectTransform)) {
                if (!(m_Transform is RectTransform)) ReplaceTransform();
                return m_Transform;
            }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true)) {
                foreach (Type t in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 }) {
                    if (t != null && GetComponent(t) == null) AddComponent(t);
                }
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (m_ActiveNotified) c.OnHierarchyActiveChanged(true);
            return c;
        }

        internal void Attach(Component c) {
            c.m_GameObject = this;
            m_Components.Add(c);
            MonoBehaviour script = c as MonoBehaviour;
            if (script != null) PlayerLoop.AddScript(script);
        }

        // A RectTransform takes the place of the plain Transform, keeping hierarchy and local values.
        void ReplaceTransform() {
            Transform old = m_Transform;
            RectTransform rt = new RectTransform();
            rt.m_GameObject = this;
            rt.m_Parent = old.m_Parent;
            rt.CopyLocalValues(old);
            if (rt.m_Parent != null) rt.m_Parent.m_Children[rt.m_Parent.m_Children.IndexOf(old)] = rt;
            rt.m_Children.AddRange(old.m_Children);
            foreach (Transform child in rt.m_Children) child.m_Parent = rt;
            old.m_Children.Clear();
            old.m_Destroyed = true;
            m_Components[0] = rt;
            m_Transform = rt;
        }

        public T GetComponent<T>() {
            foreach (Component c in m_Components) {
                if (c is T) return (T)(object)c;
            }
            return default(T);
        }

        /// <summary>
        /// This overload is internal in this stub, while Unity's GameObject.GetComponent(Type) is
        /// public, so code outside this assembly cannot call it.
        /// </summary>
        internal Component GetComponent(Type type) {
            foreach (Component c in m_Components) {
                if (type.IsInstanceOfType(c)) return c;
            }
            return null;
        }

        public T[] GetComponents<T>() {
            List<T> result = new List<T>();
            foreach (Component c in m_Components) {
                if (c is T) result.Add((T)(object)c);
            }
            return result.ToArray();
        }

        // Depth first, this object first; inactive objects are skipped unless includeInactive.
        internal T GetComponentInChildren<T>(bool includeInactive) {
            if (!includeInactive && !activeInHierarchy) return default(T);
            T found = GetComponent<T>();
            if (found != null) return found;
            foreach (Transform child in m_Transform.m_Children) {
                found = child.m_GameObject.GetComponentInChildren<T>(includeInactive);
                if (found != null) return found;
            }
            return default(T);
        }

        public T[] GetComponentsInChildren<T>() {
            return GetComponentsInChildren<T>(false);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive) {
            List<T> result = new List<T>();
            CollectInChildren(result, includeInactive);
            return result.ToArray();
        }

        void CollectInChildren<T>(List<T> result, bool includeInactive) {
            if (!includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_Components) {
                if (c is T) result.Add((T)(object)c);
            }
            foreach (Transform child in m_Transform.m_Children) child.m_GameObject.CollectInChildren(result, includeInactive);
        }

        // This object first, then its parents; only objects active in the hierarchy.
        internal T GetComponentInParent<T>() {
            for (Transform t = m_Transform; t != null; t = t.m_Parent) {
                if (!t.m_GameObject.activeInHierarchy) continue;
                T found = t.m_GameObject.GetComponent<T>();
                if (found != null) return found;
            }
            return default(T);
        }

        // An active object by name; "a/b" is a path of names upward from the object (a leading '/' means from a root).
        public static GameObject Find(string name) {
            if (name == null) return null;
            bool fromRoot = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            foreach (GameObject go in PlayerLoop.LiveGameObjects()) {
                if (go.name != parts[parts.Length - 1] || !go.activeInHierarchy) continue;
                Transform t = go.m_Transform;
                int i = parts.Length - 2;
                while (i >= 0 && t.m_Parent != null && t.m_Parent.name == parts[i]) {
                    t = t.m_Parent;
                    i--;
                }
                if (i < 0 && (!fromRoot || t.m_Parent == null)) return go;
            }
            return null;
        }

        // Destroys this object and its children: OnDisable for enabled scripts, then OnDestroy for those that woke.
        internal override void DestroyNow() {
            if (m_Destroyed) return;
            List<GameObject> tree = new List<GameObject>();
            CollectTree(tree);
            foreach (GameObject go in tree) {
                go.m_ActiveNotified = false;
                foreach (Component c in go.m_Components.ToArray()) {
                    if (!c.m_Destroyed) c.OnHierarchyActiveChanged(false);
                }
            }
            foreach (GameObject go in tree) {
                foreach (Component c in go.m_Components.ToArray()) {
                    if (!c.m_Destroyed) c.OnDestroyed();
                }
            }
            foreach (GameObject go in tree) {
                foreach (Component c in go.m_Components) c.m_Destroyed = true;
                go.m_Destroyed = true;
            }
            Transform parent = m_Transform.m_Parent;
            if (!ReferenceEquals(parent, null)) {
                parent.m_Children.Remove(m_Transform);
                if (!parent.m_Destroyed) parent.ChildrenChanged();
            }
        }

        void CollectTree(List<GameObject> tree) {
            tree.Add(this);
            foreach (Transform child in m_Transform.m_Children) child.m_GameObject.CollectTree(tree);
        }
    }
}
