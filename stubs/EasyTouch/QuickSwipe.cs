// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickSwipe): invokes onSwipeAction for swipes in the chosen direction, during the swipe or at its end.
using System;
using UnityEngine.Events;

namespace HedgehogTeam.EasyTouch {
    public class QuickSwipe : QuickBase {
        [Serializable]
        public class OnSwipeAction : UnityEvent<Gesture> {
        }

        public enum ActionTriggering { InProgress, End }

        public enum SwipeDirection { Vertical, Horizontal, DiagonalRight, DiagonalLeft, Up, UpRight, Right, DownRight, Down, DownLeft, Left, UpLeft, All }

        public OnSwipeAction onSwipeAction = new OnSwipeAction();
        public ActionTriggering actionTriggering = ActionTriggering.End;
        public SwipeDirection swipeDirection = SwipeDirection.All;

        public override void OnEnable() {
            EasyTouch.On_Swipe += On_Swipe;
            EasyTouch.On_SwipeEnd += On_SwipeEnd;
        }

        public override void OnDisable() {
            EasyTouch.On_Swipe -= On_Swipe;
            EasyTouch.On_SwipeEnd -= On_SwipeEnd;
        }

        void On_Swipe(Gesture gesture) {
            if (actionTriggering == ActionTriggering.InProgress && IsWanted(gesture.swipe)) onSwipeAction.Invoke(gesture);
        }

        void On_SwipeEnd(Gesture gesture) {
            if (actionTriggering == ActionTriggering.End && IsWanted(gesture.swipe)) onSwipeAction.Invoke(gesture);
        }

        bool IsWanted(EasyTouch.SwipeDirection swipe) {
            switch (swipeDirection) {
            case SwipeDirection.All: return true;
            case SwipeDirection.Vertical: return swipe == EasyTouch.SwipeDirection.Up || swipe == EasyTouch.SwipeDirection.Down;
            case SwipeDirection.Horizontal: return swipe == EasyTouch.SwipeDirection.Left || swipe == EasyTouch.SwipeDirection.Right;
            case SwipeDirection.DiagonalRight: return swipe == EasyTouch.SwipeDirection.UpRight || swipe == EasyTouch.SwipeDirection.DownLeft;
            case SwipeDirection.DiagonalLeft: return swipe == EasyTouch.SwipeDirection.UpLeft || swipe == EasyTouch.SwipeDirection.DownRight;
            case SwipeDirection.Up: return swipe == EasyTouch.SwipeDirection.Up;
            case SwipeDirection.UpRight: return swipe == EasyTouch.SwipeDirection.UpRight;
            case SwipeDirection.Right: return swipe == EasyTouch.SwipeDirection.Right;
            case SwipeDirection.DownRight: return swipe == EasyTouch.SwipeDirection.DownRight;
            case SwipeDirection.Down: return swipe == EasyTouch.SwipeDirection.Down;
            case SwipeDirection.DownLeft: return swipe == EasyTouch.SwipeDirection.DownLeft;
            case SwipeDirection.Left: return swipe == EasyTouch.SwipeDirection.Left;
            case SwipeDirection.UpLeft: return swipe == EasyTouch.SwipeDirection.UpLeft;
            }
            return false;
        }
    }
}
