/*
 * Boosts the damage of element type 0 or sword attacks that have the configured property, while
 * the combat object's movement is frozen. The frozen state is read at each damage lookup.
 */
using Swift;
using Ixvera.Common;
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// 移动被冻结时，指定属性的水方块或剑的攻击力按倍率提升
    /// </summary>
    public class MoreDamageWhenFrozen : CardEffect
    {
        //参数
        private PropertyType desireAttackProperty;
        private Float amp;

        public MoreDamageWhenFrozen()
        {
            this.amp = Float.unit;
        }

        protected override void OnInit()
        {
            desireAttackProperty = GetArg<PropertyType>("attackProperty");

            int value = GetArg<int>("extraAmp");
            // Unlike the power-value effects, the percentage here comes from the extraAmp
            // argument. A value of 0 gives amp 1.
            this.amp = 1 + (value / GlobalConst.FLOAT_UNIT_100);
        }

        public override Float GetDamageAmp(Dbase args)
        {
            int elementType = args.QueryInt("elementType");
            // Other element types, and attacks with other properties, fall through to the neutral
            // multiplier.
            if ((elementType != 0) && (!CombatUtil.IsSword(elementType)))
            {
                return Float.unit;
            }

            int attackProperty = args.QueryInt("property");
            if (attackProperty != (int)desireAttackProperty)
            {
                return Float.unit;
            }

            if (cob.IsMoveFrozen)
            {
                return amp;
            }

            return Float.unit;
        }
    }
}
