/*
 * Shows a tip with a single confirm button. SetData restarts the content's scale-in tween, sets
 * the text and stores a callback, replacing any earlier one.
 */
using UnityEngine;
using XLua;
using UnityEngine.UI;

namespace MileTro
{
    public class CombatTimeLimitDlg : MonoBehaviour 
    {
        private TweenScale contentBackTweenScale;
        private Text tipContent;
        private System.Action onDone;

        private void Awake()
        {
            if(true)
            {
                var ctrl = GetComponent<UICtrlPair>();
                contentBackTweenScale = ctrl.GetCtrlComponent<TweenScale>("ContentBack");
                tipContent = ctrl.GetCtrlComponent<Text>("TipContent");
                ctrl.GetCtrlComponent<Button>("TipCfmBtn").onClick.AddListener(OnTipConfimBtn);
            }
        }

        public void SetData(string text,System.Action onDone = null)
        {
            if (true)
            {
                contentBackTweenScale.ResetToBeginning();
                contentBackTweenScale.PlayForward();
                this.onDone = onDone;
                tipContent.text = text;
            }
        }

        private void OnTipConfimBtn()
        {
            if (true)
            {
                // The callback runs before the dialog is disabled; when it is null, the press only
                // disables the dialog.
                if (null != onDone)
                    onDone();
                DlgMgr.Instance.EnableDlg("CombatTimeLimitDlg", false);
            }
        }
    }
}
