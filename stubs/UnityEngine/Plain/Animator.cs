// Stand-in for the Unity engine (UnityEngine.Animator): an animator whose states are the clips a view gives it; it plays them over the frames from a hidden runner object and raises their animation events; it moves nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
    public class Animator : Behaviour {
        static readonly List<Animator> s_Playing = new List<Animator>();
        static AnimatorRunner s_Runner;

        // Serialized, as a view sets them: the clips of the controller, each the state of its name. The first is
        // the default state, played from its start whenever the animator is enabled; a trigger set, or Play,
        // enters the state of that name.
        [SerializeField]
        private AnimationClip[] m_Clips;
        // UnscaledTime plays the clips in real time, whatever Time.timeScale is.
        [SerializeField]
        private AnimatorUpdateMode m_UpdateMode;
        // Serialized, as a view sets them: the controller's transitions, each entering its state when its
        // integer parameter is set to its value.
        [SerializeField]
        private AnimatorTransition[] m_Transitions;

        private string m_State;
        private AnimationClip m_Clip;
        private float m_Time;
        private int m_NextEvent;

        private readonly Dictionary<string, int> m_Integers = new Dictionary<string, int>();

        private readonly HashSet<string> m_Triggers = new HashSet<string>();

        public void Play(string stateName) {
            Play(stateName, -1, float.NegativeInfinity);
        }

        // layer -1 is the first layer holding the state; normalizedTime negative-infinity keeps the
        // state's current time.
        public void Play(string stateName, int layer, float normalizedTime) {
            bool same = m_State == stateName && m_Clip != null;
            m_State = stateName;
            if (float.IsNegativeInfinity(normalizedTime)) {
                if (!same) Enter(FindClip(stateName), 0f);
            } else {
                AnimationClip clip = FindClip(stateName);
                Enter(clip, clip == null ? 0f : normalizedTime * clip.length);
            }
        }

        public void SetInteger(string name, int value) {
            m_Integers[name] = value;
            foreach (AnimatorTransition t in m_Transitions ?? new AnimatorTransition[0]) {
                if (t.parameter == name && t.value == value) Play(t.state);
            }
        }

        // The trigger stays set until the state of its name is entered at the next step.
        public void SetTrigger(string name) {
            m_Triggers.Add(name);
            if (FindClip(name) != null) Watch();
        }

        internal override void OnHierarchyActiveChanged(bool active) {
            Restart(active && m_Enabled);
        }

        internal override void OnEnabledChanged() {
            Restart(isActiveAndEnabled);
        }

        // Enabled, the animator starts over in its default state; disabled, it plays nothing.
        void Restart(bool playing) {
            AnimationClip first = playing && m_Clips != null && m_Clips.Length > 0 ? m_Clips[0] : null;
            if (playing) m_State = first != null ? first.name : null;
            Enter(first, 0f);
        }

        AnimationClip FindClip(string stateName) {
            if (m_Clips == null) return null;
            foreach (AnimationClip clip in m_Clips) {
                if (clip != null && clip.name == stateName) return clip;
            }
            return null;
        }

        void Enter(AnimationClip clip, float time) {
            m_Clip = clip;
            m_Time = time;
            m_NextEvent = 0;
            if (clip != null) Watch();
        }

        void Watch() {
            if (!s_Playing.Contains(this)) s_Playing.Add(this);
            if (Object.IsNull(s_Runner)) {
                GameObject go = new GameObject("[Animators]");
                s_Runner = go.AddComponent<AnimatorRunner>();
                Object.DontDestroyOnLoad(go);
            }
        }

        // One step of the playing animators: pending triggers enter their states, then each clip advances by
        // the frame's time (real time in UnscaledTime mode) and raises, in order, the events its time passed; a clip stops at its end.
        internal static void Step(float deltaTime, float unscaledDeltaTime) {
            foreach (Animator a in s_Playing.ToArray()) {
                if (a.m_Destroyed || !a.isActiveAndEnabled) {
                    s_Playing.Remove(a);
                    continue;
                }
                foreach (string trigger in new List<string>(a.m_Triggers)) {
                    AnimationClip clip = a.FindClip(trigger);
                    if (clip == null) continue;
                    a.m_Triggers.Remove(trigger);
                    a.m_State = trigger;
                    a.Enter(clip, 0f);
                }
                AnimationClip playing = a.m_Clip;
                if (playing == null) continue;
                a.m_Time += a.m_UpdateMode == AnimatorUpdateMode.UnscaledTime ? unscaledDeltaTime : deltaTime;
                AnimationEvent[] events = playing.events ?? new AnimationEvent[0];
                while (a.m_Clip == playing && a.m_NextEvent < events.Length && events[a.m_NextEvent].time <= a.m_Time) {
                    a.Raise(events[a.m_NextEvent++]);
                }
                if (a.m_Clip == playing && a.m_Time >= playing.length) a.m_Clip = null;
            }
        }

        // As the engine does: every script of the GameObject with a method of that name is called.
        void Raise(AnimationEvent e) {
            bool received = false;
            foreach (MonoBehaviour script in gameObject.GetComponents<MonoBehaviour>()) {
                MethodInfo method = ScriptMethods.Find(script.GetType(), e.functionName, Type.EmptyTypes);
                if (method == null) continue;
                received = true;
                script.Call(method, null);
            }
            if (!received) Debug.LogError("AnimationEvent '" + e.functionName + "' on animation '" + m_State + "' has no receiver!");
        }
    }

    [Serializable]
    public class AnimatorTransition {
        public string parameter;
        public int value;
        public string state;
    }

    public enum AnimatorUpdateMode {
        Normal,
        AnimatePhysics,
        UnscaledTime,
    }

    // The hidden object's behaviour: steps the playing animators by the frame's time.
    internal sealed class AnimatorRunner : MonoBehaviour {
        private void Update() {
            Animator.Step(Time.deltaTime, Time.unscaledDeltaTime);
        }
    }
}
