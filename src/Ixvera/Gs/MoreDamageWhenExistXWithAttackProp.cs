/*
 * Boosts the damage of attacks with element type 0 or a sword type whose property equals the
 * configured one. The boost applies only while the board holds a block matching the configured
 * element and level. Both the trigger check and the amp lookup rescan the board with CheckElement
 * on each call.
 */
using Swift;
using Ixvera.Common;
using Swift.Lib;
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 当场上存在达到指定等级的指定元素方块时，指定属性的水方块或剑的攻击力按倍率提升
    /// </summary>
    public class MoreDamageWhenExistXWithAttackProp : CardEffect
    {
        //参数
        private int elementType;
        private int elementLv;
        private PropertyType desireAttackProperty;
        private Float amp;

        public MoreDamageWhenExistXWithAttackProp()
        {
            this.amp = Float.unit;
        }

        protected override void OnInit()
        {
            elementType = GetArg<int>("elementType");
            elementLv = GetArg<int>("elementLv");
            desireAttackProperty = GetArg<PropertyType>("attackProperty");

            int value = GetPowerValue<int>(0);
            this.amp = 1 + (value / GlobalConst.FLOAT_UNIT_100);
        }

        public override bool CheckTrigger()
        {
            Func<BlockData, bool> filter = (BlockData data) =>
            {
                return CombatUtil.CheckElement(data, elementType, elementLv);
            };

            List<BlockData> list = cob.GetBlocks(filter);

            return list.Count > 0;
        }

        public override Float GetDamageAmp(Dbase args)
        {
            int elementType = args.QueryInt("elementType");
            // Any other element type returns the neutral multiplier before the property or the
            // board is checked.
            if ((elementType != 0) && (!CombatUtil.IsSword(elementType)))
            {
                return Float.unit;
            }

            // The property is compared as an integer against the configured PropertyType's value.
            int attackProperty = args.QueryInt("property");
            if (attackProperty != (int)desireAttackProperty)
            {
                return Float.unit;
            }

            Func<BlockData, bool> filter = (BlockData data) =>
            {
                // The field must be read through this, because the local elementType holds the
                // attacking element.
                return CombatUtil.CheckElement(data, this.elementType, this.elementLv);
            };

            List<BlockData> list = cob.GetBlocks(filter);

            if (list.Count > 0)
            {
                return amp;
            }

            return Float.unit;
        }
    }
}
