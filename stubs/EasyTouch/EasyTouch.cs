// Stand-in for EasyTouch (HedgehogTeam.EasyTouch.EasyTouch): reads the host-fed touches/mouse of UnityEngine.Input each frame and raises the gesture events.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;

namespace HedgehogTeam.EasyTouch {
    /// <summary>
    /// One finger: a press raises On_TouchStart, then On_TouchDown every frame it is held. Moving more
    /// than StationaryTolerance pixels from the press makes a drag when the finger is over a pickable
    /// object (On_DragStart / On_Drag / On_DragEnd), otherwise a swipe (On_SwipeStart / On_Swipe /
    /// On_SwipeEnd, with its direction). Holding still for longTapTime makes a long tap. A release
    /// without moving before that is a tap (On_SimpleTap, or On_DoubleTap when it follows a tap within
    /// doubleTapTime). The gesture's end event comes before On_TouchUp.
    /// Two fingers: the one-finger gestures end, and changes of distance and angle between the fingers
    /// raise On_PinchIn / On_PinchOut and On_Twist, closed by On_PinchEnd / On_TwistEnd.
    /// Subscribing to any event makes sure an EasyTouch object exists, as the scene's one would.
    /// </summary>
    public class EasyTouch : MonoBehaviour {
        /// <summary>
        /// No field here takes this or TwoFingerPickMethod. This stub ignores gesture priority and
        /// always picks the two-finger object at the point between the fingers, while EasyTouch
        /// lets its gesturePriority and twoFingerPickMethod settings choose.
        /// </summary>
        public enum GesturePriority { Tap, Slips }

        /// <summary>
        /// Nothing in this stub reads this choice: a double tap is always found by doubleTapTime
        /// and distance, while EasyTouch can also take it from the system's tap count.
        /// </summary>
        public enum DoubleTapDetection { BySystem, ByTime }

        public enum GestureType { Tap, Drag, Swipe, None, LongTap, Pinch, Twist, Cancel, Acquisition }

        public enum SwipeDirection { None, Left, Right, Up, Down, UpLeft, UpRight, DownLeft, DownRight, Other, All }

        public enum TwoFingerPickMethod { Finger, Average }

        /// <summary>
        /// Only the one-finger events and the pinch-in/out and twist events can be raised here. The
        /// two-finger tap, long-tap, drag and swipe events, On_Pinch, the cancels and the UI events
        /// named in this list have no event, and nothing raises them. EasyTouch itself offers and
        /// raises them.
        /// </summary>
        public enum EvtType {
            None, On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap, On_LongTapStart, On_LongTap,
            On_LongTapEnd, On_DragStart, On_Drag, On_DragEnd, On_SwipeStart, On_Swipe, On_SwipeEnd, On_TouchStart2Fingers,
            On_TouchDown2Fingers, On_TouchUp2Fingers, On_SimpleTap2Fingers, On_DoubleTap2Fingers, On_LongTapStart2Fingers,
            On_LongTap2Fingers, On_LongTapEnd2Fingers, On_Twist, On_TwistEnd, On_Pinch, On_PinchIn, On_PinchOut, On_PinchEnd,
            On_DragStart2Fingers, On_Drag2Fingers, On_DragEnd2Fingers, On_SwipeStart2Fingers, On_Swipe2Fingers,
            On_SwipeEnd2Fingers, On_EasyTouchIsReady, On_Cancel, On_Cancel2Fingers, On_OverUIElement, On_UIElementTouchUp
        }

        // The last simple tap, which a second tap soon enough and near enough turns into a double tap.
        public class DoubleTap {
            public bool inWait;
            public float time;
            public Vector2 position;
        }

        public delegate void TouchStartHandler(Gesture gesture);
        public delegate void TouchDownHandler(Gesture gesture);
        public delegate void TouchUpHandler(Gesture gesture);
        public delegate void SimpleTapHandler(Gesture gesture);
        public delegate void DoubleTapHandler(Gesture gesture);
        public delegate void LongTapStartHandler(Gesture gesture);
        public delegate void LongTapHandler(Gesture gesture);
        public delegate void LongTapEndHandler(Gesture gesture);
        public delegate void DragStartHandler(Gesture gesture);
        public delegate void DragHandler(Gesture gesture);
        public delegate void DragEndHandler(Gesture gesture);
        public delegate void SwipeStartHandler(Gesture gesture);
        public delegate void SwipeHandler(Gesture gesture);
        public delegate void SwipeEndHandler(Gesture gesture);
        public delegate void PinchInHandler(Gesture gesture);
        public delegate void PinchOutHandler(Gesture gesture);
        public delegate void PinchEndHandler(Gesture gesture);
        public delegate void TwistHandler(Gesture gesture);
        public delegate void TwistEndHandler(Gesture gesture);

