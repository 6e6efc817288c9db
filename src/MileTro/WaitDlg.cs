/*
 * Shows a waiting tip whose panel appears only after a 0.3 second delay, so short waits never
 * flash it. It can also close its own dialog after a timeout. Awake caches the controls from
 * UICtrlPair and hides the panel. SetTip hides the panel again, cancels any show still pending and
 * starts a fresh delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

namespace MileTro
{
    public class WaitDlg : MonoBehaviour
    {
        private Text tipText;
        private GameObject panel;
        private TweenScale panelScale;
        private Coroutine showCoroutine;

        private void Awake()
        {
            UICtrlPair uc = this.GetComponent<UICtrlPair>();
            this.tipText = uc.GetCtrlComponent<Text>("Tip");
            this.panel = uc.GetCtrl("Panel");
            this.panelScale = this.panel.GetComponent<TweenScale>();
            this.panel.SetActive(false);
        }

        public void SetTip(string tip, float timeout = 0)
        {
            this.tipText.text = tip;
            if (this.panel.activeInHierarchy)
            {
                this.panel.SetActive(false);
            }
            if (null != this.showCoroutine)
            {
                this.StopCoroutine(this.showCoroutine);
                this.showCoroutine = null;
            }
            // ShowWaitAni sets showCoroutine back to null once the panel is shown, so a later
            // SetTip stops only a show that is still waiting.
            this.showCoroutine = this.StartCoroutine(this.ShowWaitAni());
            // A timeout of 0 or less, the default, leaves the dialog open until something else
            // closes it.
            if (timeout > 0f)
            {
                this.StartCoroutine(this.SetTimeout(timeout));
            }
        }

        IEnumerator ShowWaitAni()
        {
            yield return new WaitForSeconds(0.3f);
            this.panel.SetActive(true);
            this.panelScale.RePlay(true);
            this.showCoroutine = null;
        }

        IEnumerator SetTimeout(float timeout)
        {
            yield return new WaitForSeconds(timeout);
            DlgMgr.Instance.CloseDlg(this.gameObject.name);
        }

        private void OnDestroy()
        {
            this.StopAllCoroutines();
        }
    }
}
