/*
 * Shows one of three message boxes inside a single dialog: a plain tip with one button, a confirm
 * box with confirm and cancel, and an input box that returns typed text. SetData replays the
 * opening scale tween, stores the callbacks for this use, sets the button labels and shows only
 * the panel that matches the type. Each button runs its stored callback if there is one and then
 * deactivates the dialog.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace MileTro
{
    public class ConfirmDlg : MonoBehaviour
    {
        private TweenScale contentBackTweenScale;
        private GameObject tipPanel;
        private Text tipContent;

        private GameObject cfmPanel;
        private Text cfmContent;

        private GameObject inputPanel;
        private Text inputContent;
        private InputField inputField;

        private Text confirmText;
        private Text cancelText;
        /// <summary>
        /// Receives string.Empty from the confirm box and the input field's text from the input
        /// box.
        /// </summary>
        private Action<string> onYes;
        private Action onNo;
        private Action onTip;

        void Awake()
        {
            UICtrlPair ctrls = this.GetComponent<UICtrlPair>();
            this.contentBackTweenScale = ctrls.GetCtrlComponent<TweenScale>("ContentBack");
            //提示框
            tipPanel = ctrls.GetCtrl("Tip");
            tipContent = ctrls.GetCtrlComponent<Text>("TipContent");
            Button tipCfmBtn = ctrls.GetCtrlComponent<Button>("TipCfmBtn");
            tipCfmBtn.onClick.AddListener(OnTipConfimBtn);

            //确认框
            cfmPanel = ctrls.GetCtrl("Confirm");
            cfmContent = ctrls.GetCtrlComponent<Text>("CfmContent");
            Button cfmCfmBtn = ctrls.GetCtrlComponent<Button>("CfmCfmBtn");
            cfmCfmBtn.onClick.AddListener(OnCfmCfmBtn);
            Button cfmCanBtn = ctrls.GetCtrlComponent<Button>("CfmCanBtn");
            cfmCanBtn.onClick.AddListener(OnCfmCanBtn);

            //输入框
            inputPanel = ctrls.GetCtrl("Input");
            inputContent = ctrls.GetCtrlComponent<Text>("InputContent");
            inputField = ctrls.GetCtrlComponent<InputField>("InputField");
            Button inputCfmBtn = ctrls.GetCtrlComponent<Button>("InputCfmBtn");
            inputCfmBtn.onClick.AddListener(OnInputCfmBtn);
            Button inputCanBtn = ctrls.GetCtrlComponent<Button>("InputCanBtn");
            inputCanBtn.onClick.AddListener(OnInputCanBtn);

            confirmText = ctrls.GetCtrlComponent<Text>("ConfirmText");
            cancelText = ctrls.GetCtrlComponent<Text>("CancelText");
        }

        #region
        /// <summary>
        /// 设置提示信息
        /// </summary>
        public void SetData(MessageBoxType type, string text, Action<string> YES, Action NO,
            string confirmTxt = null, string cancelTxt = null, Action TIP = null)
        {
            // Reset before playing so the opening scale tween runs from its start on every use,
            // not only the first.
            this.contentBackTweenScale.ResetToBeginning();
            this.contentBackTweenScale.PlayForward();

            // Each call replaces all three callbacks, so a callback left out becomes null and its
            // button only closes the dialog.
            onYes = YES;
            onNo = NO;
            onTip = TIP;

            if (confirmText != null)
            {
                // Only null selects the localized "Confirm" default; an empty string is shown as
                // an empty label.
                if (confirmTxt != null)
                    confirmText.text = confirmTxt;
                else
                    confirmText.text = LanguageMgr.Instance.GetValue("Confirm");
            }

            if (cancelText != null)
            {
                if (cancelTxt != null)
                    cancelText.text = cancelTxt;
                else
                    cancelText.text = LanguageMgr.Instance.GetValue("Cancel");
            }

            // Exactly one panel is active for the three known types; any other value hides all
            // three and sets no text.
            tipPanel.SetActive(type == MessageBoxType.Tip);
            cfmPanel.SetActive(type == MessageBoxType.Confirm);
            inputPanel.SetActive(type == MessageBoxType.Input);

            // The input field itself is not cleared here, so text typed in an earlier use stays in
            // it.
            switch (type)
            {
                case MessageBoxType.Tip:
                    tipContent.text = text;
                    break;
                case MessageBoxType.Confirm:
                    cfmContent.text = text;
                    break;
                case MessageBoxType.Input:
                    inputContent.text = text;
                    break;
            }
        }

        void CloseDlg()
        {
            // Closing only deactivates the object, so the same instance and its listeners are
            // reused by the next SetData.
            this.gameObject.SetActive(false);
        }

        void OnTipConfimBtn()
        {
            if (null != onTip)
            {
                // The callback runs before the dialog deactivates, so anything it opens in this
                // same dialog is hidden right afterwards.
                onTip();
            }
            this.CloseDlg();
        }

        void OnCfmCfmBtn()
        {
            if (null != onYes)
            {
                onYes(string.Empty);
            }
            this.CloseDlg();
        }

        void OnCfmCanBtn()
        {
            if (null != onNo)
            {
                onNo();
            }
            this.CloseDlg();
        }

        void OnInputCfmBtn()
        {
            if (null != onYes)
            {
                // The text is read as it stands, with no check for empty input.
                onYes(inputField.text);
            }
            CloseDlg();
        }

        void OnInputCanBtn()
        {
            if (null != onNo)
            {
                onNo();
            }
            CloseDlg();
        }
        #endregion
    }
}