        static TouchStartHandler s_TouchStart;
        static TouchDownHandler s_TouchDown;
        static TouchUpHandler s_TouchUp;
        static SimpleTapHandler s_SimpleTap;
        static DoubleTapHandler s_DoubleTap;
        static LongTapStartHandler s_LongTapStart;
        static LongTapHandler s_LongTap;
        static LongTapEndHandler s_LongTapEnd;
        static DragStartHandler s_DragStart;
        static DragHandler s_Drag;
        static DragEndHandler s_DragEnd;
        static SwipeStartHandler s_SwipeStart;
        static SwipeHandler s_Swipe;
        static SwipeEndHandler s_SwipeEnd;
        static PinchInHandler s_PinchIn;
        static PinchOutHandler s_PinchOut;
        static PinchEndHandler s_PinchEnd;
        static TwistHandler s_Twist;
        static TwistEndHandler s_TwistEnd;

        public static event TouchStartHandler On_TouchStart { add { Need(); s_TouchStart += value; } remove { s_TouchStart -= value; } }
        public static event TouchDownHandler On_TouchDown { add { Need(); s_TouchDown += value; } remove { s_TouchDown -= value; } }
        public static event TouchUpHandler On_TouchUp { add { Need(); s_TouchUp += value; } remove { s_TouchUp -= value; } }
        public static event SimpleTapHandler On_SimpleTap { add { Need(); s_SimpleTap += value; } remove { s_SimpleTap -= value; } }
        public static event DoubleTapHandler On_DoubleTap { add { Need(); s_DoubleTap += value; } remove { s_DoubleTap -= value; } }
        public static event LongTapStartHandler On_LongTapStart { add { Need(); s_LongTapStart += value; } remove { s_LongTapStart -= value; } }
        public static event LongTapHandler On_LongTap { add { Need(); s_LongTap += value; } remove { s_LongTap -= value; } }
        public static event LongTapEndHandler On_LongTapEnd { add { Need(); s_LongTapEnd += value; } remove { s_LongTapEnd -= value; } }
        public static event DragStartHandler On_DragStart { add { Need(); s_DragStart += value; } remove { s_DragStart -= value; } }
        public static event DragHandler On_Drag { add { Need(); s_Drag += value; } remove { s_Drag -= value; } }
        public static event DragEndHandler On_DragEnd { add { Need(); s_DragEnd += value; } remove { s_DragEnd -= value; } }
        public static event SwipeStartHandler On_SwipeStart { add { Need(); s_SwipeStart += value; } remove { s_SwipeStart -= value; } }
        public static event SwipeHandler On_Swipe { add { Need(); s_Swipe += value; } remove { s_Swipe -= value; } }
        public static event SwipeEndHandler On_SwipeEnd { add { Need(); s_SwipeEnd += value; } remove { s_SwipeEnd -= value; } }
        public static event PinchInHandler On_PinchIn { add { Need(); s_PinchIn += value; } remove { s_PinchIn -= value; } }
        public static event PinchOutHandler On_PinchOut { add { Need(); s_PinchOut += value; } remove { s_PinchOut -= value; } }
        public static event PinchEndHandler On_PinchEnd { add { Need(); s_PinchEnd += value; } remove { s_PinchEnd -= value; } }
        public static event TwistHandler On_Twist { add { Need(); s_Twist += value; } remove { s_Twist -= value; } }
        public static event TwistEndHandler On_TwistEnd { add { Need(); s_TwistEnd += value; } remove { s_TwistEnd -= value; } }

        static EasyTouch s_Instance;

        // The scene's EasyTouch; one is created (kept across scene loads) when there is none.
        public static EasyTouch instance {
            get {
                if (s_Instance == null) {
                    s_Instance = (EasyTouch)FindObjectOfType(typeof(EasyTouch));
                    if (s_Instance == null) {
                        GameObject go = new GameObject("EasyTouch");
                        DontDestroyOnLoad(go);
                        s_Instance = go.AddComponent<EasyTouch>();
                    }
                }
                return s_Instance;
            }
        }

        // When false no input is read and no event is raised; gestures under way are dropped.
        public bool enable = true;
        // Pixels a finger may move from its press and still count as stationary.
        public float StationaryTolerance = 15f;
        public float longTapTime = 1f;
        public float doubleTapTime = 0.3f;
        // Cosine between the swipe and a direction above which the swipe takes that direction.
        public float swipeTolerance = 0.85f;
        public LayerMask pickableLayers2D = ~0;
        // The cameras that pick; empty means Camera.main.
        public List<ECamera> touchCameras = new List<ECamera>();

