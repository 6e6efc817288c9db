using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace MileTro
{
    /// <summary>
    /// Gives any GameObject the pointer and drag events as UnityEvents, plus a long press: with
    /// handleLongTimePress set, holding the pointer down for LongPressTime without dragging fires
    /// onLongTimePress once, and the release that follows fires onLongTimePressUp.
    /// </summary>
    public class EventTriggerListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        public class PointerEvent : UnityEvent<PointerEventData> { }

        // Seconds the pointer must stay down for a long press.
        public const float LongPressTime = 0.5f;

        public PointerEvent onPointerDown = new PointerEvent();
        public PointerEvent onPointerUp = new PointerEvent();
        public PointerEvent onPointerClick = new PointerEvent();
        public PointerEvent onBeginDrag = new PointerEvent();
        public PointerEvent onDrag = new PointerEvent();
        public PointerEvent onEndDrag = new PointerEvent();
        public PointerEvent onLongTimePress = new PointerEvent();
        public PointerEvent onLongTimePressUp = new PointerEvent();

        /// <summary>
        /// Watch for long presses.
        /// </summary>
        public bool handleLongTimePress;

        /// <summary>
        /// A release that ends a long press is not also a click.
        /// </summary>
        public bool ignoreLongTimeClick;

        /// <summary>
        /// A release that ends a drag is not also a click.
        /// </summary>
        public bool ignoreDragginClick;

        private bool isPressed;
        private bool isDragging;
        private bool longPressed;
        private float pressTime;
        private PointerEventData pressData;

        public static EventTriggerListener Get(GameObject go)
        {
            EventTriggerListener listener = go.GetComponent<EventTriggerListener>();
            if (listener == null)
            {
                listener = go.AddComponent<EventTriggerListener>();
            }
            return listener;
        }

        void Update()
        {
            if (!handleLongTimePress || !isPressed || isDragging || longPressed)
            {
                return;
            }
            if (Time.unscaledTime - pressTime >= LongPressTime)
            {
                longPressed = true;
                onLongTimePress.Invoke(pressData);
            }
        }

        void OnDisable()
        {
            isPressed = false;
            isDragging = false;
            longPressed = false;
            pressData = null;
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            isPressed = true;
            longPressed = false;
            pressTime = Time.unscaledTime;
            pressData = eventData;
            onPointerDown.Invoke(eventData);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            isPressed = false;
            pressData = null;
            onPointerUp.Invoke(eventData);
            if (longPressed)
            {
                onLongTimePressUp.Invoke(eventData);
            }
        }

        /// <summary>
        /// The event system sends the click after the release, so the long-press and drag flags
        /// of that gesture are still set here; they are cleared once the click is decided.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            bool skip = (ignoreLongTimeClick && longPressed) || (ignoreDragginClick && (isDragging || eventData.dragging));
            longPressed = false;
            if (!skip)
            {
                onPointerClick.Invoke(eventData);
            }
        }

        public void OnBeginDrag(PointerEventData eventData)
        {
            isDragging = true;
            onBeginDrag.Invoke(eventData);
        }

        public void OnDrag(PointerEventData eventData)
        {
            onDrag.Invoke(eventData);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            onEndDrag.Invoke(eventData);
            isDragging = false;
        }
    }
}
