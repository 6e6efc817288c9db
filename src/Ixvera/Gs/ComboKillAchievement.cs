namespace Ixvera.Gs
{
    /// <summary>
    /// Achievement met when the last combo before the monster died reached the configured count.
    /// </summary>
    public class ComboKillAchievement : AchievementBase
    {
        private int combo;

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            combo = int.Parse(args[0]);
        }

        /// <summary>
        /// args[0] is the combo of the killing volley (a boxed int).
        /// </summary>
        public override void Trigger(params object[] args)
        {
            if ((int)args[0] >= combo)
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            return LanguageMgr.Instance.FormatValue("ComboKillAchievementDesc", combo);
        }
    }
}
