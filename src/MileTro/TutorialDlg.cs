/*
 * Drives the tutorial overlay: a talk box over a fading backdrop, a black highlight panel with a
 * directional arrow, an optional clone of the element to click, and a swipe hint animation.
 * Callers start each kind of guide with a Start method and remove it with the matching End method.
 * The click, point and area guides share the black panel, and the click and point guides also
 * share the arrow panel. Clicks on the clone trigger and drags on the move trigger are passed on
 * through the public Action fields, while a click on the blocking layer advances TutorialMgr to
 * its next step.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

namespace MileTro
{
    /// <summary>
    /// 新手引导界面
    /// </summary>
    public class TutorialDlg : MonoBehaviour
    {
        /// <summary>
        /// Raised when the click trigger is clicked; StartClickGuide places that trigger over the
        /// cloned element. Null means there is no listener.
        /// </summary>
        public Action onCloneClickEvent;
        /// <summary>
        /// Forwards drag start and drag end on the move trigger, together with the pointer data, to
        /// whoever assigns these fields.
        /// </summary>
        public Action<PointerEventData> onBeginDragEvt;
        public Action<PointerEventData> onEndDragEvt;

        private GameObject blackPanel;
        private GameObject talkPanel;
        private GameObject arrowPanel;
        private GameObject handleMovePanel;
        private GameObject back;
        private TweenAlpha blackPanelTa;
        private TweenAlpha backTa;
        private Text contentText;

        private TweenScale pageTweenScale;
        private TweenAnchoredPosition heroTp;
        /// <summary>
        /// Holds the delayed hide started by EndTalk; it stays non-null only until that delay
        /// finishes or StartTalk cancels it.
        /// </summary>
        private Coroutine endTalkCoroutine;

        // Click Guide
        private GameObject leftArrow;
        private GameObject rightArrow;
        private GameObject upArrow;
        private GameObject downArrow;

        /// <summary>
        /// Container the clone is parented under; clickCloneOb is the current clone, and
        /// EndClickGuid destroys it.
        /// </summary>
        private GameObject clickClone;
        private RectTransform clickEvtTriggerRt;
        private GameObject clickCloneOb;

        // Handle Click
        private Animator handleAnim;

        private void Awake()
        {
            var ctrl = GetComponent<UICtrlPair>();
            blackPanel = ctrl.GetCtrl("BlackPanel");
            blackPanelTa = blackPanel.GetComponent<TweenAlpha>();
            back = ctrl.GetCtrl("Back");
            backTa = back.GetComponent<TweenAlpha>();
            talkPanel = ctrl.GetCtrl("Talk");
            arrowPanel = ctrl.GetCtrl("Arrow");
            handleMovePanel = ctrl.GetCtrl("HandleMove");

            // Every overlay starts hidden and is turned on only by its matching Start method; the
            // back object is not touched here.
            blackPanel.SetActive(false);
            talkPanel.SetActive(false);
            arrowPanel.SetActive(false);
            handleMovePanel.SetActive(false);

            contentText = ctrl.GetCtrlComponent<Text>("Content");
            pageTweenScale = ctrl.GetCtrlComponent<TweenScale>("Page");
            heroTp = ctrl.GetCtrlComponent<TweenAnchoredPosition>("Hero");

            //Click Guide
            leftArrow = ctrl.GetCtrl("LeftArrow");
            rightArrow = ctrl.GetCtrl("RightArrow");
            upArrow = ctrl.GetCtrl("UpArrow");
            downArrow = ctrl.GetCtrl("DownArrow");
            clickClone = ctrl.GetCtrl("ClickClone");

            //Handel Click
            handleAnim = ctrl.GetCtrlComponent<Animator>("Handle");

            var clickTriggerOb = ctrl.GetCtrl("ClickEvtTrigger");
            clickEvtTriggerRt = clickTriggerOb.GetComponent<RectTransform>();
            // The clone gets no handler of its own; its clicks reach OnCloneClick through this
            // separate trigger, which StartClickGuide moves to the clone's position.
            ClickTriggerListener.Get(clickTriggerOb).onPointerClick.AddListener((data) => { OnCloneClick(); });

            var moveTriggerOb = ctrl.GetCtrl("MoveEventTrigger");
            EventTriggerListener.Get(moveTriggerOb).onBeginDrag.AddListener(OnBeginDrag);
            EventTriggerListener.Get(moveTriggerOb).onEndDrag.AddListener(OnEndDrag);

            var backTriggerOb = ctrl.GetCtrl("BlockUI");
            // Clicks on the blocking layer go straight to the tutorial manager rather than to a
            // public event.
            ClickTriggerListener.Get(backTriggerOb).onPointerClick.AddListener((data) => { OnBackClick(); });
        }

        #region 事件回调
        private void OnCloneClick()
        {
            if (null != onCloneClickEvent)
            {
                onCloneClickEvent();
            }
        }

        private void OnBeginDrag(PointerEventData data)
        {
            if (null != onBeginDragEvt)
            {
                onBeginDragEvt(data);
            }
        }

        private void OnEndDrag(PointerEventData data)
        {
            if (null != onEndDragEvt)
            {
                onEndDragEvt(data);
            }
        }

        private void OnBackClick()
        {
            TutorialMgr.Instance.PlayNextStep();
        }
        #endregion

        #region Pub
        public void StartTalk(string content, bool haveNextTalk, bool hideBack)
        {
            // With hideBack false, the back object is shown and its fade replayed only when it was
            // hidden, so a run of talk lines keeps the backdrop steady.
            if (hideBack)
            {
                back.SetActive(false);
            }
            else
            {
                if (false == back.activeInHierarchy)
                {
                    back.SetActive(true);
                    if (null != backTa)
                    {
                        backTa.RePlay(true);
                    }
                }
            }
            // A talk started during EndTalk's 0.4 s delay cancels that delayed hide and hides the
            // panel at once, so the check below treats it as a fresh opening and replays the entry
            // tweens.
            if (null != endTalkCoroutine)
            {
                StopCoroutine(endTalkCoroutine);
                endTalkCoroutine = null;
                talkPanel.SetActive(false);
            }
            // A newly opened panel plays its scale and slide in after 0.2 s; a panel already
            // visible just plays the click sound before the text is swapped.
            if (false == talkPanel.activeInHierarchy)
            {
                talkPanel.SetActive(true);
                pageTweenScale.delay = 0.2f;
                pageTweenScale.RePlay(true);
                heroTp.delay = 0.2f;
                heroTp.RePlay(true);
            }
            else
            {
                CFStaticSound.Instance.PlayClick();
            }

            contentText.text = content;
        }

        public void EndTalk()
        {
            // Delays are reset to 0 so the reverse starts at once instead of waiting like the
            // entry does.
            pageTweenScale.delay = 0;
            pageTweenScale.PlayReverse();
            heroTp.delay = 0;
            heroTp.PlayReverse();
            back.SetActive(false);

            // The panel stays active while the reversed tweens play, and _EndTalk deactivates it
            // after 0.4 s.
            endTalkCoroutine = StartCoroutine(_EndTalk());
            CFStaticSound.Instance.PlayClick();
        }

        private System.Collections.IEnumerator _EndTalk()
        {
            yield return new WaitForSeconds(0.4f);
            talkPanel.SetActive(false);
            endTalkCoroutine = null;
        }

        /// <summary>
        /// 开始点击引导
        /// </summary>
        public GameObject StartClickGuide(GameObject prefab, Vector2 uiPos, Vector2 offset, Vector3 cloneScale, Vector2 viewScale, int arrowDir, Vector2 arrowOffset, GameObject targetChild = null, float[] offsetChild = null)
        {
            // Directions are 1 left, 2 right, 3 up and 4 down, matching GetArrowObject and
            // GetArrowOffset.
            if (0 == arrowDir)
            {
                //点击引导默认箭头朝下
                arrowDir = 4;
            }

            arrowPanel.SetActive(true);
            ShowBlackPanel();

            //clone object
            clickClone.SetActive(true);
            // The prefab is copied into the overlay and moved onto this dialog's layer, so a copy
            // of the target is shown within the dialog.
            var ob = GameObject.Instantiate(prefab) as GameObject;
            NGUITools.SetLayer(ob, base.gameObject.layer);
            clickCloneOb = ob;
            var tran = ob.transform;
            tran.SetParent(clickClone.transform);
            GameObjectUtil.Normalize(tran);
            if (null != targetChild)
            {
                var target = GameObject.Instantiate(targetChild) as GameObject;
                NGUITools.SetLayer(target, base.gameObject.layer);
                var tranTarget = target.transform;
                tranTarget.SetParent(tran);
                GameObjectUtil.Normalize(tranTarget);
                // offsetChild must hold at least two values, read as the x and y of the child's
                // local position.
                if (null != offsetChild)
                {
                    Vector2 offset2 = new Vector2(offsetChild[0], offsetChild[1]);
                    tranTarget.localPosition = offset2;
                }
            }

            var cloneRt = ob.GetComponent<RectTransform>();
            if (null == cloneRt)
            {
                cloneRt = ob.AddComponent<RectTransform>();
            }
            // Anchoring the clone to its parent's centre makes uiPos an offset from that centre.
            cloneRt.anchorMin = new Vector2(0.5f, 0.5f);
            cloneRt.anchorMax = new Vector2(0.5f, 0.5f);
            var prefabRt = prefab.GetComponent<RectTransform>();
            if (null != prefabRt)
            {
                cloneRt.sizeDelta = prefabRt.sizeDelta;
            }
            cloneRt.anchoredPosition = uiPos;
            cloneRt.localScale = cloneScale;

            // offset shifts the black panel relative to the target and viewScale resizes it,
            // independently of the clone.
            blackPanel.GetComponent<RectTransform>().anchoredPosition = uiPos + offset;
            blackPanel.transform.localScale = viewScale;

            var arrow = GetArrowObject(arrowDir);
            arrow.SetActive(true);
            // Example: with uiPos (100, 200), a zero arrowOffset and arrowDir 4, the arrow panel
            // lands at (100, 250), 50 units above the target with the down arrow.
            arrowPanel.GetComponent<RectTransform>().anchoredPosition = uiPos + arrowOffset + GetArrowOffset(arrowDir);
            // The click trigger is moved onto uiPos so a click on the clone is caught by
            // OnCloneClick.
            clickEvtTriggerRt.anchoredPosition = uiPos;

            // The clone is returned for the caller's use; EndClickGuid destroys it, and the
            // reference is then no longer usable.
            return ob;
        }

        /// <summary>
        /// 结束点击引导
        /// </summary>
        public void EndClickGuid()
        {
            // The arrow that was shown is not stored, so every child of the arrow panel is hidden.
            foreach (Transform child in arrowPanel.transform)
            {
                child.gameObject.SetActive(false);
            }
            arrowPanel.SetActive(false);
            blackPanel.SetActive(false);
            if (null != clickCloneOb)
            {
                GameObject.Destroy(clickCloneOb);
                clickCloneOb = null;
            }
            clickClone.SetActive(false);
        }

        /// <summary>
        /// 开始指向引导
        /// </summary>
        public void StartPointGuide(Vector2 uiPos, Vector2 offset, Vector2 viewScale, int arrowDir, Vector2 arrowOffset)
        {
            // Uses the same placement as the click guide but without a clone or a moved click
            // trigger, so it only points at the spot.
            if (0 == arrowDir)
            {
                // 点击引导默认箭头朝下
                arrowDir = 4;
            }

            arrowPanel.SetActive(true);
            ShowBlackPanel();

            blackPanel.GetComponent<RectTransform>().anchoredPosition = uiPos + offset;
            blackPanel.transform.localScale = viewScale;

            var arrow = GetArrowObject(arrowDir);
            arrow.SetActive(true);
            arrowPanel.GetComponent<RectTransform>().anchoredPosition = uiPos + GetArrowOffset(arrowDir) + arrowOffset;
        }

        /// <summary>
        /// 结束指向引导
        /// </summary>
        public void EndPointGuide()
        {
            foreach (Transform child in arrowPanel.transform)
            {
                child.gameObject.SetActive(false);
            }
            arrowPanel.SetActive(false);
            blackPanel.SetActive(false);
        }

        /// <summary>
        /// 开始区域指引
        /// </summary>
        public void StartAreaGuide(Vector2 uiPos, Vector2 offset, Vector2 viewScale)
        {
            // The area guide uses the black panel alone, with no arrow.
            ShowBlackPanel();
            blackPanel.GetComponent<RectTransform>().anchoredPosition = uiPos + offset;
            blackPanel.transform.localScale = viewScale;
        }

        /// <summary>
        /// 结束区域指引
        /// </summary>
        public void EndAreaGuide()
        {
            blackPanel.SetActive(false);
        }

        /// <summary>
        /// 开始手势指引
        /// </summary>
        public void StartHandleMoveGuide(string moveDir)
        {
            // moveDir must be exactly "Left", "Right", "Up" or "Down"; any other string shows the
            // panel without starting a swipe animation.
            handleMovePanel.SetActive(true);
            PlayHandMoveAnim(moveDir);
        }

        /// <summary>
        /// 结束手势指引
        /// </summary>
        public void EndHandleMoveGuide()
        {
            handleMovePanel.SetActive(false);
        }

        private GameObject GetArrowObject(int dir)
        {
            switch (dir)
            {
                case 1:
                    return leftArrow;
                case 2:
                    return rightArrow;
                case 3:
                    return upArrow;
                case 4:
                    return downArrow;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Pushes the arrow 50 units to the side opposite its pointing direction; a left arrow (1),
        /// for example, sits 50 to the right of the target and points back at it.
        /// </summary>
        private Vector2 GetArrowOffset(int dir)
        {
            switch (dir)
            {
                case 1:
                    return new Vector2(50, 0);
                case 2:
                    return new Vector2(-50, 0);
                case 3:
                    return new Vector2(0, -50);
                case 4:
                    return new Vector2(0, 50);
                default:
                    return Vector2.zero;
            }
        }

        private void PlayHandMoveAnim(string dir)
        {
            switch (dir)
            {
                case "Left":
                    handleAnim.Play("LeftSwipe");
                    break;
                case "Right":
                    handleAnim.Play("RightSwipe");
                    break;
                case "Up":
                    handleAnim.Play("UpSwipe");
                    break;
                case "Down":
                    handleAnim.Play("DownSwipe");
                    break;
                default:
                    break;
            }
        }

        private void ShowBlackPanel()
        {
            // The fade replays only when the panel was hidden, so moving between guides without an
            // End does not fade it in again.
            if (false == blackPanel.activeInHierarchy)
            {
                blackPanel.SetActive(true);
                if (null != blackPanelTa)
                {
                    blackPanelTa.RePlay(true);
                }
            }
        }
        #endregion
    }
}
