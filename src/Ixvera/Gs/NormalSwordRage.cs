using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Attacks made with a plain sword deal power 0 percent more for every level of the sword: a
    /// level 3 sword with power 10 deals 30 percent more.
    /// </summary>
    public class NormalSwordRage : CardEffect
    {
        private Float ampPerLevel;

        public NormalSwordRage()
        {
            this.ampPerLevel = Float.New(0);
        }

        protected override void OnInit()
        {
            int value = GetPowerValue<int>(0);
            this.ampPerLevel = value / GlobalConst.FLOAT_UNIT_100;
        }

        public override Float GetDamageAmp(Dbase args)
        {
            if (args.QueryInt("elementType") != (int)BlockType.Sword)
            {
                return Float.unit;
            }
            int level = args.QueryInt("swordLv");
            if (level <= 0)
            {
                return Float.unit;
            }
            return 1 + ampPerLevel * level;
        }
    }
}
