/*
 * Configures an achievement from string arguments and marks it finished when a triggering
 * BlockData matches the configured type, level and optional property level through IsUpSame. Init
 * must run before Trigger so the fields are set, and BuildDesc turns the same fields into a
 * localized description.
 */
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class MakeObjectAchievement : AchievementBase
    {
        private int type;
        private int level;
        /// <summary>
        /// Stays 0 when Init receives only two arguments, and that 0 is then passed to IsUpSame.
        /// </summary>
        private int propLv;


        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            type = int.Parse(args[0]);
            level = int.Parse(args[1]);
            if (args.Length > 2)
            {
                propLv = int.Parse(args[2]);
            }
        }

        public override void Trigger(params object[] args)
        {
            // args[0] must be a BlockData, because any other type makes the cast throw
            // InvalidCastException. IsFinish is only ever set to true here and never reset.
            BlockData temp = (BlockData)args[0];
            if (temp.IsUpSame(type, level, propLv))
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            // Types 1 to 4 share one template and differ only in the localized object name. Types
            // 6 and 7 put propLv in place of a name, and type 5 or any other value falls through
            // to an empty string.
            if(type == 1)
            {
                return LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc", level, LanguageMgr.Instance.GetValue("Hero"));
            }
            else if(type == 2)
            {
                return LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc", level, LanguageMgr.Instance.GetValue("NoProperySword"));
            }
            else if (type == 3)
            {
                return LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc", level, LanguageMgr.Instance.GetValue("Fire"));
            }
            else if (type == 4)
            {
                return LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc", level, LanguageMgr.Instance.GetValue("Ice"));
            }
            else if (type == 6)
            {
                return LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc2", level, propLv);
            }
            else if (type == 7)
            {
                return LanguageMgr.Instance.FormatValue("MakeObjectAchievementDesc3", level, propLv);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
