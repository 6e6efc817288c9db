using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Achievement met when the killing operation's attacks carried every listed property; with no
    /// arguments both fire and ice are needed.
    /// </summary>
    public class IceFireKillAchievement : AchievementBase
    {
        private int props;

        /// <summary>
        /// Each argument is a PropertyType member name.
        /// </summary>
        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            props = 0;
            for (int i = 0; i < args.Length; i++)
            {
                props |= (int)(PropertyType)System.Enum.Parse(typeof(PropertyType), args[i]);
            }
            if (props == 0)
            {
                props = (int)PropertyType.Fire | (int)PropertyType.Ice;
            }
        }

        /// <summary>
        /// args[0] is the PropertyType flags of the killing operation's attacks (a boxed int).
        /// </summary>
        public override void Trigger(params object[] args)
        {
            if (((int)args[0] & props) == props)
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            return LanguageMgr.Instance.GetValue("IceFireKillAchievementDesc");
        }
    }
}
