/*
 * Finishes when a single triggered damage value reaches the configured threshold. args[0] must be
 * a boxed long, because unboxing a boxed int as long throws InvalidCastException.
 */
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class SingleDamageAchievement : AchievementBase
    {
        private long damage;

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            damage = long.Parse(args[0]);
        }

        public override void Trigger(params object[] args)
        {
            if ((long)args[0] >= damage)
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            return LanguageMgr.Instance.FormatValue("SingleDamageAchievementDesc", damage);
        }
    }
}
