/*
 * Stuns the enemy for a set number of rounds whenever event 7 fires. Lightning.CastSkill fires
 * that event with false.
 */
namespace Ixvera.Gs
{
    public class DizzyWhenLightning : CardEffect
    {
        private int round;

        protected override void OnInit()
        {
            round = GetArg<int>("round");

            cob.EventTrigger.Register(7, EventHandler);
        }

        private void EventHandler(object[] paras)
        {
            if (paras == null || paras.Length == 0)
            {
                return;
            }

            // The first event argument is read as the manual flag. Manual casts queue the effect
            // with AddEffect. Other casts, including Lightning's, apply it at once.
            bool manual = (bool)paras[0];

            if (manual)
            {
                cob.Enemy.AddEffect("Dizzy", round, 0, -1);
            }
            else
            {
                cob.Enemy.AddEffectImmediately("Dizzy", round, 0, -1);
            }
        }
    }
}
