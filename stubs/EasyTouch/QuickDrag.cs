// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickDrag): invokes onDragStart / onDrag / onDragEnd for a drag that starts on this object.
using System;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch {
    public class QuickDrag : QuickBase {
        [Serializable]
        public class OnDragStart : UnityEvent<Gesture> {
        }

        [Serializable]
        public class OnDrag : UnityEvent<Gesture> {
        }

        [Serializable]
        public class OnDragEnd : UnityEvent<Gesture> {
        }

        public OnDragStart onDragStart = new OnDragStart();
        public OnDrag onDrag = new OnDrag();
        public OnDragEnd onDragEnd = new OnDragEnd();

        int m_Finger = -1;

        public override void OnEnable() {
            EasyTouch.On_DragStart += On_DragStart;
            EasyTouch.On_Drag += On_Drag;
            EasyTouch.On_DragEnd += On_DragEnd;
        }

        public override void OnDisable() {
            EasyTouch.On_DragStart -= On_DragStart;
            EasyTouch.On_Drag -= On_Drag;
            EasyTouch.On_DragEnd -= On_DragEnd;
            m_Finger = -1;
        }

        void On_DragStart(Gesture gesture) {
            if (m_Finger != -1 || !IsOverMe(gesture)) return;
            m_Finger = gesture.fingerIndex;
            onDragStart.Invoke(gesture);
        }

        void On_Drag(Gesture gesture) {
            // Only invokes onDrag here, unlike EasyTouch, whose QuickDrag also moves this object
            // to follow the finger.
            if (gesture.fingerIndex == m_Finger) onDrag.Invoke(gesture);
        }

        void On_DragEnd(Gesture gesture) {
            if (gesture.fingerIndex != m_Finger) return;
            m_Finger = -1;
            onDragEnd.Invoke(gesture);
        }
    }
}
