/*
 * Pans and zooms an orthographic camera over a rectangular map from EasyTouch drag and pinch
 * gestures, keeping its view inside four map marker points. UpdateChildObject places four marker
 * transforms at the camera's view edges. Every position write goes through CheckCameraPos, which
 * compares those markers with the cached map edges and pushes the camera back inside. Drag
 * releases and pinch ends start iTween value tweens for the release glide and bounce-back, while
 * LerpToStage and FocusToNormal tween size and position. Each new tween first stops the previous
 * one on this GameObject. mouseSensitivity scales pan speed with zoom and is recomputed whenever
 * the size changes.
 */
using HedgehogTeam.EasyTouch;
using System;
using UnityEngine;

namespace MileTro
{
    public class MoveCamera : MonoBehaviour
    {
        //mono
        public Camera moveCamera;

        public GameObject cameraLeftPoint;
        public GameObject cameraRightPoint;
        public GameObject cameraTopPoint;
        public GameObject cameraBottomPoint;

        public GameObject mapLeftPoint;
        public GameObject mapRightPoint;
        public GameObject mapTopPoint;
        public GameObject mapBottomPoint;

        /// <summary>
        /// Read in Start. FocusToNormal and FocusToNormalImm restore this size.
        /// </summary>
        private float orgiCameraSize;

        public float FocusDuration;

        //hotfix
        public float scaleSlowValue = 0.5f;
        /// <summary>
        /// Lower zoom bound and also the divisor for mouseSensitivity, so it must be non-zero.
        /// cameraMaxSize is overwritten in Start, whatever the inspector holds.
        /// </summary>
        public float cameraMinSize;
        public float cameraMaxSize;

        /// <summary>
        /// Converts gesture pixel deltas into world units, for both panning and the release glide.
        /// </summary>
        public float dragScale;

        /// <summary>
        /// Applied only to the last drag delta, when working out where the release glide ends.
        /// </summary>
        public float leaveSensitivity;
        public float leaveTime = 1.5f;

        //位移AnimationCure
        public AnimationCurve leaveCurve;

        /// <summary>
        /// Inset from the map edges used by the bounce checks, the release target limit and focus
        /// positioning. Plain dragging and pinching clamp to the bare edges instead.
        /// </summary>
        public float BounceTriggerOffset = 0.4f;
        public float BounceTime = 0.5f;

        /// <summary>
        /// Ratio of the current size to cameraMinSize. For example, size 10 with min 5 gives 2, so
        /// the same finger movement pans twice as far when zoomed out.
        /// </summary>
        private float mouseSensitivity = 1;

        private Transform cameraTrans;
        /// <summary>
        /// UpdateChildObject sets their local positions to the view's half-extents, so their world
        /// positions trace the visible rectangle only when they sit under the camera.
        /// </summary>
        private Transform cameraLeftPointTrans;
        private Transform cameraRightPointTrans;
        private Transform cameraTopPointTrans;
        private Transform cameraBottomPointTrans;

        /// <summary>
        /// World positions of the map edge markers, cached once in Start. Later moves of those
        /// objects are not seen; only mapTopPos can change, through SetMapTopPos.
        /// </summary>
        private Vector3 mapLeftPos;
        private Vector3 mapRightPos;
        private Vector3 mapTopPos;
        private Vector3 mapBottomPos;

        /// <summary>
        /// Invoked at the end of every CheckCameraPos with the camera's local position after
        /// clamping.
        /// </summary>
        public Action<Vector3> onPositionChanged;

        /// <summary>
        /// Handlers are registered here and removed in OnDestroy, so the static EasyTouch events
        /// keep no reference to a destroyed component.
        /// </summary>
        private void Awake()
        {
            InitEasytouch();
        }

