using System;
using System.Collections.Generic;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTro
{
    /// <summary>
    /// The player's mailbox. The mails are asked of the server when the managers start (after
    /// login) and new ones are pushed; reading is marked at once and told to the server, while
    /// claiming rewards and deleting wait for the server's answer. Views listen to the events,
    /// which carry the mail's index.
    /// </summary>
    public class MailMgr
    {
        public static MailMgr Instance = new MailMgr();

        // Requests: the list; one mail read (no answer awaited); one mail's rewards; every
        // mail's rewards; one mail deleted; every finished mail deleted. Push: new mails.
        public const ushort C2GS_MailList = 4040;
        public const ushort C2GS_ReadMail = 4041;
        public const ushort C2GS_ReadMailAttach = 4042;
        public const ushort C2GS_ReadAllMailAttach = 4043;
        public const ushort C2GS_DeleteMail = 4044;
        public const ushort C2GS_DeleteAllMail = 4045;
        public const ushort GS2C_NewMail = 1810;

        public event Action onRefreshMail;
        public event Action onNotifyNewMail;
        public event Action<int> onReadMail;
        public event Action<int> onReadMailAttach;
        public event Action<int> onDeleteMail;

        private Dictionary<int, MailData> mails = new Dictionary<int, MailData>();

        /// <summary>
        /// Every mail by index.
        /// </summary>
        public Dictionary<int, MailData> AllMail
        {
            get { return mails; }
        }

        /// <summary>
        /// The indexes of every mail, in a new list the caller may sort.
        /// </summary>
        public List<int> AllMailIndexs
        {
            get { return new List<int>(mails.Keys); }
        }

        /// <summary>
        /// Runs at each login: forgets the last player's mails and asks for this player's.
        /// </summary>
        public void Init()
        {
            mails.Clear();
            MessageDispatcher.UnregisterCallback(GS2C_NewMail, OnMsgNewMail);
            MessageDispatcher.RegisterCallback(GS2C_NewMail, OnMsgNewMail);
            if (null == GameSession.Instance)
            {
                return;
            }
            GameSession.Instance.SendAsyn(C2GS_MailList, new Dbase(), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    LogManager.Instance.Warning("mail list refused: {0}", RpcResponseUtil.Desc(response));
                    return;
                }
                mails.Clear();
                AddMails(response.QueryDbaseArray("mails"));
                if (null != onRefreshMail)
                {
                    onRefreshMail();
                }
            }, false);
        }

        public MailData GetMail(int index)
        {
            MailData mail;
            mails.TryGetValue(index, out mail);
            return mail;
        }

        /// <summary>
        /// A mail not opened yet, or one whose rewards wait to be claimed.
        /// </summary>
        public bool HasNewMail()
        {
            foreach (MailData mail in mails.Values)
            {
                if (!mail.IsMailRead || mail.HasAttachToClaim)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Marks the mail opened at once, so the views show it so, and tells the server.
        /// </summary>
        public void ReadMail(int index)
        {
            MailData mail = GetMail(index);
            if (null == mail || mail.IsMailRead)
            {
                return;
            }
            mail.IsMailRead = true;
            GameSession.Instance.Post(C2GS_ReadMail, new Dbase("index", index));
            if (null != onReadMail)
            {
                onReadMail(index);
            }
        }

        /// <summary>
        /// Claims the mail's rewards; the server answers with the bonus it gave.
        /// </summary>
        public void ReadMailAttach(int index)
        {
            MailData mail = GetMail(index);
            if (null == mail || !mail.HasAttachToClaim)
            {
                return;
            }
            GameSession.Instance.SendAsyn(C2GS_ReadMailAttach, new Dbase("index", index), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                mail.IsMailRead = true;
                mail.IsAttachRead = true;
                Dbase[] bonus = response.QueryDbaseArray("bonus");
                GiveBonus(bonus);
                if (null != onReadMailAttach)
                {
                    onReadMailAttach(index);
                }
                ShowBonus(bonus);
            });
        }

        /// <summary>
        /// Claims the rewards of every mail that has some; the server answers with the indexes of
        /// those mails and the bonus of them all.
        /// </summary>
        public void ReadAllMailAttach(Action onComplete)
        {
            bool any = false;
            foreach (MailData mail in mails.Values)
            {
                if (mail.HasAttachToClaim)
                {
                    any = true;
                    break;
                }
            }
            if (!any)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("NoMailAttach"));
                return;
            }
            GameSession.Instance.SendAsyn(C2GS_ReadAllMailAttach, new Dbase(), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                Dbase[] bonus = response.QueryDbaseArray("bonus");
                GiveBonus(bonus);
                int[] indexs = response.QueryIntArray("indexs");
                if (null != indexs)
                {
                    for (int i = 0; i < indexs.Length; i++)
                    {
                        MailData mail = GetMail(indexs[i]);
                        if (null == mail)
                        {
                            continue;
                        }
                        mail.IsMailRead = true;
                        mail.IsAttachRead = true;
                        if (null != onReadMailAttach)
                        {
                            onReadMailAttach(indexs[i]);
                        }
                    }
                }
                if (null != onComplete)
                {
                    onComplete();
                }
                ShowBonus(bonus);
            });
        }

        /// <summary>
        /// A mail whose rewards are not claimed is kept.
        /// </summary>
        public void DeleteMail(int index)
        {
            MailData mail = GetMail(index);
            if (null == mail)
            {
                return;
            }
            if (mail.HasAttachToClaim)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("MailHasAttach"));
                return;
            }
            GameSession.Instance.SendAsyn(C2GS_DeleteMail, new Dbase("index", index), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                RemoveMail(index);
            });
        }

        /// <summary>
        /// Deletes every mail that is read and has no rewards left to claim; the server answers
        /// with the indexes it deleted.
        /// </summary>
        public void DeleteAllMail(Action onComplete)
        {
            bool any = false;
            foreach (MailData mail in mails.Values)
            {
                if (mail.IsMailRead && !mail.HasAttachToClaim)
                {
                    any = true;
                    break;
                }
            }
            if (!any)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("NoMailToDelete"));
                return;
            }
            GameSession.Instance.SendAsyn(C2GS_DeleteAllMail, new Dbase(), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                int[] indexs = response.QueryIntArray("indexs");
                if (null != indexs)
                {
                    for (int i = 0; i < indexs.Length; i++)
                    {
                        RemoveMail(indexs[i]);
                    }
                }
                if (null != onComplete)
                {
                    onComplete();
                }
            });
        }

        /// <summary>
        /// New mails: {mails: [mail, ...]}.
        /// </summary>
        private void OnMsgNewMail(ushort msgId, Dbase args)
        {
            AddMails(args.QueryDbaseArray("mails"));
            if (null != onNotifyNewMail)
            {
                onNotifyNewMail();
            }
        }

        private void AddMails(Dbase[] list)
        {
            if (null == list)
            {
                return;
            }
            for (int i = 0; i < list.Length; i++)
            {
                if (null != list[i])
                {
                    MailData mail = new MailData(list[i]);
                    mails[mail.Index] = mail;
                }
            }
        }

        private void RemoveMail(int index)
        {
            if (!mails.Remove(index))
            {
                return;
            }
            if (null != onDeleteMail)
            {
                onDeleteMail(index);
            }
        }

        private void GiveBonus(Dbase[] bonus)
        {
            if (null != bonus && null != PlayerMgr.Instance.Player)
            {
                BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, bonus, "mail");
            }
        }

        private void ShowBonus(Dbase[] bonus)
        {
            if (null != bonus && bonus.Length > 0)
            {
                DlgUtil.OpenBoxDlg(bonus);
            }
        }
    }
}
