// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.BaseFinger, Finger, Gesture, TwoFingerGesture, ECamera): the data of fingers and gestures.
using UnityEngine;

namespace HedgehogTeam.EasyTouch {
    // What every finger and gesture carries; positions are screen pixels.
    public class BaseFinger {
        public int fingerIndex;
        public int touchCount;
        public Vector2 startPosition;
        public Vector2 position;
        // Movement since the previous frame.
        public Vector2 deltaPosition;
        // Seconds since the press.
        public float actionTime;
        public float deltaTime;
        public GameObject pickedObject;
    }

    // One finger as EasyTouch follows it from press to release.
    public class Finger : BaseFinger {
        public EasyTouch.GestureType gesture;
        internal bool isNew;
        internal bool touchStarted;
        internal bool ending;
    }

    // What an event handler receives.
    public class Gesture : BaseFinger {
        // Direction, length and vector from the press to the current position.
        public EasyTouch.SwipeDirection swipe;
        public float swipeLength;
        public Vector2 swipeVector;
        // Pixels the two fingers came closer (pinch in) or moved apart (pinch out) this frame.
        public float deltaPinch;
        // Degrees the two fingers turned this frame, counterclockwise positive.
        public float twistAngle;
        public float twoFingerDistance;
    }

    // The two-finger state: the point between the fingers and their distance.
    public class TwoFingerGesture {
        public Vector2 startPosition;
        public Vector2 position;
        public Vector2 deltaPosition;
        public float startDistance;
        public float fingerDistance;
        public float actionTime;
        public GameObject pickedObject;
        internal bool active;
        internal bool pinching;
        internal bool twisting;
        internal Vector2 vector;
    }

    // A camera EasyTouch picks with.
    public class ECamera {
        public Camera camera;
        public bool guiCamera;

        public ECamera(Camera cam, bool gui) {
            camera = cam;
            guiCamera = gui;
        }
    }
}
