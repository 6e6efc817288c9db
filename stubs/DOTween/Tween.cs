// Stand-in for DOTween (DG.Tweening.Tween, Tweener, Sequence): tweens that move their values over the engine's frames.
using System;
using System.Collections.Generic;

namespace DG.Tweening {
    public abstract class Tween {
        // DOTween's recycling flag; tweens here are never pooled, so it only records the choice.
        public bool isRecyclable;

        internal float duration;
        internal float elapsed;
        internal bool isPlaying = true;
        internal bool isKilled;
        internal Sequence parent;
        // Runs on unscaled time (Time.timeScale ignored).
        internal bool ignoreTimeScale;
        // Called once the tween reaches its end by itself.
        internal TweenCallback onComplete;
        // The object the tween changes; the tween dies with it (null for a Sequence).
        internal UnityEngine.Object target;
        private bool startupDone;

        internal bool TargetLost {
            get { return !ReferenceEquals(target, null) && target == null; }
        }

        // Takes the start values; runs the first time the tween is reached, not when it is made.
        internal abstract void Startup();

        // Applies the state at local time t (0..duration).
        internal abstract void Apply(float t);

        // Moves to local time t; true once the end is reached.
        internal bool Goto(float t) {
            if (!startupDone) {
                startupDone = true;
                Startup();
            }
            if (t >= duration) {
                t = duration;
            }
            Apply(t);
            return t >= duration;
        }
    }

    public class Tweener : Tween {
        internal Action onStartup;
        internal Action<float> onApply;
        // Shakes run through their own path evenly; other tweens use DOTween's default ease (OutQuad).
        internal bool linear;

        internal Tweener(UnityEngine.Object target, float duration) {
            this.target = target;
            this.duration = duration < 0f ? 0f : duration;
        }

        internal override void Startup() {
            if (onStartup != null) {
                onStartup();
            }
        }

        internal override void Apply(float t) {
            float f = duration > 0f ? t / duration : 1f;
            if (f > 1f) {
                f = 1f;
            }
            if (!linear) {
                f = f * (2f - f);
            }
            onApply(f);
        }
    }

    public sealed class Sequence : Tween {
        private class Item {
            public float at;
            public Tween tween;
            public bool done;
        }

        private readonly List<Item> items = new List<Item>();

        internal Sequence() {
        }

        /// <summary>Puts the tween in the sequence to start at the given time; the sequence plays it from then on.</summary>
        public Sequence Insert(float atPosition, Tween t) {
            DOTween.Nest(t);
            t.parent = this;
            Item item = new Item();
            item.at = atPosition;
            item.tween = t;
            items.Add(item);
            if (atPosition + t.duration > duration) {
                duration = atPosition + t.duration;
            }
            return this;
        }

        internal override void Startup() {
        }

        internal override void Apply(float t) {
            // In insertion order, so a later tween starts from what an earlier one left this frame.
            for (int i = 0; i < items.Count; i++) {
                Item item = items[i];
                if (item.done) {
                    continue;
                }
                float local = t - item.at;
                if (local < 0f) {
                    continue;
                }
                if (item.tween.TargetLost || item.tween.Goto(local)) {
                    item.done = true;
                }
            }
        }
    }
}
