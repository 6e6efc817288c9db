using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace MileTro
{
    /// <summary>
    /// Gives any GameObject click, enter and exit events without a Button: the event system calls
    /// the handlers, and the listeners the scripts added run with the pointer data.
    /// </summary>
    public class ClickTriggerListener : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
    {
        public class PointerEvent : UnityEvent<PointerEventData> { }

        public PointerEvent onPointerClick = new PointerEvent();
        public PointerEvent onPointerEnter = new PointerEvent();
        public PointerEvent onPointerExit = new PointerEvent();

        /// <summary>
        /// The object's listener, added on first use, so repeated calls share one component.
        /// </summary>
        public static ClickTriggerListener Get(GameObject go)
        {
            ClickTriggerListener listener = go.GetComponent<ClickTriggerListener>();
            if (listener == null)
            {
                listener = go.AddComponent<ClickTriggerListener>();
            }
            return listener;
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            onPointerClick.Invoke(eventData);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            onPointerEnter.Invoke(eventData);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            onPointerExit.Invoke(eventData);
        }
    }
}