        private void Start()
        {
            orgiCameraSize = moveCamera.orthographicSize;

            cameraTrans = moveCamera.transform;
            cameraLeftPointTrans = cameraLeftPoint.transform;
            cameraRightPointTrans = cameraRightPoint.transform;
            cameraTopPointTrans = cameraTopPoint.transform;
            cameraBottomPointTrans = cameraBottomPoint.transform;

            mapLeftPos = mapLeftPoint.transform.position;
            mapRightPos = mapRightPoint.transform.position;
            mapTopPos = mapTopPoint.transform.position;
            mapBottomPos = mapBottomPoint.transform.position;

            // Orthographic size is half the view height, and view width is height times aspect.
            // For example, map width 40 at 16:9 (about 1.78) gives 40 / 1.78 * 0.5 ≈ 11.25, the
            // largest size whose view still fits the map horizontally.
            var refrenceX = (float)Screen.width / Screen.height;
            cameraMaxSize = (mapRightPos.x - mapLeftPos.x) / refrenceX * 0.5f;
            var camSize = Mathf.Clamp(moveCamera.orthographicSize, cameraMinSize, cameraMaxSize);
            // The starting sensitivity uses the clamped size, but the camera's actual size is left
            // as it is.
            mouseSensitivity = camSize / cameraMinSize;
        }

        private void OnDestroy()
        {
            DestroyEasyTouch();
        }

        //EasyTouch

        private void InitEasytouch()
        {
            EasyTouch.On_PinchIn += OnHandlePinchIn;
            EasyTouch.On_PinchOut += OnHandlePinchOut;
            EasyTouch.On_PinchEnd += OnHandlePinchEnd;

            EasyTouch.On_DragStart += OnHandleDragStart;
            EasyTouch.On_Drag += OnHandleDrag;
            EasyTouch.On_DragEnd += OnHandleDragEnd;
        }

        private void DestroyEasyTouch()
        {
            EasyTouch.On_PinchIn -= OnHandlePinchIn;
            EasyTouch.On_PinchOut -= OnHandlePinchOut;
            EasyTouch.On_PinchEnd -= OnHandlePinchEnd;

            EasyTouch.On_DragStart -= OnHandleDragStart;
            EasyTouch.On_Drag -= OnHandleDrag;
            EasyTouch.On_DragEnd -= OnHandleDragEnd;
        }

        private void OnHandlePinchIn(Gesture gesture)
        {
            // Acts only with exactly two touches. Pinch-in passes the delta as is and pinch-out
            // negates it, so the two directions change the size with opposite signs.
            if (EasyTouch.GetTouchCount() == 2)
            {
                OnPinch(gesture.deltaPinch, EasyTouch.instance.GetTwoFingersPos(), EasyTouch.instance.GetTwoFingersDeltaPos());
            }
        }

        private void OnHandlePinchOut(Gesture gesture)
        {
            if (EasyTouch.GetTouchCount() == 2)
            {
                OnPinch(-gesture.deltaPinch, EasyTouch.instance.GetTwoFingersPos(), EasyTouch.instance.GetTwoFingersDeltaPos());
            }
        }

        private void OnHandlePinchEnd(Gesture gesture)
        {
            // Lifting the fingers after a pinch eases the camera back if it ended within
            // BounceTriggerOffset of an edge. The returned flag is ignored here.
            BounceBack();
        }

        private void OnPinch(float delta, Vector2 pinchCenterPos, Vector2 deltaPos)
        {
            // The size change is scaled by frame time. For example, delta 100, deltaTime 0.016 and
            // scaleSlowValue 0.5 give 0.8 units, and the new size is then clamped to the min/max
            // range.
            var a = Time.deltaTime * delta * scaleSlowValue;

            var val = Mathf.Clamp(moveCamera.orthographicSize + a, cameraMinSize, cameraMaxSize);

            // Sensitivity is updated before the pan below, so the fingers' shared movement pans at
            // the new zoom's rate.
            mouseSensitivity = val / cameraMinSize;

            moveCamera.orthographicSize = val;

            //增加一个拖动相机

            MoveCameraDeltaPos(deltaPos);
        }

        private void OnHandleDragStart(Gesture gesture)
        {
            // A single-finger drag cancels any running glide, bounce or focus tween so the finger
            // takes over, then raises the frame rate. SetNormalFrame runs when a later glide or
            // bounce tween completes.
            if (EasyTouch.GetTouchCount() > 1)
            {
                return;
            }
            ItweenUtils.StopTween(this.gameObject);
            MileTroUtils.ApplicationUtil.SetFastFrame();
        }

