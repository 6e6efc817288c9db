using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Grants free gems ("gem" in the profile; GemTotal counts them with the diamonds).
    /// </summary>
    public class BonusGemFunc : BonusFunc
    {
        public override int FuncType
        {
            get { return FUNCTYPE_GEM; }
        }

        public override string CheckCanBonus(PlayerData player, Dbase db)
        {
            return null;
        }

        public override void DoBonus(PlayerData player, Dbase db, string reason, params string[] args)
        {
            player.Profile.AddGem(db.QueryInt("num"));
        }

        public override string GetBonusDesc(Dbase db)
        {
            return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Gem"), db.QueryInt("num"));
        }
    }
}
