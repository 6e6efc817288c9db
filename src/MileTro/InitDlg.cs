/*
 * Drives a loading screen. Start shows the Chinese or the other logo according to the current
 * language, and SetData shows a progress value on a fill bar and a percentage label.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class InitDlg : MonoBehaviour
    {
        FilledSliceImage progress;
        Text progressTxt;
        GameObject logoCn;
        GameObject logoEn;

        private void Awake()
        {
            var Ctrl = this.GetComponent<UICtrlPair>();
            progress = Ctrl.GetCtrlComponent<FilledSliceImage>("Progress");
            progressTxt= Ctrl.GetCtrlComponent<Text>("ProgressTxt");
            logoCn = Ctrl.GetCtrl("LogoCn");
            logoEn = Ctrl.GetCtrl("LogoEn");
        }

        private void Start()
        {
            var yes = LanguageMgr.Instance.Language == "cn";
            logoCn.SetActive(yes);
            logoEn.SetActive(!yes);
        }

        public void SetData(float val)
        {
            if (null != progress)
            {
                progress.fillAmount = val;
            }
            if (null != progressTxt)
            {
                // val is scaled by 100 and truncated, so 0.456 shows as 45%; each control is
                // updated only if it was found.
                progressTxt.text = string.Format("{0}%", (int)(val * 100));
            }
        }
    }
}
