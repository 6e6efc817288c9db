/*
 * Shows one mail's title, body and attachment rewards, and lets the player claim the rewards or
 * delete the mail. Whoever opens the dialog passes the mail through SetData, which fills the
 * texts, chooses which action button appears and spawns one reward tile per attachment under the
 * content container. Both action buttons only ask MailMgr to act. The dialog closes itself when
 * the manager raises its attach-read or delete event, and the close button closes it directly.
 */
using System;
using UnityEngine;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using UnityEngine.UI;

namespace MileTro
{
    [XLua.Hotfix]
    [XLua.LuaCallCSharp]
    [Serializable]
    public class MailInfoDlg : MonoBehaviour
    {
        private Text title;
        private Text desc;
        private Transform content;
        private GameObject rewardPrefab;
        private Button rewardBtn;
        private Button deleteBtn;
        private Button closeBtn;

        /// <summary>
        /// Set by SetData; while it is null, the dialog shows nothing and both action buttons do
        /// nothing.
        /// </summary>
        private MailData mail;

        void Awake()
        {
            UICtrlPair ctrls = GetComponent<UICtrlPair>();
            title = ctrls.GetCtrlComponent<Text>("Title");
            desc = ctrls.GetCtrlComponent<Text>("Desc");
            content = ctrls.GetCtrlComponent<Transform>("Content");
            rewardPrefab = ctrls.GetCtrl("Reward");

            rewardBtn = ctrls.GetCtrlComponent<Button>("BonusBtn");
            deleteBtn = ctrls.GetCtrlComponent<Button>("DeleteBtn");
            closeBtn = ctrls.GetCtrlComponent<Button>("CloseBtn");

            rewardBtn.onClick.AddListener(OnRewardBtn);
            deleteBtn.onClick.AddListener(OnDeleteBtn);
            closeBtn.onClick.AddListener(OnCloseBtn);

            // Unsubscribed in OnDestroy so the singleton stops calling into a destroyed dialog.
            MailMgr.Instance.onReadMailAttach += OnReadMailAttach;
            MailMgr.Instance.onDeleteMail += OnDeleteMail;
        }

        void OnDestroy()
        {
            MailMgr.Instance.onReadMailAttach -= OnReadMailAttach;
            MailMgr.Instance.onDeleteMail -= OnDeleteMail;
        }

        public void SetData(MailData mail)
        {
            this.mail = mail;
            ShowMailInfo();
        }

        void ShowMailInfo()
        {
            if (null == mail)
                return;

            title.text = DlgUtil.GetDescByLanguage(mail.Title);
            desc.text = DlgUtil.GetDescByLanguage(mail.Content);

            // Exactly one of the two action buttons is shown: claim when rewards exist and are
            // unclaimed, delete otherwise, e.g. a mail with no attachments, or with claimed ones,
            // offers only delete.
            bool hasReward = (mail.Attach != null) && mail.Attach.Length > 0;
            rewardBtn.gameObject.SetActive(hasReward && !mail.IsAttachRead);
            deleteBtn.gameObject.SetActive(!hasReward || mail.IsAttachRead);
            ShowRewards(mail.Attach);
        }

        void ShowRewards(Dbase[] rewards)
        {
            if (null != rewards)
            {
                for (int i = 0; i < rewards.Length; i++)
                {
                    GameObject go = CreateRewardItem();
                    ShowItemInfo(go, rewards[i]);
                }
            }
        }

        /// <summary>
        /// Reparents the clone before Normalize, so that call acts on an item already inside the
        /// content container.
        /// </summary>
        GameObject CreateRewardItem()
        {
            GameObject go = GameObject.Instantiate(rewardPrefab) as GameObject;
            go.SetActive(true);
            go.transform.SetParent(content);
            GameObjectUtil.Normalize(go);
            return go;
        }

        void ShowItemInfo(GameObject go, Dbase reward)
        {
            // A null entry leaves its already created tile unfilled rather than skipping the tile.
            if (null == reward)
                return;

            UICtrlPair ctrls = go.GetComponent<UICtrlPair>();
            Image icon = ctrls.GetCtrlComponent<Image>("Icon");
            Text count = ctrls.GetCtrlComponent<Text>("Count");
            GameObject rewarded = ctrls.GetCtrl("Rewarded");

            // The reward record's type selects the coin icon and num is shown as the amount;
            // SetNativeSize resizes the image to fit the chosen sprite.
            int type = reward.QueryInt("type");
            int num = reward.QueryInt("num");
            icon.sprite = DlgUtil.GetSmallCoinIcon(type);
            icon.SetNativeSize();
            count.text = num.ToString();
            // The claimed marker follows the whole mail's attach state, so either all tiles show
            // it or none do.
            rewarded.SetActive(mail.IsAttachRead);
        }

        void OnRewardBtn()
        {
            if (null != mail)
            {
                MailMgr.Instance.ReadMailAttach(mail.Index);
            }
        }

        void OnDeleteBtn()
        {
            if (null != mail)
            {
                MailMgr.Instance.DeleteMail(mail.Index);
            }
        }

        /// <summary>
        /// Closes on any claim or delete event, whatever index it carries, so the dialog stays open
        /// until the manager reports a result rather than closing on the button press.
        /// </summary>
        void OnReadMailAttach(int index)
        {
            DlgMgr.Instance.CloseDlg("MailInfoDlg");
        }

        void OnDeleteMail(int index)
        {
            DlgMgr.Instance.CloseDlg("MailInfoDlg");
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("MailInfoDlg");
        }
    }

}
