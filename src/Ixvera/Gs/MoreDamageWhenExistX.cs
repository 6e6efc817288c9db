/*
 * Boosts block damage while the board holds a block that matches the configured element and level
 * according to CombatUtil.CheckElement. CheckTrigger and GetDamageAmp each rescan the board
 * through GetBlocks, so the result reflects the board at call time.
 */
using Swift;
using Ixvera.Common;
using Swift.Lib;
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// 当场上存在达到指定等级的指定元素方块时，除部分元素外，方块的攻击力按倍率提升
    /// </summary>
    public class MoreDamageWhenExistX : CardEffect
    {
        //参数
        private int elementType;
        private int elementLv;
        private Float amp;

        public MoreDamageWhenExistX()
        {
            this.amp = Float.unit;
        }

        protected override void OnInit()
        {
            elementType = GetArg<int>("elementType");
            elementLv = GetArg<int>("elementLv");

            int value = GetPowerValue<int>(0);
            // A power value of 0 gives amp 1, so the effect then changes nothing.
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
            // This local shadows the elementType field. The filter below must use this.elementType
            // so that it tests the board against the configured element, not the attacking one.
            int elementType = args.QueryInt("elementType");
            // Element types 3, 4 and 1 are never boosted.
            if ((elementType == 3) ||
                (elementType == 4) ||
                (elementType == 1))
            {
                return Float.unit;
            }

            Func<BlockData, bool> filter = (BlockData data) =>
            {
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
