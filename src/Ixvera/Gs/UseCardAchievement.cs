/*
 * Finishes when the card id passed in args[0] equals the configured skill id. BuildDesc resolves
 * that same id through ConfigMgr to get the card's localized name.
 */
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class UseCardAchievement : AchievementBase
    {
        private int skill;

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
            skill = int.Parse(args[0]);
        }

        public override void Trigger(params object[] args)
        {
            if (skill == (int)args[0])
            {
                IsFinish = true;
            }
        }

        public override string BuildDesc()
        {
            CardInfo card = ConfigMgr.Instance.GetCard(skill);
            // An id with no card configuration yields an empty description instead of a template
            // with a missing name.
            if (card == null)
            {
                return string.Empty;
            }
            string skillName = LanguageMgr.Instance.GetValue(card.name);
            return LanguageMgr.Instance.FormatValue("UseCardAchievementDesc", skillName);
        }
    }
}
