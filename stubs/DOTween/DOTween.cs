// Stand-in for DOTween (DG.Tweening.DOTween): makes sequences and runs every playing tween once a frame from a hidden runner object.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening {
    public static class DOTween {
        private static readonly List<Tween> active = new List<Tween>();
        private static DOTweenComponent runner;

        public static Sequence Sequence() {
            Sequence s = new Sequence();
            Add(s);
            return s;
        }

        // A new tween plays by itself from the next frame on.
        internal static void Add(Tween t) {
            if (runner == null) {
                GameObject go = new GameObject("[DOTween]");
                runner = go.AddComponent<DOTweenComponent>();
                Object.DontDestroyOnLoad(go);
            }
            active.Add(t);
        }

        // A tween put in a sequence is played by the sequence only.
        internal static void Nest(Tween t) {
            active.Remove(t);
        }

        internal static void Step(float deltaTime, float unscaledDeltaTime) {
            Tween[] now = active.ToArray();
            for (int i = 0; i < now.Length; i++) {
                Tween t = now[i];
                if (t.isKilled || t.parent != null || !t.isPlaying) {
                    continue;
                }
                if (t.TargetLost) {
                    Kill(t);
                    continue;
                }
                t.elapsed += t.ignoreTimeScale ? unscaledDeltaTime : deltaTime;
                if (t.Goto(t.elapsed)) {
                    Kill(t);
                    if (t.onComplete != null) {
                        t.onComplete();
                    }
                }
            }
        }

        private static void Kill(Tween t) {
            t.isKilled = true;
            t.isPlaying = false;
            active.Remove(t);
        }
    }

    // The hidden object's behaviour: advances the tweens by the frame's time (scaled, or real for tweens that ignore the time scale).
    internal sealed class DOTweenComponent : MonoBehaviour {
        private void Update() {
            DOTween.Step(Time.deltaTime, Time.unscaledDeltaTime);
        }
    }

    public static class TweenExtensions {
        public static T Play<T>(this T t) where T : Tween {
            if (!t.isKilled && t.parent == null) {
                t.isPlaying = true;
            }
            return t;
        }
    }

    public static class TweenSettingsExtensions {
        /// <summary>Marks the tween for DOTween's pool; tweens here are never pooled, so it only records the choice.</summary>
        public static T SetRecyclable<T>(this T t) where T : Tween {
            t.isRecyclable = true;
            return t;
        }
    }
}
