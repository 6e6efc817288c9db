using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Attacks made with a plain sword (of at least swordLv, when given) deal power 0 percent more.
    /// </summary>
    public class NormalSwordMoreDamage : CardEffect
    {
        private int swordLv;
        private Float amp;

        public NormalSwordMoreDamage()
        {
            this.amp = Float.unit;
        }

        protected override void OnInit()
        {
            swordLv = GetArg<int>("swordLv");
            int value = GetPowerValue<int>(0);
            this.amp = 1 + (value / GlobalConst.FLOAT_UNIT_100);
        }

        public override Float GetDamageAmp(Dbase args)
        {
            if (args.QueryInt("elementType") != (int)BlockType.Sword)
            {
                return Float.unit;
            }
            if (args.QueryInt("swordLv") < swordLv)
            {
                return Float.unit;
            }
            return amp;
        }
    }
}