        private void OnHandleDrag(Gesture gesture)
        {
            if (EasyTouch.GetTouchCount() > 1)
            {
                return;
            }

            // Pans by the per-event delta and clamps to the bare map edges, so dragging can reach
            // the edges exactly.
            MoveCameraDeltaPos(gesture.deltaPosition);
        }

        private void OnHandleDragEnd(Gesture gesture)
        {
            if (EasyTouch.GetTouchCount() > 1)
            {
                return;
            }
            var start = cameraTrans.position;
            // Projects a glide from the last event's finger delta. For example, delta (10,0) with
            // dragScale 0.01, leaveSensitivity 5 and mouseSensitivity 2 gives 1, so the camera
            // glides 1 unit left over leaveTime.
            var deltaPos = gesture.deltaPosition * dragScale * leaveSensitivity * mouseSensitivity;
            var end = new Vector3(start.x - deltaPos.x, start.y - deltaPos.y, start.z);

            // Uses the view's half-size from the edge markers to snap the target so the whole view
            // sits BounceTriggerOffset inside the map. Each tween step still goes through
            // CheckCameraPos.
            end = LimitBounceCameraPosition(end);

            ItweenUtils.StopTween(this.gameObject);
            ItweenUtils.Value0To1(this.gameObject, leaveTime, v =>
            {
                var pos = Vector3.Lerp(start, end, v);

                CheckCameraPos(pos);
            }).EaseType(iTween.EaseType.easeOutCubic).OnComplete(() =>
            {
                MileTroUtils.ApplicationUtil.SetNormalFrame();
            }).Start();
        }

        /// <summary>
        /// 弹回，bool代表检测时是否超出边缘普通距离
        /// </summary>
        /// <returns></returns>
        private Boolean BounceBack()
        {
            // BounceCameraPosition measures the current view against the inset edges. A tween runs
            // only when some view edge lies inside that band, and its end moves each such marker
            // exactly onto the inset line.
            var check = false;
            var pos = BounceCameraPosition(cameraTrans.position, out check);

            if (check)
            {
                var start = cameraTrans.position;
                var end = pos;

                ItweenUtils.StopTween(this.gameObject);
                ItweenUtils.Value0To1(this.gameObject, BounceTime, v =>
                {
                    var curPos = Vector3.Lerp(start, end, v);

                    CheckCameraPos(curPos);
                }).EaseType(iTween.EaseType.easeOutCubic).OnComplete(() =>
                {
                    MileTroUtils.ApplicationUtil.SetNormalFrame();
                }).Start();
            }

            return check;
        }

        /// <summary>
        /// 通过增量移动相机
        /// </summary>
        /// <param name="delta"></param>
        private void MoveCameraDeltaPos(Vector2 delta)
        {
            delta *= mouseSensitivity;

            var pos = moveCamera.transform.position;
            pos.x -= delta.x * dragScale;
            pos.y -= delta.y * dragScale;

            CheckCameraPos(pos);
        }

        /// <summary>
        /// 检测相机的位置范围
        /// </summary>
        /// <param name="pos"></param>
        private void CheckCameraPos(Vector3 pos, Boolean needBounceOffset = false)
        {
            //update child object            
            UpdateChildObject();
            // Markers are resized first, then the camera is placed at the raw position so their
            // world positions follow it. The clamp on the next line reads those positions, so this
            // order is required. The correction is then written back, and the markers move with
            // the camera.
            cameraTrans.position = pos;

            cameraTrans.position = AfterCheckCameraPositionLimit(pos, needBounceOffset);
            if (onPositionChanged != null)
            {
                onPositionChanged(cameraTrans.localPosition);
            }
        }

        //工具类

        private Bounds OrthographicBounds(Camera camera)
        {
            // Uses the screen's aspect, not the camera's viewport rect. For example, size 5 at
            // 1920x1080 gives a 17.78 by 10 box centred on the camera.
            float screenAspect = (float)Screen.width / (float)Screen.height;
            float cameraHeight = camera.orthographicSize * 2;
            Bounds bounds = new Bounds(
                camera.transform.position,
                new Vector3(cameraHeight * screenAspect, cameraHeight, 0));
            return bounds;
        }

