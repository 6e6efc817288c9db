/*
 * Receives pointer and drag events on its own object, raises a matching UnityEvent for each, and
 * then re-sends the event to the next object under the pointer so that object reacts too. Each
 * handler invokes its UnityEvent first and then calls PassEvent. Click and pointer-up are neither
 * raised nor passed on while the pointer is dragging. Get adds the component when it is missing,
 * so callers can subscribe in one call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace MileTro
{
    public class PassEventTriggerListener : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerDownHandler, IPointerClickHandler, IPointerUpHandler,  IPointerEnterHandler, IPointerExitHandler
    {
        /// <summary>
        /// Concrete subclass of the generic UnityEvent, used as the one type for all six event
        /// fields.
        /// </summary>
        public class PassPointerEvent : UnityEvent<PointerEventData>{ }

        public PassPointerEvent onBeginDrag = new PassPointerEvent();
        public PassPointerEvent onDrag = new PassPointerEvent();
        public PassPointerEvent onEndDrag = new PassPointerEvent();
        public PassPointerEvent onPointerDown = new PassPointerEvent();
        public PassPointerEvent onPointerClick = new PassPointerEvent();
        public PassPointerEvent onPointerUp = new PassPointerEvent();

        public void OnBeginDrag(PointerEventData eventData)
        {
            if (onBeginDrag != null)
            {
                onBeginDrag.Invoke(eventData);
            }
            // OnPointerUp returns early while dragging, so the object underneath gets its
            // pointer-up here, when the drag begins.
            PassEvent<IBeginDragHandler>(eventData, ExecuteEvents.beginDragHandler);
            PassEvent<IPointerUpHandler>(eventData, ExecuteEvents.pointerUpHandler);
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (onDrag != null)
            {
                onDrag.Invoke(eventData);
            }
            PassEvent<IDragHandler>(eventData, ExecuteEvents.dragHandler);
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            if (onEndDrag != null)
            {
                onEndDrag.Invoke(eventData);
            }
            PassEvent<IEndDragHandler>(eventData, ExecuteEvents.endDragHandler);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            if (onPointerDown != null)
            {
                onPointerDown.Invoke(eventData);
            }
            PassEvent<IPointerDownHandler>(eventData, ExecuteEvents.pointerDownHandler);
        }

        public void OnPointerClick(PointerEventData eventData)
        {
            // Returning here means a drag never raises or passes on a click.
            if (eventData.dragging)
            {
                return;
            }
            if (onPointerClick != null)
            {
                onPointerClick.Invoke(eventData);
            }
            PassEvent<IPointerClickHandler>(eventData, ExecuteEvents.pointerClickHandler);
        }

        public void OnPointerUp(PointerEventData eventData)
        {
            if (eventData.dragging)
            {
                return;
            }
            if (onPointerUp != null)
            {
                onPointerUp.Invoke(eventData);
            }
            PassEvent<IPointerUpHandler>(eventData, ExecuteEvents.pointerUpHandler);
        }

        /// <summary>
        /// Returns the component already on go, or adds one, so calling it twice on the same object
        /// gives the same instance.
        /// </summary>
        public static PassEventTriggerListener Get(GameObject go)
        {
            PassEventTriggerListener listener = go.GetComponent<PassEventTriggerListener>();
            if (listener == null)
            {
                listener = go.AddComponent<PassEventTriggerListener>();
            }
            return listener;
        }

        /// <summary>
        /// Raycasts at the pointer and runs function on the first hit that differs from
        /// data.pointerCurrentRaycast's object, or on that hit's nearest ancestor that implements
        /// T. If there is no such hit, nothing is sent.
        /// </summary>
        public void PassEvent<T>(PointerEventData data, ExecuteEvents.EventFunction<T> function)
            where T : IEventSystemHandler
        {
            List<RaycastResult> hits = new List<RaycastResult>();
            EventSystem.current.RaycastAll(data, hits);
            RaycastResult current = data.pointerCurrentRaycast;
            GameObject go = current.gameObject;
            for (int i = 0; i < hits.Count; i++)
            {
                // The break lets at most one object receive the event: hits [A, B, C], with A as
                // the current target, send only to B.
                if (go != hits[i].gameObject)
                {
                    ExecuteEvents.ExecuteHierarchy(hits[i].gameObject, data, function);
                    break;
                }
            }
        }

        /// <summary>
        /// Empty, so no UnityEvent is raised for pointer enter or exit.
        /// </summary>
        public void OnPointerEnter(PointerEventData eventData)
        {
        }

        public void OnPointerExit(PointerEventData eventData)
        {
        }
    }
}