        readonly EasyTouchInput m_Input = new EasyTouchInput();
        readonly Finger[] m_Fingers = new Finger[EasyTouchInput.MaxFingers];
        readonly bool[] m_Present = new bool[EasyTouchInput.MaxFingers];
        readonly Vector2[] m_Positions = new Vector2[EasyTouchInput.MaxFingers];
        readonly bool[] m_Released = new bool[EasyTouchInput.MaxFingers];
        readonly TwoFingerGesture m_TwoFinger = new TwoFingerGesture();
        readonly RaycastHit2D[] m_Hits = new RaycastHit2D[1];
        int m_TouchCount;
        float m_DeltaTime;
        readonly DoubleTap m_LastTap = new DoubleTap();

        // Subscribing makes sure an EasyTouch is there to read the input.
        static void Need() {
            if (s_Instance == null) s_Instance = instance;
        }

        void Awake() {
            if (s_Instance == null) s_Instance = this;
        }

        void OnDestroy() {
            if (s_Instance == this) s_Instance = null;
        }

        void Update() {
            if (s_Instance == null) s_Instance = this;
            if (s_Instance != this) return;
            if (!enable) {
                m_Input.ReadFingers(m_Present, m_Positions, m_Released);
                Array.Clear(m_Fingers, 0, m_Fingers.Length);
                m_TwoFinger.active = false;
                m_TouchCount = 0;
                return;
            }
            m_DeltaTime = Time.unscaledDeltaTime;
            int count = m_Input.ReadFingers(m_Present, m_Positions, m_Released);
            m_TouchCount = count;

            for (int i = 0; i < m_Fingers.Length; i++) {
                Finger f = m_Fingers[i];
                if (m_Present[i]) {
                    if (f == null) {
                        f = new Finger();
                        f.fingerIndex = i;
                        f.startPosition = m_Positions[i];
                        f.position = m_Positions[i];
                        f.gesture = GestureType.Acquisition;
                        f.isNew = true;
                        m_Fingers[i] = f;
                    } else {
                        f.deltaPosition = m_Positions[i] - f.position;
                        f.position = m_Positions[i];
                        f.actionTime += m_DeltaTime;
                    }
                    f.ending = m_Released[i];
                } else if (f != null) {
                    f.deltaPosition = Vector2.zero;
                    f.actionTime += m_DeltaTime;
                    f.ending = true;
                }
                if (f != null) {
                    f.touchCount = count;
                    f.deltaTime = m_DeltaTime;
                }
            }

            Finger first = null;
            Finger second = null;
            for (int i = 0; i < m_Fingers.Length; i++) {
                if (m_Fingers[i] == null) continue;
                if (first == null) first = m_Fingers[i];
                else if (second == null) second = m_Fingers[i];
            }

            if (second != null) {
                for (int i = 0; i < m_Fingers.Length; i++) {
                    if (m_Fingers[i] != null) CancelOneFinger(m_Fingers[i]);
                }
                TwoFingers(first, second);
                if (first.ending || second.ending) EndTwoFingers();
            } else if (m_TwoFinger.active) {
                EndTwoFingers();
            }

            for (int i = 0; i < m_Fingers.Length; i++) {
                Finger f = m_Fingers[i];
                if (f == null) continue;
                OneFinger(f);
                if (f.ending) {
                    EndOneFinger(f);
                    m_Fingers[i] = null;
                }
            }
        }

        void OneFinger(Finger f) {
            if (f.gesture != GestureType.Drag) f.pickedObject = Pick(f.position);
            if (f.isNew) {
                f.isNew = false;
                if (f.gesture == GestureType.Cancel) return;
                f.touchStarted = true;
                if (s_TouchStart != null) s_TouchStart(MakeGesture(f));
            }
            switch (f.gesture) {
            case GestureType.Acquisition:
                if ((f.position - f.startPosition).magnitude > StationaryTolerance) {
                    if (f.pickedObject != null) {
                        f.gesture = GestureType.Drag;
                        if (s_DragStart != null) s_DragStart(MakeGesture(f));
                    } else {
                        f.gesture = GestureType.Swipe;
                        if (s_SwipeStart != null) s_SwipeStart(MakeGesture(f));
                    }
                } else if (f.actionTime >= longTapTime) {
                    f.gesture = GestureType.LongTap;
                    if (s_LongTapStart != null) s_LongTapStart(MakeGesture(f));
                }
                break;
            case GestureType.Drag:
                if (f.deltaPosition != Vector2.zero && s_Drag != null) s_Drag(MakeGesture(f));
                break;
            case GestureType.Swipe:
                if (f.deltaPosition != Vector2.zero && s_Swipe != null) s_Swipe(MakeGesture(f));
                break;
            case GestureType.LongTap:
                if (!f.ending && s_LongTap != null) s_LongTap(MakeGesture(f));
                break;
            }
            if (f.touchStarted && !f.ending && s_TouchDown != null) s_TouchDown(MakeGesture(f));
        }

