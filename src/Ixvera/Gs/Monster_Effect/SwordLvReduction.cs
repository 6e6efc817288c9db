/*
 * Reduces damage from attacks whose swordLv value lies between 1 and the configured swordLv arg,
 * by a percentage taken from activeCount. Element types 1, 3 and 4 are exempt.
 */
using Swift;
using Swift.Lib;

namespace Ixvera.Gs.Monster_Effect
{
    public class SwordLvReduction : MonsterEffect
    {
        int destLv;
        Float amp = Float.unit;
        public SwordLvReduction()
        {

        }

        protected override void OnInit()
        {
            destLv = GetArg<int>("swordLv");
            if (activeCount > 100)
            {
                activeCount = 100;
            }
            if (activeCount < 0)
            {
                activeCount = 0;
            }
            // activeCount is clamped to 0..100 and read as a percent cut: 25 gives amp 75/100 =
            // 0.75, so a hit of 200 lands as 150 through the base ProcessDamage.
            amp = Float.New(100 - activeCount) / 100;
        }
        public override Float GetDamageAmp(Dbase args)
        {
            int elementType = args.QueryInt("elementType");
            if (1 == elementType || 4 == elementType || 3 == elementType)
            {
                return Float.unit;
            }
            int datSwordLv = args.QueryInt("swordLv");
            // A sword level of 0 or less never qualifies. Example with destLv 3: levels 1 to 3 get
            // amp, and level 4 does not.
            if (datSwordLv > 0 && datSwordLv <= destLv)
            {
                return amp;
            }
            return Float.unit;
        }
    }
}
