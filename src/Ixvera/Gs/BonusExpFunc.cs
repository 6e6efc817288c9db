/*
 * Adds the record's "num" as exp to the profile; the reward's reason and args go unused, and
 * CheckCanBonus returns null, so BonusMgr grants each exp record it finds.
 */
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Grants exp; enough exp raises the player's level (PlayerProfile.AddExp).
    /// </summary>
    public class BonusExpFunc : BonusFunc
    {
        public override int FuncType
        {
            get { return FUNCTYPE_EXP; }
        }

        /// <summary>
        /// Returning null lets BonusMgr.DoBonus and BonusMgr.Test accept any exp record.
        /// </summary>
        public override string CheckCanBonus(PlayerData player, Dbase db)
        {
            return null;
        }

        public override void DoBonus(PlayerData player, Dbase db, string reason, params string[] args)
        {
            player.Profile.AddExp(db.QueryInt("num"));
        }

        public override string GetBonusDesc(Dbase db)
        {
            return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Exp"), db.QueryInt("num"));
        }
    }
}
