// Stand-in for the Unity engine's player loop (not a Unity API): the host calls RunFrame once a frame; it runs the scripts' lifecycle, coroutines, Invoke and the end-of-frame destroys.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public static class PlayerLoop {
        sealed class InvokeEntry {
            internal MonoBehaviour owner;
            internal string method;
            internal float time;
            internal float rate;
            internal int frame;
            internal bool cancelled;
        }

        static readonly List<GameObject> s_GameObjects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Scripts = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<Object> s_DestroyQueue = new List<Object>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();
        static bool s_InFrame;
        static bool s_InEndOfFrame;
        static float s_FixedTime;

        // One frame: advances Time by deltaTime (scaled by Time.timeScale), then async operations, pending Start
        // calls, FixedUpdate steps, Update, due Invokes and coroutines, LateUpdate, OnGUI, end-of-frame coroutines,
        // and last the destroys requested during the frame.
        public static void RunFrame(float deltaTime) {
            if (deltaTime < 0f) deltaTime = 0f;
            s_InFrame = true;
            try {
                Time.frameCount++;
                Time.unscaledDeltaTime = deltaTime;
                Time.unscaledTime += deltaTime;
                // realtimeSinceStartup moves by the host's step rather than by wall-clock time as
                // in Unity, so it stands still while no frames run.
                Time.realtimeSinceStartup += deltaTime;
                // Time.deltaTime is the host's step times timeScale with no upper limit, whereas
                // Unity caps it at Time.maximumDeltaTime; only the fixed-step accumulator in
                // RunFixedUpdates is capped here.
                Time.deltaTime = deltaTime * Time.timeScale;
                Time.time += Time.deltaTime;

                foreach (AsyncOperation op in s_Operations.ToArray()) {
                    if (!op.isDone) op.Advance();
                }
                RunStarts();
                RunFixedUpdates();
                RunStarts();
                RunScripts(UpdateMethod);
                RunInvokes();
                RunCoroutines(false);
                RunScripts(LateUpdateMethod);
                RunScripts(OnGUIMethod);
                s_InEndOfFrame = true;
                RunCoroutines(true);
                s_InEndOfFrame = false;
                RunDestroys();
                Input.EndFrame();

                s_GameObjects.RemoveAll(go => go.m_Destroyed);
                s_Scripts.RemoveAll(s => s.m_Destroyed);
                s_Coroutines.RemoveAll(c => c.m_Finished);
                s_Invokes.RemoveAll(e => e.cancelled);
                s_Operations.RemoveAll(op => op.isDone);
            } finally {
                s_InFrame = false;
                s_InEndOfFrame = false;
            }
        }

        // Destroys every live object and clears scheduled work, time and input, so that a test starts clean.
        public static void Reset() {
            foreach (GameObject go in s_GameObjects.ToArray()) {
                if (!go.m_Destroyed && go.transform.m_Parent == null) go.DestroyNow();
            }
            foreach (GameObject go in s_GameObjects) go.m_Destroyed = true;
            s_GameObjects.Clear();
            s_Scripts.Clear();
            s_PendingStart.Clear();
            s_DestroyQueue.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_Operations.Clear();
            s_FixedTime = 0f;
            Time.Reset();
            Input.Reset();
        }

        // Sends the messages of the app going to the background (pause true) or coming back, in Unity's order on
        // a device: OnApplicationFocus(false) then OnApplicationPause(true); OnApplicationPause(false) then
        // OnApplicationFocus(true). The host's entry (not Unity API).
        public static void SendApplicationPause(bool pause) {
            object[] paused = { pause }, focused = { !pause };
            if (pause) SendMessage(m => m.OnApplicationFocus, focused);
            SendMessage(m => m.OnApplicationPause, paused);
            if (!pause) SendMessage(m => m.OnApplicationFocus, focused);
        }

        internal static void SendMessage(Func<ScriptMethods, MethodInfo> pick, object[] args) {
            foreach (MonoBehaviour s in s_Scripts.ToArray()) {
                if (s.m_Destroyed || !s.m_Awoken || !s.gameObject.activeInHierarchy) continue;
                MethodInfo m = pick(s.Methods);
                if (m != null) s.Call(m, args);
            }
        }

        static MethodInfo UpdateMethod(ScriptMethods m) { return m.Update; }
        static MethodInfo LateUpdateMethod(ScriptMethods m) { return m.LateUpdate; }
        static MethodInfo FixedUpdateMethod(ScriptMethods m) { return m.FixedUpdate; }
        static MethodInfo OnGUIMethod(ScriptMethods m) { return m.OnGUI; }

        static void RunStarts() {
            while (s_PendingStart.Count > 0) {
                MonoBehaviour[] batch = s_PendingStart.ToArray();
                s_PendingStart.Clear();
                foreach (MonoBehaviour s in batch) s.RunStart();
            }
        }

        static void RunScripts(Func<ScriptMethods, MethodInfo> pick) {
            foreach (MonoBehaviour s in s_Scripts.ToArray()) {
                if (s.m_Destroyed || !s.m_Started || !s.m_EnableCalled) continue;
                MethodInfo m = pick(s.Methods);
                if (m != null) s.Call(m, null);
            }
        }

        // Fixed steps of Time.fixedDeltaTime over the scaled time (at most a third of a second a frame).
        static void RunFixedUpdates() {
            s_FixedTime += Time.deltaTime;
            // The cap is Unity's default Time.maximumDeltaTime, hard-coded here rather than read
            // from a setting.
            if (s_FixedTime > 0.33333334f) s_FixedTime = 0.33333334f;
            float frameDelta = Time.deltaTime;
            while (s_FixedTime >= Time.fixedDeltaTime) {
                s_FixedTime -= Time.fixedDeltaTime;
                Time.deltaTime = Time.fixedDeltaTime;
                RunScripts(FixedUpdateMethod);
            }
            Time.deltaTime = frameDelta;
        }

        static void RunInvokes() {
            foreach (InvokeEntry e in s_Invokes.ToArray()) {
                if (e.cancelled) continue;
                if (e.owner.m_Destroyed) {
                    e.cancelled = true;
                    continue;
                }
                if (Time.frameCount < e.frame || Time.time < e.time) continue;
                if (e.rate > 0f) e.time += e.rate;
                else e.cancelled = true;
                MethodInfo m = ScriptMethods.Find(e.owner.GetType(), e.method, Type.EmptyTypes);
                if (m == null) Debug.LogError("Trying to Invoke method: " + e.owner.GetType().Name + "." + e.method + " couldn't be called.");
                else e.owner.Call(m, null);
            }
        }

        static void RunCoroutines(bool endOfFrame) {
            foreach (Coroutine c in s_Coroutines.ToArray()) {
                if (c.IsDue(endOfFrame)) c.Step();
            }
        }

        static void RunDestroys() {
            while (s_DestroyQueue.Count > 0) {
                Object[] batch = s_DestroyQueue.ToArray();
                s_DestroyQueue.Clear();
                foreach (Object o in batch) {
                    if (!o.m_Destroyed) o.DestroyNow();
                }
            }
        }

        internal static void AddGameObject(GameObject go) { s_GameObjects.Add(go); }

        internal static IEnumerable<GameObject> LiveGameObjects() {
            for (int i = 0; i < s_GameObjects.Count; i++) {
                if (!s_GameObjects[i].m_Destroyed) yield return s_GameObjects[i];
            }
        }

        internal static void AddScript(MonoBehaviour script) { s_Scripts.Add(script); }

        internal static void QueueStart(MonoBehaviour script) { s_PendingStart.Add(script); }

        internal static void QueueDestroy(Object obj) { s_DestroyQueue.Add(obj); }

        internal static void AddOperation(AsyncOperation op) { s_Operations.Add(op); }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, System.Collections.IEnumerator routine, string methodName) {
            Coroutine c = new Coroutine(owner, routine, methodName);
            s_Coroutines.Add(c);
            c.Step();
            return c;
        }

        internal static Coroutine[] Coroutines() { return s_Coroutines.ToArray(); }

        // The frame whose end-of-frame pass resumes a WaitForEndOfFrame yielded now.
        internal static int EndOfFrameTarget() {
            return s_InFrame && !s_InEndOfFrame ? Time.frameCount : Time.frameCount + 1;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate) {
            InvokeEntry e = new InvokeEntry();
            e.owner = owner;
            e.method = method;
            e.time = Time.time + time;
            e.rate = rate;
            e.frame = Time.frameCount + 1;
            s_Invokes.Add(e);
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method) {
            foreach (InvokeEntry e in s_Invokes) {
                if (ReferenceEquals(e.owner, owner) && (method == null || e.method == method)) e.cancelled = true;
            }
        }
    }
}
