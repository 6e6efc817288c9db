/*
 * Shows animated warning text built from copies of the panel's Text control. SetText reuses one
 * copy that it creates on first use. Each call reactivates that copy, resets its anchored position
 * to zero, replaces its text and fires the Animator's start trigger, and the copy hides itself
 * when its WarningTipCtrl reports the end of play. SetSysTip instead makes a new colored copy on
 * every call and destroys it at the end, so several system tips can be on screen at once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class WarningDlg : MonoBehaviour
    {
        private GameObject prefab;
        private Transform panelTrans;
        private GameObject item;
        private Text txt;
        private Animator ani;
        private RectTransform rt;

        private void Awake()
        {
            UICtrlPair uc = this.GetComponent<UICtrlPair>();
            this.panelTrans = uc.GetCtrlComponent<Transform>("Panel");
            this.prefab = uc.GetCtrl("Text");
        }

        public void SetText(string tip)
        {
            if (null == this.item)
            {
                this.item = GameObject.Instantiate(prefab);
                this.txt = item.GetComponent<Text>();
                this.ani = item.GetComponent<Animator>();
                this.rt = item.GetComponent<RectTransform>();
                // txt sits on item, so this handler belongs to the reused copy. It only hides the
                // copy, which keeps it for the next call.
                this.txt.GetComponent<WarningTipCtrl>().OnPlayEndEvt = delegate ()
                {
                    this.item.SetActive(false);
                };
                this.item.SetActive(true);
                var trans = this.item.transform;
                trans.SetParent(this.panelTrans);
                GameObjectUtil.Normalize(trans);
            }
            if (!this.item.activeInHierarchy)
            {
                this.item.SetActive(true);
            }
            if (null != this.txt)
            {
                this.rt.anchoredPosition = Vector2.zero;
                this.txt.text = tip;
                this.ani.SetTrigger("start");
            }
        }

        public void SetSysTip(string tip, Color color)
        {
            GameObject go = GameObject.Instantiate(prefab);
            go.SetActive(true);
            var trans = go.transform;
            trans.SetParent(this.panelTrans);
            GameObjectUtil.Normalize(trans);
            go.GetComponent<WarningTipCtrl>().OnPlayEndEvt = delegate ()
            {
                GameObject.Destroy(go);
            };
            var txt = go.GetComponent<Text>();
            txt.text = tip;
            txt.color = color;
            var rt = go.GetComponent<RectTransform>();
            rt.anchoredPosition = Vector2.zero;
            var ani = go.GetComponent<Animator>();
            ani.SetTrigger("start");
        }
    }
}