        // A released finger: its gesture's end (or the tap), then On_TouchUp.
        void EndOneFinger(Finger f) {
            switch (f.gesture) {
            case GestureType.Drag:
                if (s_DragEnd != null) s_DragEnd(MakeGesture(f));
                break;
            case GestureType.Swipe:
                if (s_SwipeEnd != null) s_SwipeEnd(MakeGesture(f));
                break;
            case GestureType.LongTap:
                if (s_LongTapEnd != null) s_LongTapEnd(MakeGesture(f));
                break;
            case GestureType.Acquisition:
                f.gesture = GestureType.Tap;
                float now = Time.unscaledTime;
                if (m_LastTap.inWait && now - m_LastTap.time <= doubleTapTime
                    && (f.position - m_LastTap.position).magnitude <= StationaryTolerance) {
                    m_LastTap.inWait = false;
                    if (s_DoubleTap != null) s_DoubleTap(MakeGesture(f));
                } else {
                    m_LastTap.inWait = true;
                    m_LastTap.time = now;
                    m_LastTap.position = f.position;
                    if (s_SimpleTap != null) s_SimpleTap(MakeGesture(f));
                }
                break;
            }
            if (f.touchStarted && s_TouchUp != null) s_TouchUp(MakeGesture(f));
        }

        // A second finger ends the one-finger gesture under way; no tap follows.
        void CancelOneFinger(Finger f) {
            if (f.gesture == GestureType.Cancel) return;
            GestureType was = f.gesture;
            f.gesture = GestureType.Cancel;
            if (was == GestureType.Drag && s_DragEnd != null) s_DragEnd(MakeGesture(f));
            else if (was == GestureType.Swipe && s_SwipeEnd != null) s_SwipeEnd(MakeGesture(f));
            else if (was == GestureType.LongTap && s_LongTapEnd != null) s_LongTapEnd(MakeGesture(f));
        }

        void TwoFingers(Finger a, Finger b) {
            TwoFingerGesture t = m_TwoFinger;
            Vector2 middle = (a.position + b.position) * 0.5f;
            Vector2 vector = b.position - a.position;
            if (!t.active) {
                t.active = true;
                t.pinching = false;
                t.twisting = false;
                t.startPosition = middle;
                t.position = middle;
                t.deltaPosition = Vector2.zero;
                t.startDistance = vector.magnitude;
                t.fingerDistance = vector.magnitude;
                t.vector = vector;
                t.actionTime = 0f;
                t.pickedObject = Pick(middle);
                return;
            }
            t.deltaPosition = middle - t.position;
            t.position = middle;
            t.actionTime += m_DeltaTime;
            float oldDistance = t.fingerDistance;
            t.fingerDistance = vector.magnitude;
            float pinch = t.fingerDistance - oldDistance;
            if (pinch != 0f) {
                t.pinching = true;
                Gesture g = MakeGesture(t);
                g.deltaPinch = Math.Abs(pinch);
                if (pinch < 0f) {
                    if (s_PinchIn != null) s_PinchIn(g);
                } else {
                    if (s_PinchOut != null) s_PinchOut(g);
                }
            }
            Vector2 oldVector = t.vector;
            t.vector = vector;
            float angle = SignedAngle(oldVector, vector);
            if (angle != 0f) {
                t.twisting = true;
                Gesture g = MakeGesture(t);
                g.twistAngle = angle;
                if (s_Twist != null) s_Twist(g);
            }
        }

        void EndTwoFingers() {
            TwoFingerGesture t = m_TwoFinger;
            t.active = false;
            if (t.pinching && s_PinchEnd != null) s_PinchEnd(MakeGesture(t));
            if (t.twisting && s_TwistEnd != null) s_TwistEnd(MakeGesture(t));
        }

