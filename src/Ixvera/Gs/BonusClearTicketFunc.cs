/*
 * Grants the record's "num" clear tickets to the profile; BonusMgr registers this function under
 * its FuncType and, since CheckCanBonus returns null, grants every such record.
 */
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Grants clear tickets (used to sweep stages).
    /// </summary>
    public class BonusClearTicketFunc : BonusFunc
    {
        public override int FuncType
        {
            get { return FUNCTYPE_CLEAR_TICKET; }
        }

        public override string CheckCanBonus(PlayerData player, Dbase db)
        {
            return null;
        }

        public override void DoBonus(PlayerData player, Dbase db, string reason, params string[] args)
        {
            player.Profile.AddClearTicket(db.QueryInt("num"));
        }

        public override string GetBonusDesc(Dbase db)
        {
            // For num 3 the text is the localized "ClearTicket" value followed by "x3".
            return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("ClearTicket"), db.QueryInt("num"));
        }
    }
}
