/*
 * Shared base for on-screen elements made of sprites and renderers. Awake caches every child
 * renderer, sprite renderer and TweenAlpha, including inactive ones, and records each renderer's
 * sorting order and each sprite's colour by index. The reset methods later restore those values.
 * AddSortingOrder and SetColor change the live values that ResetSortingOrder and ResetColor undo.
 * The Bounce methods chain tweens through sTweenUtil.
 */
namespace MileTro {
    using UnityEngine;

    public class ElementBhr : MonoBehaviour {
        private SpriteRenderer[] spriteRenderers;
        private Renderer[] renderers;
        private TweenAlpha[] tweenAlphaCom;
        private GameObject objCache;
        private int[] sortingOrders;
        private Color[] initColors;

        /// <summary>
        /// The shift adds to the current order, so two calls with 5 raise it by 10.
        /// ResetSortingOrder goes back to the orders saved in Awake, not to the value before the
        /// last call.
        /// </summary>
        public virtual void AddSortingOrder(int diff) {
            if (null != this.renderers) {
                for (int i = 0; i < this.renderers.Length; i++) {
                    this.renderers[i].sortingOrder += diff;
                }
            }
        }

        protected virtual void Awake() {
            this.objCache = base.gameObject;
            this.tweenAlphaCom = base.GetComponentsInChildren<TweenAlpha>(true);
            // SpriteRenderer derives from Renderer, so sprites are also listed here and their
            // sorting orders are saved too.
            this.renderers = base.GetComponentsInChildren<Renderer>(true);
            this.spriteRenderers = base.GetComponentsInChildren<SpriteRenderer>(true);
            if (this.renderers != null) {
                // This array lines up with renderers by index, which is how ResetSortingOrder
                // matches each saved order to its renderer.
                this.sortingOrders = new int[this.renderers.Length];
                for (int i = 0; i < this.renderers.Length; i++) {
                    this.sortingOrders[i] = this.renderers[i].sortingOrder;
                }
            }
            if (this.spriteRenderers != null) {
                // These colours are the baseline for ResetColor and line up with spriteRenderers
                // by index.
                this.initColors = new Color[this.spriteRenderers.Length];
                for (int j = 0; j < this.spriteRenderers.Length; j++) {
                    this.initColors[j] = this.spriteRenderers[j].color;
                }
            }
        }

        public void BounceOffset(float time, Vector3 offset) {
            // The object moves to offset and then back to Vector3.zero, with each leg taking time
            // seconds. A time of 0.2 gives a 0.4 s round trip.
            sTweenUtil.MoveTo(this.objCache, offset, iTween.EaseType.linear, time, null, delegate {
                sTweenUtil.MoveTo(this.objCache, Vector3.zero, iTween.EaseType.linear, time, null, null);
            });
        }

        public void BounceScale(float delay, Vector3 scale) {
            // After the delay, the object scales to the target and back to one, each step over
            // 0.075 s. A delay of 0.1 finishes at 0.25 s.
            sTweenUtil.CallBackLater(this.objCache, delay, delegate {
                sTweenUtil.ScaleTo(this.objCache, scale, iTween.EaseType.linear, 0.075f, null, delegate {
                    sTweenUtil.ScaleTo(this.objCache, Vector3.one, iTween.EaseType.linear, 0.075f, null, null);
                });
            });
        }

        public void EnableColorAlpha(bool enable) {
            if (this.tweenAlphaCom != null) {
                for (int i = 0; i < this.tweenAlphaCom.Length; i++) {
                    this.tweenAlphaCom[i].enabled = enable;
                }
            }
        }

        /// <summary>
        /// This re-enables the alpha tweens and sets their factor to 1 after the colours are
        /// restored. Subclasses override it; HeroAniBhr replaces it without calling this version.
        /// </summary>
        public virtual void Reset() {
            this.ResetColor();
            this.EnableColorAlpha(true);
            this.SetColorAlphaFactor(1f);
        }

        public virtual void ResetSortingOrder() {
            if ((this.renderers != null) && (this.sortingOrders != null)) {
                for (int i = 0; (i < this.renderers.Length) && (i < this.sortingOrders.Length); i++) {
                    this.renderers[i].sortingOrder = this.sortingOrders[i];
                }
            }
        }

        public void ResetColor() {
            if (this.spriteRenderers != null) {
                for (int i = 0; i < this.spriteRenderers.Length; i++) {
                    // Any sprite without a saved colour falls back to white.
                    if ((this.initColors != null) && (i < this.initColors.Length)) {
                        this.spriteRenderers[i].color = this.initColors[i];
                    }
                    else {
                        this.spriteRenderers[i].color = Color.white;
                    }
                }
            }
        }

        public virtual void SetAlpha(float a) {
            if (this.spriteRenderers != null) {
                for (int i = 0; i < this.spriteRenderers.Length; i++) {
                    // Only the alpha channel changes; each sprite keeps its own RGB.
                    Color c = this.spriteRenderers[i].color;
                    c.a = a;
                    this.spriteRenderers[i].color = c;
                }
            }
        }

        public void SetColor(Color c) {
            if (this.spriteRenderers != null) {
                for (int i = 0; i < this.spriteRenderers.Length; i++) {
                    this.spriteRenderers[i].color = c;
                }
            }
        }

        public void SetColorAlphaFactor(float factor) {
            if (this.tweenAlphaCom != null) {
                for (int i = 0; i < this.tweenAlphaCom.Length; i++) {
                    this.tweenAlphaCom[i].alphaFactor = factor;
                }
            }
        }
    }
}
