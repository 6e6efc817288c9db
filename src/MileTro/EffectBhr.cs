/*
 * Plays a one-shot visual effect and reports when it ends. On enable it schedules an end call
 * after the particle system's duration plus its constant start lifetime, and on disable it cancels
 * that call. SetColor tints sprites and particles together, and Shake jitters the object around
 * its position. Awake must run first because it caches the particle system and transform that the
 * other methods use.
 */
namespace MileTro {
    using System;
    using UnityEngine;

    public class EffectBhr : MonoBehaviour {
        private ParticleSystem particle;
        public Vector3 scale = Vector3.one;
        public SpriteRenderer[] spriteRenderers;
        public bool modifyParentScale;
        public Vector3 parentScale = Vector3.one;
        public Action onPlayEnd;
        public Action onPlayStep;
        public Action<int> onPlayStepValue;
        private Transform cachedTrans;
        private GameObject cachedObj;

        /// <summary>
        /// OnEnable schedules this method. Cancelling it by name first drops any copy that is still
        /// pending, so onPlayEnd fires only once per run.
        /// </summary>
        private void _particle_complete_callback() {
            this.CancelInvoke("_particle_complete_callback");
            if (null != this.onPlayEnd) {
                this.onPlayEnd();
            }
        }

        private void Awake() {
            if (this.spriteRenderers == null) {
                this.spriteRenderers = base.GetComponentsInChildren<SpriteRenderer>();
            }
            this.particle = base.GetComponent<ParticleSystem>();
            this.cachedTrans = base.transform;
            this.cachedObj = base.gameObject;
        }

        private void OnDisable() {
            this.CancelInvoke("_particle_complete_callback");
        }

        private void OnEffectPlayEnd() {
            if (null != this.onPlayEnd) {
                this.onPlayEnd.Invoke();
            }
        }

        private void OnEffectStep() {
            if (null != this.onPlayStep) {
                this.onPlayStep.Invoke();
            }
        }

        private void OnEffectStepValue(int step) {
            if (null != this.onPlayStepValue) {
                this.onPlayStepValue.Invoke(step);
            }
        }

        private void OnEnable() {
            if (null != this.particle) {
                // For example, a duration of 2 s and a start lifetime of 1.5 s fire the end
                // callback 3.5 s after enabling. If there is no particle system, no end callback
                // is scheduled.
                this.Invoke("_particle_complete_callback", this.particle.main.duration + this.particle.main.startLifetime.constant);
            }
        }

        public void SetColor(Color c) {
            if (this.spriteRenderers != null) {
                for (int i = 0; i < this.spriteRenderers.Length; i++) {
                    this.spriteRenderers[i].color = c;
                }
            }
            if (null != this.particle) {
                // MainModule is a struct that writes through to the particle system, so setting
                // startColor on this local copy is enough.
                ParticleSystem.MainModule main = this.particle.main;
                main.startColor = c;
            }
        }

        public void Shake(float time, float offset) {
            // The start position is read once. Every frame offsets from it by a random point
            // inside a circle of radius offset, with z set to 0, and the second delegate moves the
            // object back to it.
            Vector3 center = this.cachedTrans.localPosition;
            sTweenUtil.Value0To1(this.cachedObj, time, delegate (float t) {
                Vector2 randomUnitCircle = UnityEngine.Random.insideUnitCircle * offset;
                this.cachedTrans.localPosition = new Vector3(center.x + randomUnitCircle.x, center.y + randomUnitCircle.y, 0f);
            }, delegate {
                this.cachedTrans.localPosition = center;
            });
        }
    }
}
