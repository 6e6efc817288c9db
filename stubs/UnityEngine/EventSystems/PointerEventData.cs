// Stand-in for the Unity engine (UnityEngine.EventSystems.PointerEventData): the pointer (mouse or touch) data of a UI event, filled in by whoever raises it.
namespace UnityEngine.EventSystems {
    public class PointerEventData : BaseEventData {
        public enum InputButton {
            Left = 0,
            Right = 1,
            Middle = 2
        }

        public PointerEventData(EventSystem eventSystem) : base(eventSystem) {
            pointerId = -1;
            button = InputButton.Left;
        }

        public int pointerId { get; set; }

        public Vector2 position { get; set; }

        public Vector2 delta { get; set; }

        public Vector2 scrollDelta { get; set; }

        public InputButton button { get; set; }

        public bool dragging { get; set; }

        public GameObject pointerDrag { get; set; }

        public RaycastResult pointerCurrentRaycast { get; set; }

        // The camera of the raycaster that hit the pressed object. Raycasters here report no camera (as a
        // screen-space overlay canvas does in Unity), so this is null.
        public Camera pressEventCamera {
            get { return null; }
        }
    }
}
