// Stand-in for the game's server, the mailbox (part of the game-server stand-in): list, read, claim, delete (4040-4045) and new mails (push 1810), with the welcome mail and the month card's daily gems.
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;

namespace MileTroServer
{
    public partial class MetaHandlers
    {
        const ushort PushNewMail = 1810;

        /// <summary>One account's mails, oldest first, and the index of the next one.</summary>
        class MailBox
        {
            public readonly List<Dbase> Mails = new List<Dbase>();
            public int LastIndex;
        }

        readonly Dictionary<string, MailBox> mailBoxes = new Dictionary<string, MailBox>();

        void RegisterMail()
        {
            On(4040, MailList);
            On(4041, ReadMail);
            On(4042, ClaimMail);
            On(4043, ClaimAllMails);
            On(4044, DeleteMail);
            On(4045, DeleteAllMails);
        }

        MailBox BoxOf(Account acc)
        {
            MailBox box;
            if (!mailBoxes.TryGetValue(acc.Name, out box))
            {
                box = new MailBox();
                mailBoxes.Add(acc.Name, box);
            }
            return box;
        }

        Dbase FindMail(Account acc, int index)
        {
            return BoxOf(acc).Mails.Find(m => m.QueryInt("index") == index);
        }

        /// <summary>
        /// A new mail {index, title, content, attach, time, read, attachRead}; title and content
        /// are language maps ({"en": ..., "cn": ...}) written as JSON text. Past
        /// GlobalConst.MAIL_COUNT_LIMIT the oldest mails go. With pushes (a logged-in player) the
        /// mail is also pushed (1810 {mails}).
        /// </summary>
        void AddMail(Account acc, Dbase title, Dbase content, Dbase[] attach, List<KeyValuePair<ushort, Dbase>> pushes)
        {
            MailBox box = BoxOf(acc);
            var mail = new Dbase();
            mail["index"] = ++box.LastIndex;
            mail["title"] = (title ?? new Dbase()).ToString();
            mail["content"] = (content ?? new Dbase()).ToString();
            mail["attach"] = attach ?? new Dbase[0];
            mail["time"] = TimeUtil.GetTime();
            mail["read"] = false;
            mail["attachRead"] = false;
            box.Mails.Add(mail);
            int limit = GlobalConst.MAIL_COUNT_LIMIT > 0 ? GlobalConst.MAIL_COUNT_LIMIT : int.MaxValue;
            while (box.Mails.Count > limit)
                box.Mails.RemoveAt(0);
            if (pushes != null)
                pushes.Add(new KeyValuePair<ushort, Dbase>(PushNewMail, new Dbase("mails", new Dbase[] { Copy(mail) })));
        }

        static Dbase Copy(Dbase db)
        {
            var copy = new Dbase();
            copy.CopyDbase(db);
            return copy;
        }

        /// <summary>Settings "welcomeMail" {title, content, attach: reward string}, to each new player.</summary>
        void AddWelcomeMail(Account acc)
        {
            Dbase cfg = server.Settings.QueryDbase("welcomeMail");
            if (cfg == null)
                return;
            AddMail(acc, cfg.QueryDbase("title"), cfg.QueryDbase("content"), ParseReward(cfg.QueryString("attach"), "mail"), null);
        }

        /// <summary>
        /// Each day of a month card after the first: GlobalConst.MonthCardRewardGemNum gems, by a
        /// mail whose texts are settings "monthCardMail" {title, content}.
        /// </summary>
        void AddMonthCardMail(Account acc, List<KeyValuePair<ushort, Dbase>> pushes)
        {
            Dbase cfg = server.Settings.QueryDbase("monthCardMail") ?? new Dbase();
            AddMail(acc, cfg.QueryDbase("title"), cfg.QueryDbase("content"),
                new Dbase[] { BonusUtil.BuildGemBonus(GlobalConst.MonthCardRewardGemNum, "monthCard") }, pushes);
        }

        /// <summary>{} -> {mails}.</summary>
        Dbase MailList(Call call)
        {
            var mails = new List<Dbase>();
            foreach (Dbase mail in BoxOf(call.Account).Mails)
                mails.Add(Copy(mail));
            return new Dbase("mails", mails.ToArray());
        }

        /// <summary>{index}: the mail is opened.</summary>
        Dbase ReadMail(Call call)
        {
            Dbase mail = FindMail(call.Account, call.Args.QueryInt("index"));
            if (mail == null)
                return Error("MailNotFound");
            mail["read"] = true;
            return null;
        }

        static bool HasAttachToClaim(Dbase mail)
        {
            Dbase[] attach = mail.QueryDbaseArray("attach");
            return attach != null && attach.Length > 0 && !mail.QueryBoolean("attachRead");
        }

        /// <summary>{index} -> {bonus}: the mail's rewards (a box opened), granted by both sides.</summary>
        Dbase ClaimMail(Call call)
        {
            Dbase mail = FindMail(call.Account, call.Args.QueryInt("index"));
            if (mail == null)
                return Error("MailNotFound");
            if (!HasAttachToClaim(mail))
                return Error("NoMailAttach");
            Dbase[] bonus = call.GiveByClient(Copy(mail).QueryDbaseArray("attach"), "mail");
            mail["read"] = true;
            mail["attachRead"] = true;
            return new Dbase("bonus", bonus);
        }

        /// <summary>{} -> {bonus, indexs}: the rewards of every mail that has some.</summary>
        Dbase ClaimAllMails(Call call)
        {
            var attach = new List<Dbase>();
            var indexs = new List<int>();
            var claimed = new List<Dbase>();
            foreach (Dbase mail in BoxOf(call.Account).Mails)
            {
                if (!HasAttachToClaim(mail))
                    continue;
                attach.AddRange(Copy(mail).QueryDbaseArray("attach"));
                indexs.Add(mail.QueryInt("index"));
                claimed.Add(mail);
            }
            if (claimed.Count == 0)
                return Error("NoMailAttach");
            Dbase[] bonus = call.GiveByClient(attach, "mail");
            foreach (Dbase mail in claimed)
            {
                mail["read"] = true;
                mail["attachRead"] = true;
            }
            return new Dbase("bonus", bonus, "indexs", indexs.ToArray());
        }

        /// <summary>{index}: a mail whose rewards are not claimed is kept.</summary>
        Dbase DeleteMail(Call call)
        {
            Dbase mail = FindMail(call.Account, call.Args.QueryInt("index"));
            if (mail == null)
                return Error("MailNotFound");
            if (HasAttachToClaim(mail))
                return Error("MailHasAttach");
            BoxOf(call.Account).Mails.Remove(mail);
            return null;
        }

        /// <summary>{} -> {indexs}: every mail read and with no rewards left is deleted.</summary>
        Dbase DeleteAllMails(Call call)
        {
            MailBox box = BoxOf(call.Account);
            List<Dbase> done = box.Mails.FindAll(m => m.QueryBoolean("read") && !HasAttachToClaim(m));
            if (done.Count == 0)
                return Error("NoMailToDelete");
            var indexs = new List<int>();
            foreach (Dbase mail in done)
            {
                indexs.Add(mail.QueryInt("index"));
                box.Mails.Remove(mail);
            }
            return new Dbase("indexs", indexs.ToArray());
        }
    }
}
