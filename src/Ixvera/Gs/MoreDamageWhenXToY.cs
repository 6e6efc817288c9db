using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// An attack made by pushing a piece of srcType onto a piece of destType (either way round)
    /// deals power 0 percent more; 0 for either type matches any.
    /// </summary>
    public class MoreDamageWhenXToY : CardEffect
    {
        private int srcType;
        private int destType;
        private Float amp;

        public MoreDamageWhenXToY()
        {
            this.amp = Float.unit;
        }

        protected override void OnInit()
        {
            srcType = GetArg<int>("srcType");
            destType = GetArg<int>("destType");
            int value = GetPowerValue<int>(0);
            this.amp = 1 + (value / GlobalConst.FLOAT_UNIT_100);
        }

        public override Float GetDamageAmp(Dbase args)
        {
            var weapon = args.Query("weapon") as BlockData;
            var hero = args.Query("hero") as BlockData;
            if (weapon == null || hero == null)
            {
                return Float.unit;
            }
            if ((srcType == 0 || weapon.Type == srcType) && (destType == 0 || hero.Type == destType))
            {
                return amp;
            }
            return Float.unit;
        }
    }
}
