using System.Collections;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// Fades the object's CanvasGroup in and out; a fade that starts stops the one running.
    /// </summary>
    [RequireComponent(typeof(CanvasGroup))]
    public class CanvasAlphaAni : MonoBehaviour
    {
        private CanvasGroup group;
        private Coroutine fading;

        void Awake()
        {
            group = GetComponent<CanvasGroup>();
            if (null == group)
            {
                group = gameObject.AddComponent<CanvasGroup>();
            }
        }

        /// <summary>
        /// Whether the object takes clicks, whatever its alpha.
        /// </summary>
        public void EnableRaycast(bool enable)
        {
            group.blocksRaycasts = enable;
        }

        /// <summary>
        /// Fades to fully visible over duration seconds after delay seconds; 0 shows it at once.
        /// </summary>
        public void Show(float duration, float delay = 0f)
        {
            FadeTo(1f, duration, delay);
        }

        public void Hide(float duration)
        {
            FadeTo(0f, duration, 0f);
        }

        void FadeTo(float alpha, float duration, float delay)
        {
            if (null != fading)
            {
                StopCoroutine(fading);
                fading = null;
            }
            if (duration <= 0f && delay <= 0f)
            {
                group.alpha = alpha;
                return;
            }
            if (!gameObject.activeInHierarchy)
            {
                group.alpha = alpha;
                return;
            }
            fading = StartCoroutine(Fade(alpha, duration, delay));
        }

        IEnumerator Fade(float alpha, float duration, float delay)
        {
            if (delay > 0f)
            {
                yield return new WaitForSeconds(delay);
            }
            float from = group.alpha;
            float time = 0f;
            while (time < duration)
            {
                time += Time.deltaTime;
                group.alpha = Mathf.Lerp(from, alpha, Mathf.Clamp01(time / duration));
                yield return null;
            }
            group.alpha = alpha;
            fading = null;
        }
    }
}
