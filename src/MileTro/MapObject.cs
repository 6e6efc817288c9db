/*
 * Lets a map object react to taps on itself. In Awake it subscribes to EasyTouch's global touch
 * and drag events, and it unsubscribes in OnDestroy. Every instance receives every touch, so the
 * handlers check that the touch is on this object before acting. Drag start and drag end record
 * how far the finger moved. On touch up, OnTouchUpAwalysEvt runs first; OnTouchUpEvt runs only for
 * a short drag away from the UI where a 2D raycast also hits this object. Subclasses override the
 * three virtual hooks.
 */
namespace MileTro
{
    using HedgehogTeam.EasyTouch;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using XLua;

    public class MapObject : MonoBehaviour
    {
        private GameObject thisObj;
        /// <summary>
        /// Screen position at drag start; OnHandleDragEnd subtracts it to get the net drag.
        /// </summary>
        private Vector2 lastDragPos;
        private Vector2 dragPosDelta;

        protected virtual void Awake()
        {
            thisObj = gameObject;
            InitEasytouch();
        }

        /// <summary>
        /// Must remove exactly the handlers InitEasytouch added, or EasyTouch would keep calling
        /// into a destroyed object.
        /// </summary>
        private void DestroyEasyTouch()
        {
            EasyTouch.On_TouchDown -= OnHandleTouchDown;
            EasyTouch.On_TouchUp -= OnHandleTouchUp;
            EasyTouch.On_DragStart -= OnHandleDragStart;
            EasyTouch.On_DragEnd -= OnHandleDragEnd;
        }

        private void InitEasytouch()
        {
            EasyTouch.On_TouchDown += OnHandleTouchDown;
            EasyTouch.On_TouchUp += OnHandleTouchUp;
            EasyTouch.On_DragStart += OnHandleDragStart;
            EasyTouch.On_DragEnd += OnHandleDragEnd;
        }

        private void OnDestroy()
        {
            DestroyEasyTouch();
        }

        private void OnHandleDragEnd(Gesture gesture)
        {
            if (gesture != null)
            {
                dragPosDelta = gesture.position - lastDragPos;
            }
        }

        private void OnHandleDragStart(Gesture gesture)
        {
            if (gesture != null)
            {
                lastDragPos = gesture.position;
            }
        }

        private void OnHandleTouchDown(Gesture gesture)
        {
            // The drag delta is cleared for every instance, before the picked-object check, so a
            // stale drag never blocks the next tap.
            dragPosDelta = Vector2.zero;
            if (gesture.pickedObject != thisObj)
            {
                return;
            }
            OnTouchDownEvt();
        }

        private void OnHandleTouchUp(Gesture gesture)
        {
            if (gesture.pickedObject != thisObj)
            {
                return;
            }
            OnTouchUpAwalysEvt();
            // A net drag above 5 units is not a tap: a drag from (100,100) to (103,104) has
            // magnitude 5 and still counts as one.
            if (dragPosDelta.magnitude > 5f)
            {
                return;
            }
            // If there is no EventSystem or the finger is over a UI element, the tap is left to
            // the UI.
            if (null == EventSystem.current || EasyTouch.IsFingerOverUIElement())
            {
                return;
            }
            Ray ray = EasyTouch.GetCamera(0).ScreenPointToRay(gesture.position);
            LayerMask pickableLayer = EasyTouch.Get2DPickableLayer();
            // Only one hit is stored, so hitObj is whichever collider the call puts first, or null
            // if nothing is hit.
            RaycastHit2D[] hits = new RaycastHit2D[1];
            GameObject hitObj = null;
            if (Physics2D.GetRayIntersectionNonAlloc(ray, hits, float.PositiveInfinity, pickableLayer) > 0)
            {
                hitObj = hits[0].collider.gameObject;
            }
            if (hitObj != thisObj)
            {
                return;
            }
            OnTouchUpEvt();
        }

        protected virtual void OnTouchDownEvt()
        {
        }

        protected virtual void OnTouchUpAwalysEvt()
        {
        }

        protected virtual void OnTouchUpEvt()
        {
        }
    }
}
