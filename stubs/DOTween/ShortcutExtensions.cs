// Stand-in for DOTween's shortcut extensions (DG.Tweening.ShortcutExtensions): DO* tweens on transforms and sprites.
using System;
using UnityEngine;

namespace DG.Tweening {
    public static class ShortcutExtensions {
        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration) {
            Tweener t = new Tweener(target, duration);
            Color start = endValue;
            t.onStartup = delegate { start = target.color; };
            t.onApply = delegate (float f) {
                target.color = new Color(start.r + (endValue.r - start.r) * f, start.g + (endValue.g - start.g) * f,
                    start.b + (endValue.b - start.b) * f, start.a + (endValue.a - start.a) * f);
            };
            DOTween.Add(t);
            return t;
        }

        /// <summary>Turns the world rotation to the given Euler angles the short way round (no axis turns more than 180 degrees).</summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration) {
            Tweener t = new Tweener(target, duration);
            Vector3 start = Vector3.zero;
            Vector3 change = Vector3.zero;
            t.onStartup = delegate {
                start = target.rotation.eulerAngles;
                change = new Vector3(DeltaAngle(start.x, endValue.x), DeltaAngle(start.y, endValue.y), DeltaAngle(start.z, endValue.z));
            };
            t.onApply = delegate (float f) {
                target.rotation = Quaternion.Euler(start.x + change.x * f, start.y + change.y * f, start.z + change.z * f);
            };
            DOTween.Add(t);
            return t;
        }

        public static Tweener DOLocalMoveZ(this Transform target, float endValue, float duration) {
            Tweener t = new Tweener(target, duration);
            float start = endValue;
            t.onStartup = delegate { start = target.localPosition.z; };
            t.onApply = delegate (float f) {
                Vector3 p = target.localPosition;
                p.z = start + (endValue - start) * f;
                target.localPosition = p;
            };
            DOTween.Add(t);
            return t;
        }

        /// <summary>Shakes the local position around where it was, fading out, and ends back there.</summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength) {
            Tweener t = new Tweener(target, duration);
            t.linear = true;
            // DOTween's default vibrato: 10 shakes a second.
            int shakes = Math.Max(2, (int)(10 * duration));
            Vector3 origin = Vector3.zero;
            Vector3[] points = new Vector3[shakes + 2];
            // The shake offsets follow a fixed path, the same on every call and with no z offset,
            // whereas DOTween's shake picks random directions.
            t.onStartup = delegate {
                origin = target.localPosition;
                points[0] = Vector3.zero;
                for (int i = 0; i < shakes; i++) {
                    float size = strength * (1f - (float)i / shakes);
                    double angle = (i * 137.5 + (i % 2) * 180.0) * Math.PI / 180.0;
                    points[i + 1] = new Vector3((float)Math.Cos(angle) * size, (float)Math.Sin(angle) * size, 0f);
                }
                points[shakes + 1] = Vector3.zero;
            };
            t.onApply = delegate (float f) {
                float pos = f * (points.Length - 1);
                int seg = Math.Min((int)pos, points.Length - 2);
                float local = pos - seg;
                target.localPosition = origin + points[seg] * (1f - local) + points[seg + 1] * local;
            };
            DOTween.Add(t);
            return t;
        }

        // Signed angle from a to b in (-180, 180].
        static float DeltaAngle(float a, float b) {
            double d = (b - a) % 360.0;
            if (d > 180.0) {
                d -= 360.0;
            }
            else if (d <= -180.0) {
                d += 360.0;
            }
            return (float)d;
        }
    }
}
