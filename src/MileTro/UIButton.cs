using UnityEngine;
using UnityEngine.EventSystems;

namespace MileTro
{
    /// <summary>
    /// Press feedback for a button, as the toggle buttons have it: pressing shrinks the button a
    /// little, releasing brings it back, and a click plays the click sound.
    /// </summary>
    public class UIButton : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler
    {
        public Vector3 DownScaleOffset = new Vector3(0.05f, 0.05f, 0);
        public float DownTime = 0.1f;
        public float UpTime = 0.06f;

        private Vector3 originScale;

        void Awake()
        {
            originScale = transform.localScale;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            sTweenUtil.ScaleTo(gameObject, originScale - DownScaleOffset, iTween.EaseType.easeInOutQuad, DownTime);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            sTweenUtil.ScaleTo(gameObject, originScale, iTween.EaseType.easeInOutQuad, UpTime);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            if (null != CFStaticSound.Instance)
            {
                CFStaticSound.Instance.PlayClick();
            }
        }
    }
}
