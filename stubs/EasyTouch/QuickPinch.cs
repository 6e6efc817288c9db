// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickPinch): invokes onPinchAction while two fingers pinch in or out, or when the pinch ends.
using System;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch {
    public class QuickPinch : QuickBase {
        [Serializable]
        public class OnPinchAction : UnityEvent<Gesture> {
        }

        public enum ActionTiggering { InProgress, End }

        public enum ActionPinchDirection { All, PinchIn, PinchOut }

        public OnPinchAction onPinchAction = new OnPinchAction();
        // Only pinches whose middle point is over this object count.
        public bool isGestureOnMe;
        public ActionTiggering actionTriggering = ActionTiggering.InProgress;
        public ActionPinchDirection pinchDirection = ActionPinchDirection.All;

        public override void OnEnable() {
            EasyTouch.On_PinchIn += On_PinchIn;
            EasyTouch.On_PinchOut += On_PinchOut;
            EasyTouch.On_PinchEnd += On_PinchEnd;
        }

        public override void OnDisable() {
            EasyTouch.On_PinchIn -= On_PinchIn;
            EasyTouch.On_PinchOut -= On_PinchOut;
            EasyTouch.On_PinchEnd -= On_PinchEnd;
        }

        void On_PinchIn(Gesture gesture) {
            if (pinchDirection != ActionPinchDirection.PinchOut) InProgress(gesture);
        }

        void On_PinchOut(Gesture gesture) {
            if (pinchDirection != ActionPinchDirection.PinchIn) InProgress(gesture);
        }

        void InProgress(Gesture gesture) {
            if (actionTriggering == ActionTiggering.InProgress && (!isGestureOnMe || IsOverMe(gesture))) onPinchAction.Invoke(gesture);
        }

        void On_PinchEnd(Gesture gesture) {
            if (actionTriggering == ActionTiggering.End && (!isGestureOnMe || IsOverMe(gesture))) onPinchAction.Invoke(gesture);
        }
    }
}
