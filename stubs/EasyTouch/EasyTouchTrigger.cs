// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.EasyTouchTrigger): the component's parameter and target kinds (only its enums are used).
using UnityEngine;

namespace HedgehogTeam.EasyTouch {
    public class EasyTouchTrigger : MonoBehaviour {
        public enum ETTParameter {
            None, Gesture, Finger_Id, Touch_Count, Start_Position, Position, Delta_Position, Swipe_Type, Swipe_Length,
            Swipe_Vector, Delta_Pinch, Twist_Anlge, ActionTime, DeltaTime, PickedObject, PickedUIElement
        }

        public enum ETTType { Object3D, UI }
    }
}
