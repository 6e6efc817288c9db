/*
 * Adds the record's "num" to the profile's coin; reason and args go unused, and CheckCanBonus
 * returns null, so BonusMgr never refuses a coin record.
 */
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Grants coins: "num" is added to the profile's coin.
    /// </summary>
    public class BonusCoinFunc : BonusFunc
    {
        public override int FuncType
        {
            get { return FUNCTYPE_COIN; }
        }

        public override string CheckCanBonus(PlayerData player, Dbase db)
        {
            return null;
        }

        public override void DoBonus(PlayerData player, Dbase db, string reason, params string[] args)
        {
            player.Profile.AddCoin(db.QueryInt("num"));
        }

        /// <summary>
        /// For num 100 the description is the localized "Coin" value followed by "x100".
        /// </summary>
        public override string GetBonusDesc(Dbase db)
        {
            return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Coin"), db.QueryInt("num"));
        }
    }
}
