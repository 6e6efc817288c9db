// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickTap): invokes onTap for a simple or double tap on this object.
using System;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch {
    public class QuickTap : QuickBase {
        [Serializable]
        public class OnTap : UnityEvent<Gesture> {
        }

        public enum ActionTriggering { Simple_Tap, Double_Tap }

        public OnTap onTap = new OnTap();
        public ActionTriggering actionTriggering = ActionTriggering.Simple_Tap;

        public override void OnEnable() {
            EasyTouch.On_SimpleTap += On_SimpleTap;
            EasyTouch.On_DoubleTap += On_DoubleTap;
        }

        public override void OnDisable() {
            EasyTouch.On_SimpleTap -= On_SimpleTap;
            EasyTouch.On_DoubleTap -= On_DoubleTap;
        }

        void On_SimpleTap(Gesture gesture) {
            if (actionTriggering == ActionTriggering.Simple_Tap && IsOverMe(gesture)) onTap.Invoke(gesture);
        }

        void On_DoubleTap(Gesture gesture) {
            if (actionTriggering == ActionTriggering.Double_Tap && IsOverMe(gesture)) onTap.Invoke(gesture);
        }
    }
}
