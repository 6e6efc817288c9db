/*
 * Finishes when the value passed as args[0] is at or below the configured round. With round 10,
 * any value of 10 or less completes it and 11 does not.
 */
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class RoundLimitAchievement : AchievementBase
    {
        private int round;

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            round = int.Parse(args[0]);
        }

        public override void Trigger(params object[] args)
        {
            if ((int)args[0] <= round)
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            return LanguageMgr.Instance.FormatValue("RoundLimitAchievementDesc", round);
        }
    }
}
