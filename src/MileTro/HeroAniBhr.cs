/*
 * Drives a Spine hero on top of the element base. It redirects alpha, reset and sorting order to
 * the skeleton and its single renderer instead of the cached sprite lists. SetSpineAnimationByName
 * stores a completion callback. Start wires the AnimationState Complete event to that callback, so
 * the callback only fires for animations started after Start has run.
 */
namespace MileTro {
    using System;
    using UnityEngine;

    public class HeroAniBhr : ElementBhr {
        public Spine.Unity.SkeletonAnimation skeletonAni;
        public Transform swordPostion;
        public AnimationCurve animationCurve;
        public string beginAnimName;
        public bool needReset;
        private Renderer spineRenderer;
        private int defaultOrder;
        private Action onActionPlayComplete;

        public override void AddSortingOrder(int diff) {
            if (null != this.spineRenderer) {
                this.spineRenderer.sortingOrder += diff;
            }
        }

        /// <summary>
        /// These are defaults. Values saved on the component replace them when it loads. The curve
        /// goes from (0,0) to (1,1) and is flat at both ends.
        /// </summary>
        public HeroAniBhr() {
            this.animationCurve = new AnimationCurve(new Keyframe[]
            {
            new Keyframe(0f, 0f, 0f, 1f),
            new Keyframe(1f, 1f, 1f, 0f)
            });
            this.beginAnimName = string.Empty;
            this.needReset = true;
        }

        public void LerpAlpha(float time, float fromA, float toA) {
            // For example, fading from 1 to 0 gives an alpha of 0.75 at v = 0.25.
            ItweenUtils.Value0To1(base.gameObject, time, delegate (float v) {
                this.skeletonAni.skeleton.a = Mathf.Lerp(fromA, toA, v);
            }).Start();
        }

        private void OnActionPlayComplete(Spine.TrackEntry trackEntry) {
            if (null != this.onActionPlayComplete) {
                this.onActionPlayComplete();
            }
        }

        /// <summary>
        /// This does nothing when needReset is false. Otherwise it restores full alpha and sets the
        /// playback speed to 1.3.
        /// </summary>
        public override void Reset() {
            if (this.needReset) {
                this.skeletonAni.skeleton.a = 1f;
                this.skeletonAni.timeScale = 1.3f;
            }
        }

        public void SetSpineAnimationByName(string name, bool loop, Action onComplete = null) {
            // Each call replaces the previous callback, so only the latest one runs. Without a
            // skeleton the callback fires at once, so callers are not left waiting.
            this.onActionPlayComplete = onComplete;
            if (null == this.skeletonAni) {
                if (null != this.onActionPlayComplete) {
                    this.onActionPlayComplete();
                }
            }
            else {
                this.skeletonAni.state.SetAnimation(0, name, loop);
                // Updating by zero time, applying and updating world transforms poses the new
                // animation right away, rather than waiting for the next frame.
                this.skeletonAni.state.Update(0f);
                this.skeletonAni.state.Apply(this.skeletonAni.skeleton);
                this.skeletonAni.skeleton.UpdateWorldTransform();
            }
        }

        public override void SetAlpha(float a) {
            if (null != this.skeletonAni) {
                this.skeletonAni.skeleton.a = a;
            }
        }

        private void Start() {
            if (null != this.skeletonAni) {
                this.skeletonAni.state.Complete += new Spine.AnimationState.TrackEntryDelegate(this.OnActionPlayComplete);
                this.spineRenderer = this.skeletonAni.GetComponent<Renderer>();
                if (null != this.spineRenderer) {
                    // The order is recorded in Start, after Awake. Before Start, ResetSortingOrder
                    // has no renderer and does nothing.
                    this.defaultOrder = this.spineRenderer.sortingOrder;
                }
            }
        }

        public override void ResetSortingOrder() {
            if (null != this.spineRenderer) {
                this.spineRenderer.sortingOrder = this.defaultOrder;
            }
        }
    }
}