        // Degrees from one vector to the other, counterclockwise positive (screen y points up).
        static float SignedAngle(Vector2 from, Vector2 to) {
            if (from.sqrMagnitude == 0f || to.sqrMagnitude == 0f) return 0f;
            double angle = Math.Atan2(from.x * to.y - from.y * to.x, from.x * to.x + from.y * to.y);
            return (float)(angle * 180.0 / Math.PI);
        }

        Gesture MakeGesture(Finger f) {
            Gesture g = new Gesture();
            g.fingerIndex = f.fingerIndex;
            g.touchCount = f.touchCount;
            g.startPosition = f.startPosition;
            g.position = f.position;
            g.deltaPosition = f.deltaPosition;
            g.actionTime = f.actionTime;
            g.deltaTime = f.deltaTime;
            g.pickedObject = f.pickedObject;
            g.swipeVector = f.position - f.startPosition;
            g.swipeLength = g.swipeVector.magnitude;
            g.swipe = GetSwipe(g.swipeVector);
            return g;
        }

        Gesture MakeGesture(TwoFingerGesture t) {
            Gesture g = new Gesture();
            g.fingerIndex = -1;
            g.touchCount = m_TouchCount;
            g.startPosition = t.startPosition;
            g.position = t.position;
            g.deltaPosition = t.deltaPosition;
            g.actionTime = t.actionTime;
            g.deltaTime = m_DeltaTime;
            g.pickedObject = t.pickedObject;
            g.twoFingerDistance = t.fingerDistance;
            return g;
        }

        SwipeDirection GetSwipe(Vector2 vector) {
            float length = vector.magnitude;
            if (length == 0f) return SwipeDirection.None;
            Vector2 n = vector / length;
            const float d = 0.70710678f;
            if (n.y >= swipeTolerance) return SwipeDirection.Up;
            if (-n.y >= swipeTolerance) return SwipeDirection.Down;
            if (n.x >= swipeTolerance) return SwipeDirection.Right;
            if (-n.x >= swipeTolerance) return SwipeDirection.Left;
            if ((n.x + n.y) * d >= swipeTolerance) return SwipeDirection.UpRight;
            if ((-n.x + n.y) * d >= swipeTolerance) return SwipeDirection.UpLeft;
            if ((n.x - n.y) * d >= swipeTolerance) return SwipeDirection.DownRight;
            if ((-n.x - n.y) * d >= swipeTolerance) return SwipeDirection.DownLeft;
            return SwipeDirection.Other;
        }

        // The object on the 2D pickable layers under a screen position, seen from the first camera.
        GameObject Pick(Vector2 screenPosition) {
            Camera cam = GetCamera(0);
            if (cam == null) return null;
            Ray ray = cam.ScreenPointToRay(screenPosition);
            // Only 2D colliders are hit here. EasyTouch also raycasts 3D colliders on its own 3D
            // pickable layers, a setting this stub does not have.
            if (Physics2D.GetRayIntersectionNonAlloc(ray, m_Hits, float.PositiveInfinity, pickableLayers2D) > 0
                && m_Hits[0].collider != null) {
                return m_Hits[0].collider.gameObject;
            }
            return null;
        }

        public static void SetEnabled(bool enable) {
            instance.enable = enable;
        }

        // Fingers on the screen this frame (those lifted this frame included).
        public static int GetTouchCount() {
            return instance.m_TouchCount;
        }

        public static Camera GetCamera(int index = 0) {
            EasyTouch et = instance;
            if (index < et.touchCameras.Count) return et.touchCameras[index].camera;
            return index == 0 ? Camera.main : null;
        }

        public static LayerMask Get2DPickableLayer() {
            return instance.pickableLayers2D;
        }

        // Whether the UI lies under the first finger (the mouse when no finger is down).
        public static bool IsFingerOverUIElement() {
            EventSystem eventSystem = EventSystem.current;
            if (eventSystem == null) return false;
            EasyTouch et = instance;
            Vector2 position = Input.mousePosition;
            for (int i = 0; i < et.m_Fingers.Length; i++) {
                if (et.m_Fingers[i] != null) {
                    position = et.m_Fingers[i].position;
                    break;
                }
            }
            PointerEventData data = new PointerEventData(eventSystem);
            data.position = position;
            List<RaycastResult> results = new List<RaycastResult>();
            eventSystem.RaycastAll(data, results);
            return results.Count > 0;
        }

        // The point between the two fingers.
        public Vector2 GetTwoFingersPos() {
            return m_TwoFinger.position;
        }

        // How far the point between the two fingers moved this frame.
        public Vector2 GetTwoFingersDeltaPos() {
            return m_TwoFinger.deltaPosition;
        }
    }
}
