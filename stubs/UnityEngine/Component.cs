// Stand-in for the Unity engine (UnityEngine.Component, UnityEngine.Behaviour): parts attached to a GameObject; behaviours can be enabled and disabled.
using System;

namespace UnityEngine {
    public class Component : Object {
        internal GameObject m_GameObject;

        public GameObject gameObject { get { return m_GameObject; } }

        public Transform transform { get { return m_GameObject != null ? m_GameObject.transform : null; } }

        internal override string GetName() { return m_GameObject != null ? m_GameObject.name : base.GetName(); }

        internal override void SetName(string value) {
            if (m_GameObject != null) m_GameObject.name = value;
            else base.SetName(value);
        }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public T GetComponentInChildren<T>() { return m_GameObject.GetComponentInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>() { return m_GameObject.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_GameObject.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_GameObject.GetComponentInParent<T>(); }

        // The GameObject became active or inactive in the hierarchy (scripts run Awake/OnEnable/OnDisable).
        internal virtual void OnHierarchyActiveChanged(bool active) {
        }

        // The component is being destroyed (scripts run OnDestroy).
        internal virtual void OnDestroyed() {
        }

        // Destroy(component): OnDisable and OnDestroy, then the component leaves its GameObject.
        internal override void DestroyNow() {
            if (m_Destroyed) return;
            if (this is Transform) {
                Debug.LogError("Can't destroy Transform component of '" + name + "'. If you want to destroy the game object, please call 'Destroy' on the game object instead.");
                m_DestroyQueued = false;
                return;
            }
            OnHierarchyActiveChanged(false);
            OnDestroyed();
            if (m_GameObject != null) m_GameObject.m_Components.Remove(this);
            m_Destroyed = true;
        }
    }

    public class Behaviour : Component {
        internal bool m_Enabled = true;

        public bool enabled {
            get { return m_Enabled; }
            set {
                if (m_Enabled == value) return;
                m_Enabled = value;
                OnEnabledChanged();
            }
        }

        // True once the behaviour is enabled on an object active in the hierarchy.
        public bool isActiveAndEnabled {
            get { return m_Enabled && m_GameObject != null && m_GameObject.activeInHierarchy; }
        }

        internal virtual void OnEnabledChanged() {
        }
    }
}
