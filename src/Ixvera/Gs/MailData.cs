using Swift;
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// One mail of the player, as the server sends it: "index" (its number, unique per player,
    /// growing with each new mail), "title" and "content" (language maps, {"en": "...", "cn":
    /// "..."}), "attach" (the rewards, bonus records {type, num, ...}), "time" (when it was sent),
    /// "read" (opened) and "attachRead" (rewards claimed).
    /// </summary>
    public class MailData
    {
        public MailData(Dbase data)
        {
            Index = data.QueryInt("index");
            Title = data.QueryString("title");
            Content = data.QueryString("content");
            Attach = data.QueryDbaseArray("attach");
            Time = data.QueryLong("time");
            IsMailRead = data.QueryBoolean("read");
            IsAttachRead = data.QueryBoolean("attachRead");
        }

        public int Index { get; private set; }
        public string Title { get; private set; }
        public string Content { get; private set; }
        public Dbase[] Attach { get; private set; }
        public long Time { get; private set; }
        public bool IsMailRead { get; set; }
        public bool IsAttachRead { get; set; }

        /// <summary>
        /// Has rewards that are not claimed yet.
        /// </summary>
        public bool HasAttachToClaim
        {
            get { return null != Attach && Attach.Length > 0 && !IsAttachRead; }
        }
    }
}
