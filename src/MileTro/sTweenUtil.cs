/*
 * Runs simple tweens on GameObjects from one host MonoBehaviour, which is created on first use and
 * kept across scene loads. Each public call builds a tween and hands it to Add, which captures the
 * starting state and puts it in the host's list. Every frame, Update advances each tween by the
 * scaled frame time, eases its progress and applies it. A tween is removed when it finishes, when
 * its object is destroyed, or when Stop is called; only a tween that finishes runs its complete
 * callback.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Light tweens of the combat views: moves (local position), scales and plain values over a
    /// time, and callbacks after a delay, each bound to a GameObject. One host object runs them
    /// all every frame; a tween whose object is gone is dropped without its callbacks. Several
    /// tweens may run on one object at once; Stop ends all of them.
    /// </summary>
    public class sTweenUtil : MonoBehaviour
    {
        /// <summary>
        /// Set by the host's own Awake; GetHost creates the host when this is null.
        /// </summary>
        public static sTweenUtil Instance { get; set; }

        /// <summary>
        /// False while no host runs (before the first tween and once the host is destroyed, as
        /// the game quits): tweens asked for then are ignored.
        /// </summary>
        public static bool isValid = true;

        /// <summary>
        /// The kind tag each tween carries through Type. Value0To1 and Value1To0 are value tweens
        /// with fixed ends that keep their own tag.
        /// </summary>
        public enum sTweenType
        {
            MoveTo = 1,
            ScaleTo = 2,
            Value0To1 = 3,
            Value1To0 = 4,
            ValueTo = 5,
            CallLater = 6,
        }

        /// <summary>
        /// One running tween: its object, time, ease and callbacks; Apply sets the value at a
        /// progress from 0 to 1 (eased).
        /// </summary>
        public class sTween
        {
            /// <summary>
            /// Besides being what moves or scales, this is what keeps the tween alive: once it is
            /// destroyed, Update drops the tween.
            /// </summary>
            public GameObject target;
            public float duration;
            /// <summary>
            /// Seconds added up from Time.deltaTime, so tweens pause while Time.timeScale is 0.
            /// </summary>
            public float elapsed;
            public iTween.EaseType easeType = iTween.EaseType.linear;
            /// <summary>
            /// Receives the eased progress for moves and scales and the interpolated value for
            /// value tweens. CallLater tweens never call it.
            /// </summary>
            public Action<float> updateFunc;
            public Action completeFunc;

            protected int type;
            public int Type
            {
                get { return type; }
            }

            /// <summary>
            /// Called once, from Add, after target is set and before the first frame step.
            /// </summary>
            public virtual void Begin()
            {
            }

            public virtual void Apply(float t)
            {
                if (null != updateFunc)
                {
                    updateFunc(t);
                }
            }
        }

        public class MoveTosTween : sTween
        {
            public Vector3 from;
            public Vector3 to;

            public MoveTosTween()
            {
                type = (int)sTweenType.MoveTo;
            }

            public override void Begin()
            {
                // The start is read when the tween is added. A move added while another is running
                // starts from wherever that one has the object at that moment.
                from = target.transform.localPosition;
            }

            public override void Apply(float t)
            {
                target.transform.localPosition = Vector3.Lerp(from, to, t);
                base.Apply(t);
            }
        }

        public class ScaleTosTween : sTween
        {
            public Vector3 from;
            public Vector3 to;

            public ScaleTosTween()
            {
                type = (int)sTweenType.ScaleTo;
            }

            public override void Begin()
            {
                from = target.transform.localScale;
            }

            public override void Apply(float t)
            {
                target.transform.localScale = Vector3.Lerp(from, to, t);
                base.Apply(t);
            }
        }

        public class ValueTosTween : sTween
        {
            public double valueFrom;
            public double valueTo;

            public ValueTosTween()
            {
                type = (int)sTweenType.ValueTo;
            }

            /// <summary>
            /// Lets the Value0To1 and Value1To0 helpers keep their own type tag instead of ValueTo.
            /// </summary>
            internal ValueTosTween(sTweenType valueType)
            {
                type = (int)valueType;
            }

            public override void Apply(float t)
            {
                // The eased progress is mapped onto the range. For example, from 1 to 0 at t =
                // 0.25 gives 0.75, and that value is what updateFunc receives.
                base.Apply((float)(valueFrom + (valueTo - valueFrom) * t));
            }
        }

        public class CallLatersTween : sTween
        {
            public CallLatersTween()
            {
                type = (int)sTweenType.CallLater;
            }

            /// <summary>
            /// Nothing to apply: the tween only waits out its duration and then runs completeFunc.
            /// </summary>
            public override void Apply(float t)
            {
            }
        }

        /// <summary>
        /// Live tweens in the order they were added, which is also the order they are applied in a
        /// frame. When two tweens drive the same property, the one added later wins.
        /// </summary>
        private List<sTween> tweens = new List<sTween>();
        /// <summary>
        /// Snapshot of tweens for one Update pass, reused from frame to frame.
        /// </summary>
        private List<sTween> running = new List<sTween>();

        void Awake()
        {
            Instance = this;
            isValid = true;
        }

        void OnDestroy()
        {
            // Only the registered host clears the static state. A second host being destroyed
            // leaves the live one in place.
            if (Instance == this)
            {
                Instance = null;
                isValid = false;
            }
            tweens.Clear();
        }

        void Update()
        {
            if (tweens.Count == 0)
            {
                return;
            }
            // Scaled time, as opposed to the unscaled time some views use.
            float dt = Time.deltaTime;
            // Callbacks may start or stop tweens: the pass runs on a copy.
            running.Clear();
            // Tweens added by callbacks during this pass are not in the snapshot, so their first
            // step comes next frame.
            running.AddRange(tweens);
            for (int i = 0; i < running.Count; i++)
            {
                var tween = running[i];
                // Skips tweens that a callback earlier in this pass removed through Stop or by
                // finishing them.
                if (!tweens.Contains(tween))
                {
                    continue;
                }
                // Unity's == is also true for destroyed objects. Such a tween is removed without
                // its complete callback.
                if (null == tween.target)
                {
                    tweens.Remove(tween);
                    continue;
                }
                tween.elapsed += dt;
                // A zero or negative duration finishes on the first step. Example: duration 0.5
                // and elapsed 0.3 give p = 0.6, which easeInOutQuad turns into 0.68.
                float p = tween.duration <= 0f ? 1f : Mathf.Clamp01(tween.elapsed / tween.duration);
                tween.Apply(Ease(tween.easeType, p));
                // The tween leaves the list before completeFunc runs. The callback can then chain
                // a new tween on the same object, and a Stop inside it cannot touch this one.
                if (p >= 1f)
                {
                    tweens.Remove(tween);
                    if (null != tween.completeFunc)
                    {
                        tween.completeFunc();
                    }
                }
            }
            running.Clear();
        }

        static sTweenUtil GetHost()
        {
            if (null == Instance)
            {
                // Returns null only when the host has been destroyed and the game is quitting. In
                // that case Add drops the tween.
                if (!isValid && Game.IsQuiting)
                {
                    return null;
                }
                var go = new GameObject("sTweenUtil");
                // The host lives at the root and survives scene loads, so tweens keep running
                // across them.
                DontDestroyOnLoad(go);
                // AddComponent runs Awake at once, and Awake sets Instance, so the line below
                // returns the new host.
                go.AddComponent<sTweenUtil>();
            }
            return Instance;
        }

        static void Add(GameObject o, sTween tween)
        {
            // A null object is ignored: no tween is created and its callbacks never run.
            if (null == o)
            {
                return;
            }
            var host = GetHost();
            if (null == host)
            {
                return;
            }
            tween.target = o;
            // Begin runs before the tween is listed, so the start state is taken before any frame
            // step.
            tween.Begin();
            host.tweens.Add(tween);
        }

        /// <summary>
        /// Ends every tween of o where it stands, without its callbacks.
        /// </summary>
        public static void Stop(GameObject o)
        {
            if (null == Instance)
            {
                return;
            }
            // Stopped tweens keep their last applied value. If this happens during an Update pass,
            // the Contains check there skips them.
            Instance.tweens.RemoveAll(t => t.target == o);
        }

        public static void CallBackLater(GameObject o, float t, Action callBack)
        {
            // The delay uses the same scaled clock as every other tween, and it is cancelled by
            // Stop(o) or by o being destroyed.
            var tween = new CallLatersTween();
            tween.duration = t;
            tween.completeFunc = callBack;
            Add(o, tween);
        }

        public static void MoveTo(GameObject o, Vector3 vPointTo, iTween.EaseType tweenEasyType, float duration)
        {
            MoveTo(o, vPointTo, tweenEasyType, duration, null, null);
        }

        public static void MoveTo(GameObject o, Vector3 vPointTo, iTween.EaseType tweenEasyType, float duration, Action<float> updatefunc)
        {
            MoveTo(o, vPointTo, tweenEasyType, duration, updatefunc, null);
        }

        public static void MoveTo(GameObject o, Vector3 vPointTo, iTween.EaseType tweenEasyType, float duration, Action<float> updatefunc, Action completefunc)
        {
            // Moves localPosition, so the end point is in the parent's space.
            var tween = new MoveTosTween();
            tween.to = vPointTo;
            tween.easeType = tweenEasyType;
            tween.duration = duration;
            tween.updateFunc = updatefunc;
            tween.completeFunc = completefunc;
            Add(o, tween);
        }

        public static void ScaleTo(GameObject o, Vector3 vTarget, iTween.EaseType tweenEasyType, float duration)
        {
            ScaleTo(o, vTarget, tweenEasyType, duration, null, null);
        }

        public static void ScaleTo(GameObject o, Vector3 vTarget, iTween.EaseType tweenEasyType, float duration, Action<float> updatefunc)
        {
            ScaleTo(o, vTarget, tweenEasyType, duration, updatefunc, null);
        }

        public static void ScaleTo(GameObject o, Vector3 vTarget, iTween.EaseType tweenEasyType, float duration, Action<float> updatefunc, Action completefunc)
        {
            // Scales localScale from the scale the object has when the call is made.
            var tween = new ScaleTosTween();
            tween.to = vTarget;
            tween.easeType = tweenEasyType;
            tween.duration = duration;
            tween.updateFunc = updatefunc;
            tween.completeFunc = completefunc;
            Add(o, tween);
        }

        public static void Value0To1(GameObject o, float duration)
        {
            Value0To1(o, duration, null, null);
        }

        public static void Value0To1(GameObject o, float duration, Action<float> updatefunc)
        {
            Value0To1(o, duration, updatefunc, null);
        }

        public static void Value0To1(GameObject o, float duration, Action<float> updatefunc, Action completefunc)
        {
            // Same as ValueTo from 0 to 1, but tagged Value0To1.
            ValueTo(o, 0f, 1f, duration, updatefunc, completefunc, sTweenType.Value0To1);
        }

        public static void Value1To0(GameObject o, float duration)
        {
            Value1To0(o, duration, null, null);
        }

        public static void Value1To0(GameObject o, float duration, Action<float> updatefunc)
        {
            Value1To0(o, duration, updatefunc, null);
        }

        public static void Value1To0(GameObject o, float duration, Action<float> updatefunc, Action completefunc)
        {
            ValueTo(o, 1f, 0f, duration, updatefunc, completefunc, sTweenType.Value1To0);
        }

        public static void ValueTo(GameObject o, float valueFrom, float valueTo, float duration)
        {
            ValueTo(o, valueFrom, valueTo, duration, null, null);
        }

        public static void ValueTo(GameObject o, float valueFrom, float valueTo, float duration, Action<float> updatefunc)
        {
            ValueTo(o, valueFrom, valueTo, duration, updatefunc, null);
        }

        public static void ValueTo(GameObject o, float valueFrom, float valueTo, float duration, Action<float> updatefunc, Action completefunc)
        {
            ValueTo(o, valueFrom, valueTo, duration, updatefunc, completefunc, sTweenType.ValueTo);
        }

        static void ValueTo(GameObject o, float valueFrom, float valueTo, float duration, Action<float> updatefunc, Action completefunc, sTweenType type)
        {
            // The float ends are stored as doubles, and Apply casts each value back to float.
            var tween = new ValueTosTween(type);
            tween.valueFrom = valueFrom;
            tween.valueTo = valueTo;
            tween.duration = duration;
            tween.updateFunc = updatefunc;
            tween.completeFunc = completefunc;
            Add(o, tween);
        }

        /// <summary>
        /// The eased progress of p (0..1); the eases the views use, linear for the others.
        /// </summary>
        static float Ease(iTween.EaseType ease, float p)
        {
            // For p from 0 to 1, every case starts at 0 and ends at 1, apart from float rounding
            // in the sine forms.
            switch (ease)
            {
                case iTween.EaseType.easeInQuad:
                    return p * p;
                case iTween.EaseType.easeOutQuad:
                    return p * (2f - p);
                case iTween.EaseType.easeInOutQuad:
                    // The two halves meet at 0.5. For example, p = 0.25 gives 0.125 and p = 0.75
                    // gives 0.875.
                    return p < 0.5f ? 2f * p * p : -1f + (4f - 2f * p) * p;
                case iTween.EaseType.easeInCubic:
                    return p * p * p;
                case iTween.EaseType.easeOutCubic:
                    {
                        float q = p - 1f;
                        // For example, p = 0.5 gives q = -0.5 and a result of 0.875: fast at
                        // first, slowing near the end.
                        return q * q * q + 1f;
                    }
                case iTween.EaseType.easeInSine:
                    return 1f - (float)Math.Cos(p * Math.PI * 0.5);
                case iTween.EaseType.easeOutSine:
                    return (float)Math.Sin(p * Math.PI * 0.5);
                case iTween.EaseType.easeInOutSine:
                    return -0.5f * ((float)Math.Cos(Math.PI * p) - 1f);
                // Any ease not listed here is treated as linear.
                default:
                    return p;
            }
        }
    }
}
