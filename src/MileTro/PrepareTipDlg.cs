/*
 * Reusable message box with a single-button Tip panel and a Confirm panel with yes and cancel.
 * SetData replays the scale tween, stores the callbacks and shows the panel for the given type.
 * Every button ends by deactivating the dialog's own GameObject rather than going through DlgMgr.
 * On the Confirm panel the matching callback runs before the hide.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class PrepareTipDlg : MonoBehaviour
    {
        private TweenScale contentBackTweenScale;
        private GameObject tipPanel;
        private Text tipContent;
        private GameObject cfmPanel;
        private Text cfmContent;

        private Action onYes;
        private Action onNo;

        private void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();
            contentBackTweenScale = pair.GetCtrlComponent<TweenScale>("ContentBack");
            //提示面板
            tipPanel = pair.GetCtrl("Tip");
            tipContent = pair.GetCtrlComponent<Text>("TipContent");
            pair.GetCtrlComponent<Button>("TipCfmBtn").onClick.AddListener(OnTipConfimBtn);
            //确认面板
            cfmPanel = pair.GetCtrl("Confirm");
            cfmContent = pair.GetCtrlComponent<Text>("CfmContent");
            pair.GetCtrlComponent<Button>("CfmCfmBtn").onClick.AddListener(OnCfmCfmBtn);
            pair.GetCtrlComponent<Button>("CfmCanBtn").onClick.AddListener(OnCfmCanBtn);

        }

        /// <summary>
        /// Each call replaces both callbacks. For the Tip type they are stored but the tip button
        /// invokes neither. A type other than Tip or Confirm hides both panels and leaves the text
        /// unused.
        /// </summary>
        public void SetData(MessageBoxType type, string text, Action YES, Action NO)
        {
            // Resetting before PlayForward restarts the scale animation from its start state each
            // time the box is reused.
            contentBackTweenScale.ResetToBeginning();
            contentBackTweenScale.PlayForward();

            onYes = YES;
            onNo = NO;

            tipPanel.SetActive(type == MessageBoxType.Tip);
            cfmPanel.SetActive(type == MessageBoxType.Confirm);
            switch(type)
            {
                case MessageBoxType.Tip:
                    tipContent.text = text;
                    break;
                case MessageBoxType.Confirm:
                    cfmContent.text = text;
                    break;
            }
        }

        void OnTipConfimBtn()
        {
            CloseDlg();
        }

        void OnCfmCfmBtn()
        {
            // Both callbacks are null-checked, so callers may pass null for either.
            if (onYes != null)
                onYes();
            CloseDlg();
        }

        void OnCfmCanBtn()
        {
            if (onNo != null)
                onNo();
            CloseDlg();
        }

        void CloseDlg()
        {
            // This only deactivates the dialog. The stored callbacks remain until the next SetData
            // overwrites them.
            gameObject.SetActive(false);
        }
    }
}
