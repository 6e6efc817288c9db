using Swift.Lib;
using Swift.RandomUtil;
using Swift.Server;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Opens "num" boxes "boxId" (BoxInfo) for the player: their contents are rolled with the
    /// global random sequence, granted, and written into the record as "bonus" so that the caller
    /// can report them. The client is sent rolled contents rather than box records.
    /// </summary>
    public class BonusBoxFunc : BonusFunc
    {
        public override int FuncType
        {
            get { return FUNCTYPE_BOX; }
        }

        public override string CheckCanBonus(PlayerData player, Dbase db)
        {
            if (ConfigMgr.Instance.GetBox(db.QueryInt("boxId")) == null)
                return RpcResponseUtil.NoConfig;
            return null;
        }

        public override void DoBonus(PlayerData player, Dbase db, string reason, params string[] args)
        {
            string from = db.QueryString("from");
            if (!string.IsNullOrEmpty(from))
                reason = from;
            Dbase rolled = BonusMgr.Instance.GetBonusInPool(player, RandomUtil.Instance, null,
                CardUtil.BuildDrawPools(player), db.QueryInt("boxId"), reason, db.QueryInt("num"));
            Dbase[] bonus = rolled.QueryDbaseArray("bonus");
            db["bonus"] = bonus;
            BonusMgr.Instance.DoBonus(player, bonus, reason, args);
        }

        public override string GetBonusDesc(Dbase db)
        {
            return string.Format("{0}x{1}", LanguageMgr.Instance.GetValue("Box"), db.QueryInt("num"));
        }
    }
}
