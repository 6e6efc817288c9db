// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.QuickBase): base of the Quick* components, which listen to the EasyTouch events while enabled.
using UnityEngine;

namespace HedgehogTeam.EasyTouch {
    public class QuickBase : MonoBehaviour {
        public enum GameObjectType { Auto, Obj_3D, Obj_2D, UI }

        public enum DirectAction { None, Rotate, RotateLocal, Translate, TranslateLocal, Scale }

        public enum AffectedAxesAction { X, Y, Z, XY, XZ, YZ, XYZ }

        public string quickActionName;

        // Subscribes to the EasyTouch events the component reacts to.
        public virtual void OnEnable() {
        }

        public virtual void OnDisable() {
        }

        // Whether the gesture's finger is over this object.
        protected bool IsOverMe(Gesture gesture) {
            return gesture.pickedObject != null && gesture.pickedObject == gameObject;
        }
    }
}
