/*
 * Freezes movement for a number of rounds taken from the card's first power value.
 */
namespace Ixvera.Gs
{
    public class FrozenMove : CardEffect
    {
        private int round;

        protected override void OnInit()
        {
            round = GetPowerValue<int>(0);
        }

        public override void CastSkill()
        {
            cob.FrozenMove(round);
        }
    }
}
