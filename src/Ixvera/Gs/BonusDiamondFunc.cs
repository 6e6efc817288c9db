using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Grants bought gems ("diamond" in the profile; GemTotal counts them with the free gems).
    /// </summary>
    public class BonusDiamondFunc : BonusFunc
    {
        public override int FuncType
        {
            get { return FUNCTYPE_DIAMOND; }
        }

        public override string CheckCanBonus(PlayerData player, Dbase db)
        {
            return null;
        }

        public override void DoBonus(PlayerData player, Dbase db, string reason, params string[] args)
        {
            player.Profile.AddDiamond(db.QueryInt("num"));
        }

        public override string GetBonusDesc(Dbase db)
        {
            return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Diamond"), db.QueryInt("num"));
        }
    }
}
