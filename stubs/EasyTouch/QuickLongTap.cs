// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickLongTap): invokes onLongTap when a long tap on this object starts, goes on or ends.
using System;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch {
    public class QuickLongTap : QuickBase {
        [Serializable]
        public class OnLongTap : UnityEvent<Gesture> {
        }

        public enum ActionTriggering { Start, InProgress, End }

        public OnLongTap onLongTap = new OnLongTap();
        public ActionTriggering actionTriggering = ActionTriggering.Start;

        public override void OnEnable() {
            EasyTouch.On_LongTapStart += On_LongTapStart;
            EasyTouch.On_LongTap += On_LongTap;
            EasyTouch.On_LongTapEnd += On_LongTapEnd;
        }

        public override void OnDisable() {
            EasyTouch.On_LongTapStart -= On_LongTapStart;
            EasyTouch.On_LongTap -= On_LongTap;
            EasyTouch.On_LongTapEnd -= On_LongTapEnd;
        }

        void On_LongTapStart(Gesture gesture) {
            if (actionTriggering == ActionTriggering.Start && IsOverMe(gesture)) onLongTap.Invoke(gesture);
        }

        void On_LongTap(Gesture gesture) {
            if (actionTriggering == ActionTriggering.InProgress && IsOverMe(gesture)) onLongTap.Invoke(gesture);
        }

        void On_LongTapEnd(Gesture gesture) {
            if (actionTriggering == ActionTriggering.End && IsOverMe(gesture)) onLongTap.Invoke(gesture);
        }
    }
}
