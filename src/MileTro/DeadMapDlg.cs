/*
 * Closes DeadMapDlg, first playing the panel's position tween in reverse when the panel has one;
 * otherwise it closes at once.
 */
using UnityEngine;

namespace MileTro
{
    public class DeadMapDlg : MonoBehaviour
    {
        private GameObject panel;
        private TweenPosition tween;

        private void Awake()
        {
            var uiCtrlPair = GetComponent<UICtrlPair>();
            panel = uiCtrlPair.GetCtrl("Panel");
            tween = panel.GetComponent<TweenPosition>();
        }

        public void Close()
        {
            if(null != tween)
            {
                // The handler closes the dialog once the reverse play ends, then clears itself so
                // later plays of the tween don't close it again.
                tween.AddOnFinished(() =>
                {
                    DlgMgr.Instance.CloseDlg("DeadMapDlg");
                    tween.ClearOnFinished();
                });
                tween.PlayReverse();
            }
            else
            {
                DlgMgr.Instance.CloseDlg("DeadMapDlg");
            }
        }
    }
}
