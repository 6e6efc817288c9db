/*
 * Shows one mail row: the localized title, new/read/claimed markers, and the first attachment's
 * coin icon and amount. The row listens for MailMgr's read events and refreshes its markers when
 * the event's index matches its own mail. It removes those listeners in OnDestroy. Clicking the
 * row opens MailInfoDlg, marks the mail read through MailMgr, and passes the mail to the dialog.
 */
using Ixvera.Gs;
using Swift.Lib;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class MailItemCtrl : MonoBehaviour
    {
        private Text titleTxt;
        private Text bonusCountTxt;
        private Image bonusIcon;
        private GameObject bonusPanel;

        private GameObject newMailOb;
        private GameObject readedOb;
        private GameObject rewardedOb;
        private GameObject blackMaskOb;

        private MailData mail;

        void Awake()
        {
            var ctrl = GetComponent<UICtrlPair>();

            titleTxt = ctrl.GetCtrlComponent<Text>("Title");
            bonusCountTxt = ctrl.GetCtrlComponent<Text>("BonusCount");
            bonusIcon = ctrl.GetCtrlComponent<Image>("BonusIcon");
            bonusPanel = ctrl.GetCtrl("BonusPanel");

            newMailOb = ctrl.GetCtrl("NewMail");
            readedOb = ctrl.GetCtrl("Readed");
            rewardedOb = ctrl.GetCtrl("Rewarded");
            blackMaskOb = ctrl.GetCtrl("BlackMask");

            ClickTriggerListener.Get(this.gameObject).onPointerClick.AddListener(data => OnItemClick());

            MailMgr.Instance.onReadMail += OnReadMail;
            // Both the read-mail and read-attachment events go to OnReadMail. That handler only
            // redraws the state markers, so either event refreshes the row.
            MailMgr.Instance.onReadMailAttach += OnReadMail;
        }

        void OnDestroy()
        {
            MailMgr.Instance.onReadMail -= OnReadMail;
            MailMgr.Instance.onReadMailAttach -= OnReadMail;
        }

        public void SetData(MailData mail)
        {
            this.mail = mail;
            this.ShowMailInfo();
        }

        private void OnReadMail(int mailIndex)
        {
            if (null != mail && mailIndex == mail.Index)
            {
                this.ShowMailState();
            }
        }
        private void OnReadMailAttach(int mailIndex)
        {
            if (null != mail && mailIndex == mail.Index)
            {
                this.ShowMailState();
            }
        }

        /// <summary>
        /// Assumes mail is not null; OnReadMail and ShowMailInfo check for that before calling.
        /// Mail with an attachment shows "read" until the attachment is claimed, then shows
        /// "rewarded" plus the dark mask. Mail without an attachment gets the mask as soon as it is
        /// read.
        /// </summary>
        private void ShowMailState()
        {
            newMailOb.SetActive(!mail.IsMailRead);

            var hasAttach = null != mail.Attach && mail.Attach.Length > 0;
            if (hasAttach)
            {
                readedOb.SetActive(mail.IsMailRead && !mail.IsAttachRead);
                rewardedOb.SetActive(mail.IsMailRead && mail.IsAttachRead);
                blackMaskOb.SetActive(mail.IsMailRead && mail.IsAttachRead);
            }
            else
            {
                readedOb.SetActive(mail.IsMailRead);
                rewardedOb.SetActive(false);
                blackMaskOb.SetActive(mail.IsMailRead);
            }
        }

        private void ShowMailInfo()
        {
            if (null == mail)
            {
                return;
            }

            titleTxt.text = DlgUtil.GetDescByLanguage(mail.Title);

            this.ShowMailState();

            var hasAttach = null != mail.Attach && mail.Attach.Length > 0;
            bonusPanel.SetActive(hasAttach);

            if (hasAttach)
            {
                // Only the first attachment appears on the row, even when Attach holds several.
                var dbase = mail.Attach[0];
                if (null != dbase)
                {
                    int type = dbase.QueryInt("type");
                    int num = dbase.QueryInt("num");

                    bonusIcon.sprite = DlgUtil.GetSmallCoinIcon(type);
                    bonusIcon.SetNativeSize();
                    bonusCountTxt.text = num.ToString();
                }
            }
        }

        private void OnItemClick()
        {
            var go = DlgMgr.Instance.OpenDlg("MailInfoDlg", DlgGroup.Normal);
            if (null != go)
            {
                var dlg = go.GetComponent<MailInfoDlg>();
                if (null != dlg && null != mail)
                {
                    // ReadMail is called before dlg.SetData, so the dialog gets the mail after the
                    // read request has been made. Any onReadMail event that ReadMail raises
                    // reaches this row through OnReadMail.
                    MailMgr.Instance.ReadMail(mail.Index);
                    dlg.SetData(mail);
                }
            }
        }

    }
}
