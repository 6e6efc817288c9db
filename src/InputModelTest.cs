/*
 * Turns the first touch into begin, drag and end-drag callbacks by polling it from Update each
 * frame. A press starts a drag only after it has moved PixelDragThreshold pixels from where it
 * landed. From then on, each frame reports the movement since the previous frame. Three flags
 * carry state between frames: isInitDrag waits for the threshold, isBeginDrag marks a started
 * drag, and isDraging turns on in the same pass as the start. Every event is written to the
 * on-screen log and, when a handler is set, passed on as a new PointerEventData.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InputModelTest : MonoBehaviour
{
    /// <summary>
    /// These are optional subscribers; each one receives its own PointerEventData, with the
    /// movement stored in scrollDelta.
    /// </summary>
    public Action<PointerEventData> onBeginDrag;
    public Action<PointerEventData> onDrag;
    public Action<PointerEventData> onEndDrag;

    /// <summary>
    /// Overwritten every frame at the end of TestScroll, except while waiting for the threshold,
    /// so offsets passed to OnDrag are per-frame deltas, not totals since the press.
    /// </summary>
    Vector2 lastPressPos = Vector2.zero;

    /// <summary>
    /// The squared distance is compared with the squared threshold, so a threshold of 5 needs a
    /// move whose squared length is at least 25, for instance (3, 4). A value of zero starts the
    /// drag on the press frame.
    /// </summary>
    public int PixelDragThreshold = 5;

    /// <summary>
    /// While isInitDrag is set, the press has been seen but the threshold has not been reached, and
    /// lastPressPos keeps the landing point.
    /// </summary>
    bool isInitDrag = false;
    bool isBeginDrag = false;
    /// <summary>
    /// This flag is false when the drag-begin step runs, so the begin frame sends no OnDrag. It
    /// turns true in the same pass, and OnDrag reports start on the next frame.
    /// </summary>
    bool isDraging = false;

    void Start()
    {

    }

    void Update()
    {
        this.TestScroll();
    }

    void TestScroll()
    {
        if(Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);

            // 开始按下
            if(!this.isBeginDrag)
            {
                if(TouchPhase.Began == touch.phase)
                {
                    // 直接开始拖动操作
                    if (0 == this.PixelDragThreshold)
                    {
                        this.isBeginDrag = true;
                        this.lastPressPos = touch.position;
                        this.OnBeginDrag(this.lastPressPos);
                    }
                    else
                    {
                        if(!this.isInitDrag)
                        {
                            this.isInitDrag = true;
                            this.lastPressPos = touch.position;
                        }
                    }
                }
            }

            // 判断拖动开始条件
            if(this.isInitDrag)
            {
                // The distance is measured from the landing point, which the final step leaves in
                // place while the press is waiting.
                if((touch.position - this.lastPressPos).sqrMagnitude >= this.PixelDragThreshold * this.PixelDragThreshold)
                {
                    this.isInitDrag = false;
                    this.isBeginDrag = true;
                    this.lastPressPos = touch.position;
                    // The drag starts at the position where the threshold was crossed, not where
                    // the finger landed.
                    this.OnBeginDrag(touch.position);
                }
            }

            // 是否开始拖动
            if(this.isBeginDrag)
            {
                // Ended and Canceled frames are left to the end step below, which sends the last
                // movement itself through OnEndDrag.
                if(this.isDraging && TouchPhase.Ended != touch.phase && TouchPhase.Canceled != touch.phase)
                {
                    Vector2 offset = touch.position - this.lastPressPos;
                    this.OnDrag(touch.position, offset);
                }
                else
                {
                    this.isDraging = true;
                }
            }

            // touch结束
            if(this.isDraging)
            {
                // A drag that began on this same frame can still end here, because the step above
                // has just set isDraging.
                if(TouchPhase.Ended == touch.phase || TouchPhase.Canceled == touch.phase)
                {
                    this.isBeginDrag = false;
                    this.isDraging = false;
                    this.isInitDrag = false;

                    // lastPressPos still holds the previous frame's position here, so the offset
                    // is the movement during the last frame only.
                    Vector2 offset = touch.position - this.lastPressPos;
                    this.OnEndDrag(touch.position, offset);
                }
            }

            if(!this.isInitDrag)
                this.lastPressPos = touch.position;
        }
        else
        {
            // With no touch, all state is dropped without calling OnEndDrag. A press that never
            // passed the threshold is forgotten here.
            this.isBeginDrag = false;
            this.isDraging = false;
            this.isInitDrag = false;
        }
    }

    /// <summary>
    /// This is the mouse version of TestScroll. Holding button 0 stands in for the touch, and the
    /// first frame the button is seen up ends a running drag.
    /// </summary>
    void TestStandaloneScroll()
    {
        if(Input.GetMouseButton(0))
        {
            if (!this.isBeginDrag)
            {
                // 直接开始拖动操作
                if (0 == this.PixelDragThreshold)
                {
                    this.isBeginDrag = true;
                    this.lastPressPos = Input.mousePosition;
                    this.OnBeginDrag(Input.mousePosition);
                }
                else
                {
                    if (!this.isInitDrag)
                    {
                        this.isInitDrag = true;
                        this.lastPressPos = Input.mousePosition;
                    }
                }
            }

            // 判断拖动开始条件
            if (this.isInitDrag)
            {
                // Input.mousePosition is a Vector3, and the cast drops z, so the distance uses
                // screen x and y only.
                if(((Vector2)Input.mousePosition - this.lastPressPos).sqrMagnitude >= this.PixelDragThreshold * this.PixelDragThreshold)
                {
                    this.isInitDrag = false;
                    this.isBeginDrag = true;
                    this.lastPressPos = Input.mousePosition;
                    this.OnBeginDrag(Input.mousePosition);
                }
            }

            // 是否开始拖动
            if (this.isBeginDrag)
            {
                if (this.isDraging)
                {
                    Vector2 offset = (Vector2)Input.mousePosition - this.lastPressPos;
                    this.OnDrag(Input.mousePosition, offset);
                }
                else
                {
                    this.isDraging = true;
                }
            }

            if(!this.isInitDrag)
                this.lastPressPos = Input.mousePosition;
        }
        else
        {
            // The end offset compares the pointer position on the release frame with the position
            // on the last held frame.
            if(this.isDraging)
            {
                Vector2 offset = (Vector2)Input.mousePosition - this.lastPressPos;
                this.OnEndDrag(Input.mousePosition, offset);
            }

            this.isBeginDrag = false;
            this.isDraging = false;
            this.isInitDrag = false;
        }
    }

    void OnBeginDrag(Vector2 pos)
    {
        GUILogMgr.Instance.Log("begin drag " + pos);

        if(null != this.onBeginDrag)
        {
            PointerEventData eventData = BuildEventData(pos, Vector2.zero);
            this.onBeginDrag(eventData);
        }
    }

    void OnDrag(Vector2 pos, Vector2 delta)
    {
        GUILogMgr.Instance.Log("drag " + pos + " " + delta);

        if (null != this.onDrag)
        {
            PointerEventData eventData = BuildEventData(pos, delta);
            this.onDrag(eventData);
        }
    }

    void OnEndDrag(Vector2 pos, Vector2 delta)
    {
        GUILogMgr.Instance.Log("end drag " + pos + " " + delta);

        // The final movement is sent through OnDrag before onEndDrag, so drag listeners see every
        // frame's offset.
        this.OnDrag(pos, delta);

        if (null != this.onEndDrag)
        {
            PointerEventData eventData = BuildEventData(pos, delta);
            this.onEndDrag(eventData);
        }
    }

    PointerEventData BuildEventData(Vector2 pos, Vector2 delta)
    {
        // A new object is built on each call from EventSystem.current. The movement goes into
        // scrollDelta; the delta field is not set here.
        PointerEventData eventData = new PointerEventData(EventSystem.current)
        {
            button = PointerEventData.InputButton.Left,
            position = pos,
            scrollDelta = delta
        };

        return eventData;
    }
}
