using System;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// On a monster's model: fades it in and out, flashes it when hit and places it among the
    /// sorting orders of the view it is shown in.
    /// </summary>
    public class MonsterBhr : MonoBehaviour
    {
        public Color flashColor = new Color(1f, 0.5f, 0.5f, 1f);
        public float flashTime = 0.15f;

        private Renderer[] renderers;
        private SpriteRenderer[] sprites;
        private int[] sortingOrders;
        private Color[] colors;
        private GameObject fadeOb;

        void Awake()
        {
            renderers = GetComponentsInChildren<Renderer>(true);
            sprites = GetComponentsInChildren<SpriteRenderer>(true);
            sortingOrders = new int[renderers.Length];
            for (int i = 0; i < renderers.Length; i++)
            {
                sortingOrders[i] = renderers[i].sortingOrder;
            }
            colors = new Color[sprites.Length];
            for (int i = 0; i < sprites.Length; i++)
            {
                colors[i] = sprites[i].color;
            }
            // Fades and flashes run on separate objects, so stopping one leaves the other.
            fadeOb = new GameObject("MonsterFade");
            fadeOb.transform.SetParent(transform, false);
        }

        public void Appear(float time)
        {
            sTweenUtil.Stop(fadeOb);
            SetAlpha(0f);
            sTweenUtil.Value0To1(fadeOb, time, SetAlpha, null);
        }

        public void FadeOut(float time)
        {
            FadeOut(time, null);
        }

        public void FadeOut(float time, Action onComplete)
        {
            sTweenUtil.Stop(fadeOb);
            sTweenUtil.Value1To0(fadeOb, time, SetAlpha, onComplete);
        }

        /// <summary>
        /// Tints the model for a moment and back to its own colours (keeping the current alpha).
        /// </summary>
        public void Flash()
        {
            sTweenUtil.Stop(gameObject);
            SetTint(flashColor);
            sTweenUtil.CallBackLater(gameObject, flashTime, () => { SetTint(Color.white); });
        }

        /// <summary>
        /// Every renderer keeps its own order within the model, raised by order.
        /// </summary>
        public void SetSortingOrder(int order)
        {
            for (int i = 0; i < renderers.Length; i++)
            {
                renderers[i].sortingOrder = sortingOrders[i] + order;
            }
        }

        void SetAlpha(float a)
        {
            for (int i = 0; i < sprites.Length; i++)
            {
                Color c = sprites[i].color;
                c.a = colors[i].a * a;
                sprites[i].color = c;
            }
        }

        void SetTint(Color tint)
        {
            for (int i = 0; i < sprites.Length; i++)
            {
                Color c = new Color(colors[i].r * tint.r, colors[i].g * tint.g, colors[i].b * tint.b, sprites[i].color.a);
                sprites[i].color = c;
            }
        }
    }
}