        private void UpdateChildObject()
        {
            //告诉子对象自己位置 左右上下,与视口的距离，相对视口
            var bounds = OrthographicBounds(moveCamera);
            cameraLeftPointTrans.localPosition = new Vector3(-bounds.size.x / 2, 0, 0);
            cameraRightPointTrans.localPosition = new Vector3(bounds.size.x / 2, 0, 0);
            cameraTopPointTrans.localPosition = new Vector3(0, bounds.size.y / 2, 0);
            cameraBottomPointTrans.localPosition = new Vector3(0, -bounds.size.y / 2, 0);
        }

        /// <summary>
        /// 边界检测修正相机位矩
        /// </summary>
        /// <param name="originV"></param>
        /// <returns></returns>
        private Vector3 AfterCheckCameraPositionLimit(Vector3 originV, Boolean needBounceOffset)
        {
            // Each edge is corrected on its own by the amount its marker passes the edge plus
            // offset. For example, a left marker at x -12 with mapLeftPos.x -10 and no offset
            // moves the camera +2.
            var offset = 0f;

            if (needBounceOffset)
            {
                offset = BounceTriggerOffset;
            }

            if (cameraLeftPointTrans.position.x < mapLeftPos.x + offset)
            {
                var deltaX = Mathf.Abs(mapLeftPos.x + offset - cameraLeftPointTrans.position.x);

                originV += new Vector3(deltaX, 0, 0);
            }

            if (cameraRightPointTrans.position.x > mapRightPos.x - offset)
            {
                var deltaX = Mathf.Abs(mapRightPos.x - offset - cameraRightPointTrans.position.x);
                originV += new Vector3(-deltaX, 0, 0);
            }

            if (cameraTopPointTrans.position.y > mapTopPos.y - offset)
            {
                var deltaY = Mathf.Abs(mapTopPos.y - offset - cameraTopPointTrans.position.y);
                originV += new Vector3(0, -deltaY, 0);
            }

            if (cameraBottomPointTrans.position.y < mapBottomPos.y + offset)
            {
                var deltaY = Mathf.Abs(mapBottomPos.y + offset - cameraBottomPointTrans.position.y);
                originV += new Vector3(0, deltaY, 0);
            }

            return originV;
        }

        /// <summary>
        /// 因为边界对回退的机制，用于弹回
        /// </summary>
        /// <param name="originV"></param>
        /// <param name="check">检测是否超过边缘依一段距离</param>
        /// <returns></returns>
        private Vector3 BounceCameraPosition(Vector3 originV, out Boolean check)
        {
            // Applies the same correction as AfterCheckCameraPositionLimit but always uses
            // BounceTriggerOffset. check turns true when any edge lies inside the inset band, even
            // while the view is still within the map itself.
            check = false;
            if (cameraLeftPointTrans.position.x < mapLeftPos.x + BounceTriggerOffset)
            {
                var deltaX = Mathf.Abs(mapLeftPos.x + BounceTriggerOffset - cameraLeftPointTrans.position.x);

                originV += new Vector3(deltaX, 0, 0);

                check = true;
            }

            if (cameraRightPointTrans.position.x > mapRightPos.x - BounceTriggerOffset)
            {
                var deltaX = Mathf.Abs(mapRightPos.x - BounceTriggerOffset - cameraRightPointTrans.position.x);
                originV += new Vector3(-deltaX, 0, 0);

                check = true;
            }

            if (cameraTopPointTrans.position.y > mapTopPos.y - BounceTriggerOffset)
            {
                var deltaY = Mathf.Abs(mapTopPos.y - BounceTriggerOffset - cameraTopPointTrans.position.y);
                originV += new Vector3(0, -deltaY, 0);

                check = true;
            }

            if (cameraBottomPointTrans.position.y < mapBottomPos.y + BounceTriggerOffset)
            {
                var deltaY = Mathf.Abs(mapBottomPos.y + BounceTriggerOffset - cameraBottomPointTrans.position.y);
                originV += new Vector3(0, deltaY, 0);

                check = true;
            }

            return originV;
        }

        //边缘检测修改

