/*
 * Takes no parameters, so any call to Trigger completes it and the call itself is the event.
 * BuildDesc returns one fixed localized text.
 */
using Ixvera.Common;
using Ixvera.Gs;

namespace Ixvera.Gs
{
    public class UseStoreAreaAchievement : AchievementBase
    {

        public override void Init(int id, string[] args)
        {
            base.Init(id, args);
        }

        public override void Trigger(params object[] args)
        {
            IsFinish = true;
        }

        public override string BuildDesc()
        {
            return LanguageMgr.Instance.GetValue("UseStoreAreaAchievementDesc");
        }
    }
}
