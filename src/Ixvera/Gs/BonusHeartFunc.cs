/*
 * BonusMgr reaches this through the heart reward type: it adds the record's "num" to the profile's
 * hearts and describes the record by the localized heart name and that count.
 */
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Grants hearts; a reward may take the hearts above the level's maximum.
    /// </summary>
    public class BonusHeartFunc : BonusFunc
    {
        public override int FuncType
        {
            get { return FUNCTYPE_HEART; }
        }

        public override string CheckCanBonus(PlayerData player, Dbase db)
        {
            // It refuses no record, so BonusMgr grants every heart record it is given.
            return null;
        }

        public override void DoBonus(PlayerData player, Dbase db, string reason, params string[] args)
        {
            player.Profile.AddHeart(db.QueryInt("num"));
        }

        public override string GetBonusDesc(Dbase db)
        {
            return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Heart"), db.QueryInt("num"));
        }
    }
}
