// Stand-in for the Unity engine (UnityEngine.UI.ScrollRect): a scroll view holding its content, scroll axes and normalized scroll position; onValueChanged fires in LateUpdate after the position changed.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public class ScrollRect : UIBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2> {
        }

        [SerializeField]
        private RectTransform m_Content;

        [SerializeField]
        private bool m_Horizontal = true;

        [SerializeField]
        private bool m_Vertical = true;

        [SerializeField]
        private ScrollRectEvent m_OnValueChanged = new ScrollRectEvent();

        // Nothing is laid out, so the position is held as a value: 0 is left/bottom, 1 right/top; content
        // starts at the top-left, as a freshly laid-out scroll view does.
        [SerializeField]
        private float m_HorizontalNormalizedPosition = 0f;

        [SerializeField]
        private float m_VerticalNormalizedPosition = 1f;

        private Vector2 m_PrevPosition = new Vector2(0f, 1f);

        public RectTransform content {
            get { return m_Content; }
            set { m_Content = value; }
        }

        public bool horizontal {
            get { return m_Horizontal; }
            set { m_Horizontal = value; }
        }

        public bool vertical {
            get { return m_Vertical; }
            set { m_Vertical = value; }
        }

        public ScrollRectEvent onValueChanged {
            get { return m_OnValueChanged; }
            set { m_OnValueChanged = value; }
        }

        public float horizontalNormalizedPosition {
            get { return m_HorizontalNormalizedPosition; }
            set { m_HorizontalNormalizedPosition = value; }
        }

        public float verticalNormalizedPosition {
            get { return m_VerticalNormalizedPosition; }
            set { m_VerticalNormalizedPosition = value; }
        }

        // As in Unity, a change of scroll position is reported once per frame, after the updates.
        protected virtual void LateUpdate() {
            Vector2 position = new Vector2(m_HorizontalNormalizedPosition, m_VerticalNormalizedPosition);
            if (position.x == m_PrevPosition.x && position.y == m_PrevPosition.y) {
                return;
            }
            m_PrevPosition = position;
            onValueChanged.Invoke(position);
        }

        // The drag handlers that subclasses extend and that dialogs forward drags to. Unity moves the
        // content with the pointer; nothing is laid out here, so a drag leaves the position as it is.
        public virtual void OnBeginDrag(PointerEventData eventData) {
        }

        public virtual void OnDrag(PointerEventData eventData) {
        }

        public virtual void OnEndDrag(PointerEventData eventData) {
        }
    }
}
