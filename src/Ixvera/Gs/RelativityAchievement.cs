/*
 * Finishes once a trigger reports a value in args[0] at or above the configured round. With round
 * 10, a value of 10 or 11 completes it and 9 does not.
 */
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class RelativityAchievement : AchievementBase
    {
        private int round;

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            round = int.Parse(args[0]);
        }

        public override void Trigger(params object[] args)
        {
            if ((int)args[0] >= round)
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            return LanguageMgr.Instance.FormatValue("RelativityAchievementDesc", round);
        }
    }
}
