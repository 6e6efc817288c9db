/*
 * Adds a round limit to the make-object check. Init reads round, type, level and an optional
 * propLv in that order. Trigger finishes only when the round in args[1] is at or below the limit
 * and the BlockData in args[0] matches through IsUpSame. BuildDesc puts the round text in front of
 * the per-type description.
 */
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class MakeObjectQuicklyAchievement : AchievementBase
    {
        private int round;
        private int type;
        private int level;
        private int propLv;


        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            round = int.Parse(args[0]);
            type = int.Parse(args[1]);
            level = int.Parse(args[2]);
            // The fourth argument is optional, and without it propLv stays 0.
            if (args.Length > 3)
            {
                propLv = int.Parse(args[3]);
            }
        }

        public override void Trigger(params object[] args)
        {
            BlockData temp = (BlockData)args[0];
            // The round test runs first. With round 5, a trigger at round 5 can qualify and one at
            // round 6 cannot, whatever the block is. args[1] must be a boxed int, because unboxing
            // any other numeric type throws.
            if ((int)args[1] <= round && temp.IsUpSame(type, level, propLv))
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            string value = LanguageMgr.Instance.FormatValue("MakeObjectQuicklyAchievementDesc", round);
            // For type 5 or any unlisted type, the prefix in value is dropped and an empty string
            // is returned.
            if (type == 1)
            {
                return value + LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc", level, LanguageMgr.Instance.GetValue("Hero"));
            }
            else if (type == 2)
            {
                return value + LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc", level, LanguageMgr.Instance.GetValue("NoProperySword"));
            }
            else if (type == 3)
            {
                return value + LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc", level, LanguageMgr.Instance.GetValue("Fire"));
            }
            else if (type == 4)
            {
                return value + LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc", level, LanguageMgr.Instance.GetValue("Ice"));
            }
            else if (type == 6)
            {
                return value + LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc2", level, propLv);
            }
            else if (type == 7)
            {
                return value + LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc3", level, propLv);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
