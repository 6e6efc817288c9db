/*
 * Applies a named effect to the enemy immediately when the skill is cast, for a round count taken
 * from the first power value.
 */
namespace Ixvera.Gs
{
    using XLua;

    public class AddBuff : CardEffect
    {
        private string buffName;
        private int round;

        public AddBuff()
        {
        }

        public override void CastSkill()
        {
            cob.Enemy.AddEffectImmediately(buffName, round, 0, -1);
        }

        protected override void OnInit()
        {
            buffName = this.GetArg<string>("buff");
            round = this.GetPowerValue<int>(0);
        }
    }
}
