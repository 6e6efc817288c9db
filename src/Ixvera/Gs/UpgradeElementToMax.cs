/*
 * Raises randomly chosen blocks of one configured element straight to max level. OnInit stores the
 * element and a filter. CheckCastSkill refuses the cast when no matching non-empty block is below
 * max, and its message says whether all such blocks are already capped or none exist. CastSkill
 * reads the pick count from power value 0 at cast time, picks targets through cob.Random, calls
 * UpgradeBlockToMax on each and reports the cast with the element's property.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;

    public class UpgradeElementToMax : CardEffect
    {
        private int elementType;
        private Func<BlockData, bool> filter;

        protected override void OnInit()
        {
            this.elementType = base.GetArg<int>("elementType");
            // This filter excludes empty blocks, as does the check below. Both use
            // exact type equality.
            this.filter = data => (data.Type == this.elementType) && !data.IsEmpty && !data.IsMaxLevel;
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }
            int okNum = 0;
            int maxNum = 0;
            // Non-empty blocks of the element are split into capped ones (maxNum) and upgradeable
            // ones (okNum) across every collection in cob.Blocks.
            for (int type = 0; type < base.cob.Blocks.Length; type++)
            {
                foreach (BlockData data in base.cob.Blocks[type])
                {
                    if ((data.Type == this.elementType) && !data.IsEmpty)
                    {
                        if (data.IsMaxLevel)
                        {
                            maxNum++;
                        }
                        else
                        {
                            okNum++;
                        }
                    }
                }
            }
            // For example, three matching blocks that are all at max give okNum 0 and maxNum 3, so
            // the "ElementMaxLevel" reason is set and the cast is refused.
            if (okNum == 0)
            {
                if (maxNum > 0)
                {
                    msg = LanguageMgr.Instance.FormatValue("ElementMaxLevel", new object[] { LanguageMgr.Instance.GetValue("ElementType_" + this.elementType) });
                }
                else
                {
                    msg = LanguageMgr.Instance.FormatValue("NoElement", new object[] { LanguageMgr.Instance.GetValue("ElementType_" + this.elementType) });
                }
                return false;
            }
            return true;
        }

        public override void CastSkill()
        {
            List<BlockData> blocks = base.cob.GetBlocks(this.filter);
            // The count is read per cast rather than stored in OnInit, so it reflects the power
            // value at the time of casting.
            int targetNum = base.GetPowerValue<int>(0);
            BlockData[] targets = CombatUtil.RandomSelectN(base.cob.Random, blocks, targetNum);
            // On a null pick no block changes and no cast is reported.
            if (targets != null)
            {
                for (int i = 0; i < targets.Length; i++)
                {
                    base.cob.UpgradeBlockToMax(targets[i], true);
                }
                Dictionary<string, object> args = new Dictionary<string, object> {
                    { 
                        "targets",
                        targets
                    },
                    { 
                        "property",
                        CombatUtil.ElementTypeToProperty(this.elementType)
                    }
                };
                base.cob.OnCardEffectCast(this, args, true);
            }
        }
    }
}
