// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickTouch): at a touch's start, each held frame or release, invokes onTouch when the finger is over this object and onTouchNotOverMe when it is not.
using System;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch {
    public class QuickTouch : QuickBase {
        [Serializable]
        public class OnTouch : UnityEvent<Gesture> {
        }

        [Serializable]
        public class OnTouchNotOverMe : UnityEvent<Gesture> {
        }

        public enum ActionTriggering { Start, Down, Up }

        public OnTouch onTouch = new OnTouch();
        public OnTouchNotOverMe onTouchNotOverMe = new OnTouchNotOverMe();
        public ActionTriggering actionTriggering = ActionTriggering.Start;

        public override void OnEnable() {
            EasyTouch.On_TouchStart += On_TouchStart;
            EasyTouch.On_TouchDown += On_TouchDown;
            EasyTouch.On_TouchUp += On_TouchUp;
        }

        public override void OnDisable() {
            EasyTouch.On_TouchStart -= On_TouchStart;
            EasyTouch.On_TouchDown -= On_TouchDown;
            EasyTouch.On_TouchUp -= On_TouchUp;
        }

        void On_TouchStart(Gesture gesture) {
            if (actionTriggering == ActionTriggering.Start) Touched(gesture);
        }

        void On_TouchDown(Gesture gesture) {
            if (actionTriggering == ActionTriggering.Down) Touched(gesture);
        }

        void On_TouchUp(Gesture gesture) {
            if (actionTriggering == ActionTriggering.Up) Touched(gesture);
        }

        void Touched(Gesture gesture) {
            if (IsOverMe(gesture)) onTouch.Invoke(gesture);
            else onTouchNotOverMe.Invoke(gesture);
        }
    }
}
