namespace Ixvera.Gs
{
    /// <summary>
    /// Achievement met when the monster dies on exactly the configured round; RoundLimit asks for
    /// that round or earlier.
    /// </summary>
    public class KillOnTimeAchievement : AchievementBase
    {
        private int round;

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            round = int.Parse(args[0]);
        }

        /// <summary>
        /// args[0] is the number of rounds played when the monster died (a boxed int).
        /// </summary>
        public override void Trigger(params object[] args)
        {
            if ((int)args[0] == round)
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            return LanguageMgr.Instance.FormatValue("KillOnTimeAchievementDesc", round);
        }
    }
}
