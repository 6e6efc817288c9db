/*
 * Shows a help popup with a description beside a tapped UI element. Awake looks up named child
 * controls and wires the close handlers. SetData then sets the text, places the panel under the
 * trigger, and starts a coroutine that shifts the content sideways before making the panel
 * visible. A click on the trigger mask or the backdrop deactivates the dialog's GameObject.
 * Dragging the backdrop hides the panel, and the dialog closes when the drag ends.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// Description:帮助面板
    /// </summary>
    public class HelpDlg : UnityEngine.MonoBehaviour
    {
        private RectTransform panelRt;
        private CanvasGroup panelCg;
        private RectTransform contentRt;
        private RectTransform arrowRt;
        private Text descText;
        private GameObject backOb;
        private RectTransform triggerMask;
        private const float fixedWidth = 750f;

        private void Awake()
        {
            var Ctrl = this.GetComponent<UICtrlPair>();
            panelRt = Ctrl.GetCtrlComponent<RectTransform>("Panel");
            panelCg = Ctrl.GetCtrlComponent<CanvasGroup>("Panel");
            contentRt = Ctrl.GetCtrlComponent<RectTransform>("Content");
            arrowRt = Ctrl.GetCtrlComponent<RectTransform>("Arrow");
            descText = Ctrl.GetCtrlComponent<Text>("Desc");
            triggerMask = Ctrl.GetCtrlComponent<RectTransform>("TriggerMask");
            // SetTriggerRtMask lays this mask over the trigger, so tapping the trigger again
            // closes the popup.
            ClickTriggerListener.Get(triggerMask.gameObject).onPointerClick.AddListener((p)=>
            {
                CloseDlg();
            });
            backOb = Ctrl.GetCtrl("Back");
            PassEventTriggerListener.Get(backOb).onBeginDrag.AddListener((p) =>
            {
                HidePanel();
            });
            PassEventTriggerListener.Get(backOb).onEndDrag.AddListener((p) =>
            {
                CloseDlg();
            });
            PassEventTriggerListener.Get(backOb).onPointerClick.AddListener((p) =>
            {
                CloseDlg();
            });
        }

        //传入帮助描述，触发rect
        public void SetData(string desc,RectTransform triggerRt)
        {
            // Without these controls nothing can be shown, so the call does nothing; panelCg is
            // optional and only its alpha writes are skipped.
            if (null == descText || null == contentRt || null == panelRt)
            {
                return;
            }
            if (null != panelCg)
            {
                panelCg.alpha = 0;
            }
            ShowDescInfo(desc);
            SetPanelPos(triggerRt);
            StartCoroutine(DelayShowPanel());
        }

        private void ShowDescInfo(string desc)
        {
            descText.text = desc;
        }

        private void SetPanelPos(RectTransform triggerRt)
        {
            var triggerParentCanvas = DlgUtil.GetUIBelongCanvas(triggerRt.gameObject);
            // Converts the trigger's world position, through its own canvas camera, into a point
            // on the top canvas.
            var uiPos = DlgUtil.WorldToUIPoint(triggerRt.position, triggerParentCanvas.worldCamera, DlgMgr.Instance.TopCanvas.GetComponent<Canvas>());
            SetTriggerRtMask(triggerRt, uiPos);
            panelRt.anchoredPosition = uiPos;
            // Lowers the panel by half the trigger's height; for example, a trigger 80 high at y
            // 200 puts the panel at y 160.
            panelRt.anchoredPosition = new Vector2(panelRt.anchoredPosition.x, panelRt.anchoredPosition.y - triggerRt.sizeDelta.y / 2);
        }

        private IEnumerator DelayShowPanel()
        {
            // Two frames pass before AdjustContentPos reads the content width, and one more before
            // alpha returns to 1, so the panel stays invisible until it is placed.
            yield return 0;
            yield return 0;
            AdjustContentPos();
            yield return 0;
            if (null != panelCg)
            {
                panelCg.alpha = 1;
            }
        }

        private void AdjustContentPos()
        {
            // Half the content width is compared with the room between the panel's x and ±375. For
            // example, width 300 and panel x -300 give 75 < 150, so the content moves right to 75.
            // With enough room the content follows the arrow's x. At panel x exactly 0 with too
            // little room, it is left unchanged.
            float contentPosXAbs = contentRt.sizeDelta.x / 2;
            var panelPosX = panelRt.localPosition.x;
            float panelDistX = 375f - Mathf.Abs(panelPosX);
            if (panelDistX < contentPosXAbs)
            {
                if (panelPosX < 0)
                {
                    contentRt.localPosition = new Vector3(contentPosXAbs - panelDistX, contentRt.localPosition.y, contentRt.localPosition.z);
                }
                else if (panelPosX > 0)
                {
                    contentRt.localPosition = new Vector3(panelDistX - contentPosXAbs, contentRt.localPosition.y, contentRt.localPosition.z);
                }
            }
            else
            {
                contentRt.localPosition = new Vector3(arrowRt.anchoredPosition.x, contentRt.localPosition.y, contentRt.localPosition.z);
            }
        }

        private void SetTriggerRtMask(RectTransform triggerRt, Vector2 uiPos)
        {
            triggerMask.sizeDelta = triggerRt.sizeDelta;
            triggerMask.anchoredPosition = uiPos;
        }

        private void HidePanel()
        {
            if (null != panelCg)
            {
                panelCg.alpha = 0;
            }
        }

        private void CloseDlg()
        {            
            this.gameObject.SetActive(false);
        }
    }
}
