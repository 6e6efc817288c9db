/*
 * Confirmation dialog for a card skill. SetData fills in the skill name, its description and one
 * row per sub-effect, and stores the callbacks. Each button runs its callback and then closes the
 * dialog by name. Rows are reused through a queue pool: ClearItemList hides every existing child
 * and queues it, and GetItem takes a row from the queue or instantiates a new one under the list.
 */
namespace MileTro
{
    using Ixvera.Gs;
    using Ixvera.Common;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.Events;
    using UnityEngine.UI;

    public class SkillConfirmDlg : DlgScript
    {
        /// <summary>
        /// Replaced on every accepted SetData call; otherwise the callbacks from the previous call
        /// remain.
        /// </summary>
        private System.Action onConfirm = null;
        private System.Action onCancel = null;
        private Text contentTxt = null;
        private Text tipTxt = null;
        private GameObject itemPrefab = null;
        private GameObject confirmBtn = null;
        private GameObject cancelBtn = null;
        private Transform list = null;
        private TweenScale ts = null;
        private TweenPosition tp = null;
        private Queue<GameObject> itemPool = null;
        private GameObject subSkillPanel = null;

        protected override void Awake()
        {
            base.Awake();
            UICtrlPair component = base.GetComponent<UICtrlPair>();
            this.contentTxt = component.GetCtrlComponent<Text>("Content");
            this.tipTxt = component.GetCtrlComponent<Text>("Tip");
            this.list = component.GetCtrlComponent<Transform>("List");
            this.itemPrefab = component.GetCtrl("SkillItemPrefab");
            this.confirmBtn = component.GetCtrl("ConfirmBtn");
            this.cancelBtn = component.GetCtrl("CancelBtn");
            this.ts = component.GetCtrlComponent<TweenScale>("ContentBack");
            this.subSkillPanel = component.GetCtrl("SubSkillPanel");
            this.tp = this.subSkillPanel.GetComponent<TweenPosition>();
            this.cancelBtn.GetComponent<Button>().onClick.AddListener(new UnityAction(this.OnCancelBtn));
            this.confirmBtn.GetComponent<Button>().onClick.AddListener(new UnityAction(this.OnConfirmBtn));
            this.itemPool = new Queue<GameObject>();
        }

        private void OnEnable()
        {
            if (null != this.ts)
            {
                this.ts.RePlay(true);
            }
        }

        public void SetData(CCard card, System.Action onConfirm, System.Action onCancel)
        {
            // If the card, its data or its effect is null, the whole call is ignored and nothing
            // is updated, including the callbacks.
            if (!(null == card || (card.Data == null || card.Data.Effect == null)))
            {
                this.onConfirm = onConfirm;
                this.onCancel = onCancel;
                this.ClearItemList();
                this.tipTxt.text = LanguageMgr.Instance.GetValue(card.Data.Info.name);
                this.contentTxt.text = card.Desc;
                // For passive cards the cancel button is hidden, so only confirm remains.
                this.cancelBtn.SetActive(!card.Data.Passive);
                List<CardEffect> subEffects = card.Data.Effect.SubEffects;
                // The sub-skill panel is shown only when sub-effects exist, and its tween replays
                // only in that case.
                this.subSkillPanel.SetActive(subEffects.Count > 0);
                if (subEffects.Count > 0)
                {
                    for (int i = 0; i < subEffects.Count; i++)
                    {
                        CardSkillInfo info = subEffects[i].Info;
                        // Sub-effects without Info get no row.
                        if (info != null)
                        {
                            GameObject item = this.GetItem();
                            item.SetActive(true);
                            UICtrlPair component = item.GetComponent<UICtrlPair>();
                            component.GetCtrlComponent<Text>("Desc").text = LanguageMgr.Instance.GetValue(info.desc);
                            component.GetCtrlComponent<Image>("Icon").sprite = DlgUtil.GetSkillIcon(info.passive);
                        }
                    }
                    this.tp.RePlay(true);
                }
            }
        }

        private GameObject GetItem()
        {
            // Pooled rows come back inactive, so the caller activates them. New rows are created
            // under the list, so the next ClearItemList finds them as children.
            if (this.itemPool.Count > 0)
            {
                return this.itemPool.Dequeue();
            }
            GameObject item = UnityEngine.Object.Instantiate<GameObject>(this.itemPrefab, this.list);
            GameObjectUtil.Normalize(item);
            return item;
        }

        private void ReleaseItem(GameObject go)
        {
            go.SetActive(false);
            this.itemPool.Enqueue(go);
        }

        /// <summary>
        /// The pool is emptied and every child of the list is enqueued once, so each object is
        /// in the queue only once.
        /// </summary>
        private void ClearItemList()
        {
            this.itemPool.Clear();
            int childCount = this.list.childCount;
            for (int i = 0; i < childCount; i++)
            {
                this.ReleaseItem(this.list.GetChild(i).gameObject);
            }
        }

        private void OnCancelBtn()
        {
            if (this.onCancel != null)
            {
                this.onCancel();
            }
            // The callback runs before the dialog is closed.
            DlgMgr.Instance.CloseDlg("SkillConfirmDlg");
        }

        private void OnConfirmBtn()
        {
            if (this.onConfirm != null)
            {
                this.onConfirm();
            }
            DlgMgr.Instance.CloseDlg("SkillConfirmDlg");
        }
    }
}
