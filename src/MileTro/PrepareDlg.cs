/*
 * Loading-screen view that picks a logo in Start. Non-foreign builds show only LogoTap. Foreign
 * builds show LogoCn when the language is exactly "cn" and LogoEn otherwise. SetProgress, SetDesc
 * and SetProgressUI have empty bodies, so calls to them change nothing on screen.
 */
using UnityEngine;
using Ixvera.Common;

namespace MileTro
{
    public class PrepareDlg : MonoBehaviour
    {
        private GameObject logoCn;
        private GameObject logoEn;
        private GameObject logoTap;
        private void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();
            logoCn = pair.GetCtrl("LogoCn");
            logoEn = pair.GetCtrl("LogoEn");
            logoTap = pair.GetCtrl("LogoTap");
        }

        void Start()
        {
            if (!GlobalConst.Foreign)
            {
                logoCn.SetActive(false);
				logoEn.SetActive(false);
				logoTap.SetActive(true);
            }
            else
            {
                // This is an exact string comparison, so any other value, including different
                // casing, selects the English logo.
                bool isCn = LanguageMgr.Instance.Language == "cn";
                logoCn.SetActive(isCn);
				logoEn.SetActive(!isCn);
				logoTap.SetActive(false);
            }
        }

        public void SetProgress(float val)
        {
        }

        public void SetDesc(string desc)
        {
        }

        public void SetProgressUI(bool active)
        {
        }
    }
}
