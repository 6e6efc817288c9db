// Stand-in for the Unity engine (UnityEngine.EventSystems.ExecuteEvents): sends an event to the handler components of an object or of its nearest handling ancestor.
using System;
using System.Collections.Generic;

namespace UnityEngine.EventSystems {
    /// <summary>
    /// Only six event functions and ExecuteHierarchy exist here. Unity also has
    /// pointerEnterHandler, pointerExitHandler, dropHandler and scrollHandler, plus Execute,
    /// GetEventHandler and CanHandleEvent, so this class gives no way to send enter, exit or drop
    /// events.
    /// </summary>
    public static class ExecuteEvents {
        public delegate void EventFunction<T1>(T1 handler, BaseEventData eventData);

        private static readonly EventFunction<IPointerDownHandler> s_PointerDownHandler = Execute;
        private static readonly EventFunction<IPointerUpHandler> s_PointerUpHandler = Execute;
        private static readonly EventFunction<IPointerClickHandler> s_PointerClickHandler = Execute;
        private static readonly EventFunction<IBeginDragHandler> s_BeginDragHandler = Execute;
        private static readonly EventFunction<IDragHandler> s_DragHandler = Execute;
        private static readonly EventFunction<IEndDragHandler> s_EndDragHandler = Execute;

        public static EventFunction<IPointerDownHandler> pointerDownHandler {
            get { return s_PointerDownHandler; }
        }

        public static EventFunction<IPointerUpHandler> pointerUpHandler {
            get { return s_PointerUpHandler; }
        }

        public static EventFunction<IPointerClickHandler> pointerClickHandler {
            get { return s_PointerClickHandler; }
        }

        public static EventFunction<IBeginDragHandler> beginDragHandler {
            get { return s_BeginDragHandler; }
        }

        public static EventFunction<IDragHandler> dragHandler {
            get { return s_DragHandler; }
        }

        public static EventFunction<IEndDragHandler> endDragHandler {
            get { return s_EndDragHandler; }
        }

        private static void Execute(IPointerDownHandler handler, BaseEventData eventData) {
            handler.OnPointerDown(ValidateEventData<PointerEventData>(eventData));
        }

        private static void Execute(IPointerUpHandler handler, BaseEventData eventData) {
            handler.OnPointerUp(ValidateEventData<PointerEventData>(eventData));
        }

        private static void Execute(IPointerClickHandler handler, BaseEventData eventData) {
            handler.OnPointerClick(ValidateEventData<PointerEventData>(eventData));
        }

        private static void Execute(IBeginDragHandler handler, BaseEventData eventData) {
            handler.OnBeginDrag(ValidateEventData<PointerEventData>(eventData));
        }

        private static void Execute(IDragHandler handler, BaseEventData eventData) {
            handler.OnDrag(ValidateEventData<PointerEventData>(eventData));
        }

        private static void Execute(IEndDragHandler handler, BaseEventData eventData) {
            handler.OnEndDrag(ValidateEventData<PointerEventData>(eventData));
        }

        private static T ValidateEventData<T>(BaseEventData data) where T : class {
            T result = data as T;
            if (result == null) {
                throw new ArgumentException(string.Format("Invalid type: {0} passed to event expecting {1}",
                    data == null ? "null" : data.GetType().ToString(), typeof(T)));
            }
            return result;
        }

        // Walks from root up through its parents and sends the event to the first object that has an
        // active, enabled handler of type T; returns that object, or null when none handles it.
        public static GameObject ExecuteHierarchy<T>(GameObject root, BaseEventData eventData, EventFunction<T> callbackFunction)
            where T : IEventSystemHandler {
            if (root == null) {
                return null;
            }
            for (Transform t = root.transform; t != null; t = t.parent) {
                GameObject go = t.gameObject;
                if (SendToHandlers(go, eventData, callbackFunction)) {
                    return go;
                }
            }
            return null;
        }

        // Calls every handler of type T on an active object (a Behaviour only when enabled); an exception
        // from one handler is logged and the others still run, as in Unity. True if any handler was found.
        private static bool SendToHandlers<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor)
            where T : IEventSystemHandler {
            if (target == null || !target.activeInHierarchy) {
                return false;
            }
            List<T> handlers = new List<T>();
            Component[] components = target.GetComponents<Component>();
            for (int i = 0; i < components.Length; i++) {
                Component component = components[i];
                if (!(component is T)) {
                    continue;
                }
                Behaviour behaviour = component as Behaviour;
                if (behaviour != null && !behaviour.isActiveAndEnabled) {
                    continue;
                }
                handlers.Add((T)(object)component);
            }
            for (int i = 0; i < handlers.Count; i++) {
                try {
                    functor(handlers[i], eventData);
                } catch (Exception e) {
                    Debug.LogException(e);
                }
            }
            return handlers.Count > 0;
        }
    }
}
