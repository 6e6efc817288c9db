/*
 * Boosts block damage while the enemy carries a named effect. CheckTrigger and GetDamageAmp each
 * check the enemy at call time, so the boost follows whether the buff is present.
 */
using Swift;
using Ixvera.Common;
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// 敌人身上存在指定Buff时，除部分元素外，方块的攻击力按倍率提升
    /// </summary>
    public class MoreDamageWhenExistBuff : CardEffect
    {
        //参数
        private string buff;
        private Float amp;

        public MoreDamageWhenExistBuff()
        {
            this.buff = string.Empty;
            this.amp = Float.unit;
        }

        protected override void OnInit()
        {
            this.buff = GetArg<string>("buff");

            int value = GetPowerValue<int>(0);
            // The power value is a percentage bonus over FLOAT_UNIT_100. A value of 0 yields an
            // amp of 1, the same as no boost.
            this.amp = 1 + (value / GlobalConst.FLOAT_UNIT_100);
        }

        public override bool CheckTrigger()
        {
            return cob.Enemy.ExistEffect(this.buff);
        }

        public override Float GetDamageAmp(Dbase args)
        {
            int elementType = args.QueryInt("elementType");
            // Element types 3, 4 and 1 are excluded and always get the neutral multiplier.
            if ((elementType == 3) ||
                (elementType == 4) ||
                (elementType == 1))
            {
                return Float.unit;
            }

            if (cob.Enemy.ExistEffect(this.buff))
            {
                return amp;
            }

            return Float.unit;
        }
    }
}
