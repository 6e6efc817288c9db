// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickTwist): invokes onTwistAction while two fingers turn (in the chosen direction) or when the twist ends.
using System;
using UnityEngine;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch {
    public class QuickTwist : QuickBase {
        [Serializable]
        public class OnTwistAction : UnityEvent<Gesture> {
        }

        public enum ActionTiggering { InProgress, End }

        public enum ActionRotationDirection { All, Clockwise, Counterclockwise }

        public OnTwistAction onTwistAction = new OnTwistAction();
        // Only twists whose middle point is over this object count.
        public bool isGestureOnMe;
        public ActionTiggering actionTriggering = ActionTiggering.InProgress;
        public ActionRotationDirection rotationDirection = ActionRotationDirection.All;
        // Also turns this object about its z axis by the twist.
        public bool enableSimpleAction;

        public override void OnEnable() {
            EasyTouch.On_Twist += On_Twist;
            EasyTouch.On_TwistEnd += On_TwistEnd;
        }

        public override void OnDisable() {
            EasyTouch.On_Twist -= On_Twist;
            EasyTouch.On_TwistEnd -= On_TwistEnd;
        }

        void On_Twist(Gesture gesture) {
            if (isGestureOnMe && !IsOverMe(gesture)) return;
            if (rotationDirection == ActionRotationDirection.Clockwise && gesture.twistAngle >= 0f) return;
            if (rotationDirection == ActionRotationDirection.Counterclockwise && gesture.twistAngle <= 0f) return;
            if (enableSimpleAction) transform.localEulerAngles += new Vector3(0f, 0f, gesture.twistAngle);
            if (actionTriggering == ActionTiggering.InProgress) onTwistAction.Invoke(gesture);
        }

        void On_TwistEnd(Gesture gesture) {
            if (isGestureOnMe && !IsOverMe(gesture)) return;
            if (actionTriggering == ActionTiggering.End) onTwistAction.Invoke(gesture);
        }
    }
}
