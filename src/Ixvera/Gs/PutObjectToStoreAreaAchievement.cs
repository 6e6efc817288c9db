/*
 * Finishes when the BlockData passed to Trigger matches the configured type, level and optional
 * property level through IsUpSame. Init reads type and level plus an optional third argument.
 * BuildDesc maps the type to a localized store-area description.
 */
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class PutObjectToStoreAreaAchievement : AchievementBase
    {
        private int type;
        private int level;
        /// <summary>
        /// Defaults to 0 when Init gets only two arguments.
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
            // args[0] must be a BlockData. Once IsFinish is true, no later trigger here clears it.
            BlockData temp = (BlockData)args[0];
            if (temp.IsUpSame(type, level, propLv))
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            // Type 2 uses the "Sword" text. Types 6 and 7 insert propLv in place of an object
            // name, and type 5 or any unknown type produces an empty string.
            if (type == 1)
            {
                return LanguageMgr.Instance.FormatValue("PutObjectToStoreAreaAchievementDesc", level, LanguageMgr.Instance.GetValue("Hero"));
            }
            else if (type == 2)
            {
                return LanguageMgr.Instance.FormatValue("PutObjectToStoreAreaAchievementDesc", level, LanguageMgr.Instance.GetValue("Sword"));
            }
            else if (type == 3)
            {
                return LanguageMgr.Instance.FormatValue("PutObjectToStoreAreaAchievementDesc", level, LanguageMgr.Instance.GetValue("Fire"));
            }
            else if (type == 4)
            {
                return LanguageMgr.Instance.FormatValue("PutObjectToStoreAreaAchievementDesc", level, LanguageMgr.Instance.GetValue("Ice"));
            }
            else if (type == 6)
            {
                return LanguageMgr.Instance.FormatValue("PutObjectToStoreAreaAchievementDesc2", level, propLv);
            }
            else if (type == 7)
            {
                return LanguageMgr.Instance.FormatValue("PutObjectToStoreAreaAchievementDesc3", level, propLv);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