        private Vector3 LimitBounceCameraPosition(Vector3 originV)
        {
            // Half-extents come from the marker spread, which is the view at the current size.
            // Right is checked after left and bottom after top, so if the view is too large to fit
            // the inset area, the right and bottom results win.
            var bounceX = cameraRightPointTrans.position.x - cameraLeftPointTrans.position.x;
            var halfDeltaX = bounceX / 2;

            var bounceY = cameraTopPointTrans.position.y - cameraBottomPointTrans.position.y;
            var halfDeltaY = bounceY / 2;

            if (originV.x - halfDeltaX < mapLeftPos.x + BounceTriggerOffset)
            {
                originV.x = mapLeftPos.x + BounceTriggerOffset + halfDeltaX;
            }

            if (originV.x + halfDeltaX > mapRightPos.x - BounceTriggerOffset)
            {
                originV.x = mapRightPos.x - BounceTriggerOffset - halfDeltaX;
            }

            if (originV.y + halfDeltaY > mapTopPos.y - BounceTriggerOffset)
            {
                originV.y = mapTopPos.y - BounceTriggerOffset - halfDeltaY;
            }

            if (originV.y - halfDeltaY < mapBottomPos.y + BounceTriggerOffset)
            {
                originV.y = mapBottomPos.y + BounceTriggerOffset + halfDeltaY;
            }

            return originV;
        }

        //focus

        public void LerpToStage(Vector3 pos, Action onComplete = null)
        {
            LerpToStage(pos, FocusDuration, onComplete);
        }

        public void LerpToStage(Vector3 pos, float time, Action onComplete = null)
        {
            // Keeps the camera's z, limits the target with the inset, then zooms to cameraMinSize
            // and pans together. Each step refreshes the markers and clamps with the inset again.
            ItweenUtils.StopTween(this.gameObject);

            var targetFlagPos = new Vector3(pos.x, pos.y, cameraTrans.position.z);

            targetFlagPos = AfterCheckCameraPositionLimit(targetFlagPos, true);

            var startFocusPos = moveCamera.transform.position;
            var startFocusCameraSize = moveCamera.orthographicSize;

            ItweenUtils.Value0To1(this.gameObject, time, v =>
           {
               moveCamera.orthographicSize = Mathf.Lerp(startFocusCameraSize, cameraMinSize, v);
               mouseSensitivity = moveCamera.orthographicSize / cameraMinSize;
               UpdateChildObject();

               var curPos = Vector3.Lerp(startFocusPos, targetFlagPos, v);
               CheckCameraPos(curPos, true);
           }).EaseType(iTween.EaseType.easeOutQuart).OnComplete(() =>
           {
               if (onComplete != null)
               {
                   onComplete();
               }
           })
           .Start();
        }

        public void FocusToNormal(Action onComplete = null)
        {
            // Tweens only the size back to the value cached in Start, keeping the position but
            // re-clamping it each step without the inset. Unlike the other tweens, it sets no ease
            // type.
            ItweenUtils.StopTween(this.gameObject);

            var startFocusCameraSize = moveCamera.orthographicSize;
            ItweenUtils.Value0To1(this.gameObject, FocusDuration, v =>
            {
                moveCamera.orthographicSize = Mathf.Lerp(startFocusCameraSize, orgiCameraSize, v);
                mouseSensitivity = moveCamera.orthographicSize / cameraMinSize;
                UpdateChildObject();

                CheckCameraPos(cameraTrans.position);
            }).OnComplete(() =>
            {
                if (onComplete != null)
                {
                    onComplete();
                }
            })
            .Start();
        }

        public void FocusToNormalImm()
        {
            // Reaches the same end state as FocusToNormal without a tween: the size is restored,
            // sensitivity recomputed and the position re-clamped in one call.
            ItweenUtils.StopTween(this.gameObject);
            moveCamera.orthographicSize = orgiCameraSize;
            mouseSensitivity = moveCamera.orthographicSize / cameraMinSize;
            UpdateChildObject();
            CheckCameraPos(cameraTrans.position);
        }

        public void ForcePos(Vector3 pos)
        {
            // Cancels tweens and jumps to pos, clamped to the bare map edges without the inset.
            ItweenUtils.StopTween(this.gameObject);

            CheckCameraPos(pos);
        }

        public void SetMapTopPos(Vector3 pos)
        {
            // Replaces only the cached top edge, which the next clamp uses. cameraMaxSize depends
            // only on the map width and does not change.
            mapTopPos = pos;
        }
    }
}
