// Stand-in for the Unity engine (UnityEngine.MonoBehaviour): scripts with Unity's lifecycle messages, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class MonoBehaviour : Behaviour {
        internal ScriptMethods m_Methods;
        internal bool m_Awoken;
        internal bool m_EnableCalled;
        internal bool m_Started;

        internal ScriptMethods Methods {
            get {
                if (m_Methods == null) m_Methods = ScriptMethods.For(GetType());
                return m_Methods;
            }
        }

        // Calls a lifecycle message; an exception is logged and the caller goes on, as in Unity.
        internal object Call(MethodInfo method, object[] args) {
            if (method == null) return null;
            try {
                return method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            } catch (Exception e) {
                Debug.LogException(e, this);
                return null;
            }
        }

        internal override void OnHierarchyActiveChanged(bool active) {
            if (active) {
                if (!m_Awoken) {
                    m_Awoken = true;
                    Call(Methods.Awake, null);
                    if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy) return;
                }
                if (m_Enabled && !m_EnableCalled) DoEnable();
            } else {
                if (m_EnableCalled) DoDisable();
                StopAllCoroutines();
            }
        }

        internal override void OnEnabledChanged() {
            if (!m_Awoken || m_Destroyed || !m_GameObject.m_ActiveNotified) return;
            if (m_Enabled && !m_EnableCalled) DoEnable();
            else if (!m_Enabled && m_EnableCalled) DoDisable();
        }

        void DoEnable() {
            m_EnableCalled = true;
            if (!m_Started) PlayerLoop.QueueStart(this);
            Call(Methods.OnEnable, null);
        }

        void DoDisable() {
            m_EnableCalled = false;
            Call(Methods.OnDisable, null);
        }

        internal override void OnDestroyed() {
            StopAllCoroutines();
            PlayerLoop.CancelInvokes(this, null);
            if (m_Awoken) Call(Methods.OnDestroy, null);
        }

        // Start runs once, before the first Update, while enabled; an IEnumerator Start runs as a coroutine.
        internal void RunStart() {
            if (m_Started || m_Destroyed || !m_EnableCalled) return;
            m_Started = true;
            IEnumerator routine = Call(Methods.Start, null) as IEnumerator;
            if (routine != null && !m_Destroyed) StartCoroutine(routine);
        }

        // Runs up to the routine's first yield now, then on later frames.
        public Coroutine StartCoroutine(IEnumerator routine) {
            if (routine == null) {
                Debug.LogError("Coroutine routine is null");
                return null;
            }
            if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy) {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return PlayerLoop.StartCoroutine(this, routine, null);
        }

        // Starts the IEnumerator method of that name (no parameters).
        public Coroutine StartCoroutine(string methodName) {
            // Only a method with no parameters is looked up. Unity also has StartCoroutine(string,
            // object), which passes one argument to the method; this stub does not have it.
            MethodInfo method = ScriptMethods.Find(GetType(), methodName, Type.EmptyTypes);
            if (method == null || !typeof(IEnumerator).IsAssignableFrom(method.ReturnType)) {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine = Call(method, null) as IEnumerator;
            if (routine == null) return null;
            if (m_Destroyed || m_GameObject == null || !m_GameObject.activeInHierarchy) {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return PlayerLoop.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(Coroutine routine) {
            if (routine != null && ReferenceEquals(routine.m_Owner, this)) routine.Stop();
        }

        public void StopCoroutine(IEnumerator routine) {
            foreach (Coroutine c in PlayerLoop.Coroutines()) {
                if (ReferenceEquals(c.m_Owner, this) && c.m_Routine == routine) c.Stop();
            }
        }

        public void StopAllCoroutines() {
            foreach (Coroutine c in PlayerLoop.Coroutines()) {
                if (ReferenceEquals(c.m_Owner, this)) c.Stop();
            }
        }

        // Calls the method of that name after time seconds (scaled time).
        public void Invoke(string methodName, float time) {
            PlayerLoop.AddInvoke(this, methodName, time, -1f);
        }

        // Calls the method after time seconds, then every repeatRate seconds.
        public void InvokeRepeating(string methodName, float time, float repeatRate) {
            PlayerLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        /// <summary>
        /// Only cancelling by name is offered here. Unity also has a parameterless CancelInvoke
        /// that cancels every pending Invoke on the script; this stub does not have it.
        /// </summary>
        public void CancelInvoke(string methodName) {
            PlayerLoop.CancelInvokes(this, methodName);
        }
    }

    // The lifecycle messages a script class declares (private or public, anywhere in its class chain).
    internal sealed class ScriptMethods {
        static readonly Dictionary<Type, ScriptMethods> s_Cache = new Dictionary<Type, ScriptMethods>();
        static readonly Type[] s_Bool = { typeof(bool) };

        internal MethodInfo Awake, Start, Update, LateUpdate, FixedUpdate, OnEnable, OnDisable, OnDestroy;
        internal MethodInfo OnApplicationPause, OnApplicationFocus, OnApplicationQuit, OnTransformChildrenChanged, OnGUI, OnDrawGizmos;

        internal static ScriptMethods For(Type type) {
            ScriptMethods m;
            if (s_Cache.TryGetValue(type, out m)) return m;
            m = new ScriptMethods();
            m.Awake = Find(type, "Awake", Type.EmptyTypes);
            m.Start = Find(type, "Start", Type.EmptyTypes);
            m.Update = Find(type, "Update", Type.EmptyTypes);
            m.LateUpdate = Find(type, "LateUpdate", Type.EmptyTypes);
            m.FixedUpdate = Find(type, "FixedUpdate", Type.EmptyTypes);
            m.OnEnable = Find(type, "OnEnable", Type.EmptyTypes);
            m.OnDisable = Find(type, "OnDisable", Type.EmptyTypes);
            m.OnDestroy = Find(type, "OnDestroy", Type.EmptyTypes);
            m.OnApplicationPause = Find(type, "OnApplicationPause", s_Bool);
            m.OnApplicationFocus = Find(type, "OnApplicationFocus", s_Bool);
            m.OnApplicationQuit = Find(type, "OnApplicationQuit", Type.EmptyTypes);
            m.OnTransformChildrenChanged = Find(type, "OnTransformChildrenChanged", Type.EmptyTypes);
            m.OnGUI = Find(type, "OnGUI", Type.EmptyTypes);
            m.OnDrawGizmos = Find(type, "OnDrawGizmos", Type.EmptyTypes);
            s_Cache[type] = m;
            return m;
        }

        // The most derived declaration below MonoBehaviour; abstract methods do not count.
        internal static MethodInfo Find(Type type, string name, Type[] parameters) {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType) {
                MethodInfo m = t.GetMethod(name, flags, null, parameters, null);
                if (m != null) return m.IsAbstract || m.IsGenericMethodDefinition ? null : m;
            }
            return null;
        }
    }
}
