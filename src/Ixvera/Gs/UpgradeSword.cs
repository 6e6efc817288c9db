/*
 * Upgrades random sword-type blocks (plain, fire or ice sword) that are neither empty nor capped.
 * CheckCastSkill counts those blocks to allow or refuse the cast. CastSkill picks targets through
 * cob.Random, using power value 0 as the count, upgrades each one and reports the cast. The
 * elementType arg does not affect selection; it only supplies the property sent with the cast
 * report.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;

    public class UpgradeSword : CardEffect
    {
        private int elementType;
        private Func<BlockData, bool> filter;

        protected override void OnInit()
        {
            this.elementType = base.GetArg<int>("elementType");
            this.filter = delegate (BlockData data) {
                return ((data.IsSword || data.IsFireSword) || data.IsIceSword) && (!data.IsMaxLevel && !data.IsEmpty);
            };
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
            for (int type = 0; type < base.cob.Blocks.Length; type++)
            {
                foreach (BlockData data in base.cob.Blocks[type])
                {
                    // This matches the filter's sword test but keeps capped blocks, so they can be
                    // counted in maxNum.
                    if (((data.IsSword || data.IsFireSword) || data.IsIceSword) && !data.IsEmpty)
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
            if (okNum == 0)
            {
                if (maxNum > 0)
                {
                    // The element name in both messages is fixed to the "ElementType_2" key rather
                    // than following elementType.
                    msg = LanguageMgr.Instance.FormatValue("ElementMaxLevel", new object[] { LanguageMgr.Instance.GetValue("ElementType_2") });
                }
                else
                {
                    msg = LanguageMgr.Instance.FormatValue("NoElement", new object[] { LanguageMgr.Instance.GetValue("ElementType_2") });
                }
                return false;
            }
            return true;
        }

        public override void CastSkill()
        {
            // The count is read at cast time, so it follows the current power value.
            int targetNum = base.GetPowerValue<int>(0);
            List<BlockData> blocks = base.cob.GetBlocks(this.filter);
            BlockData[] targets = CombatUtil.RandomSelectN(base.cob.Random, blocks, targetNum);
            if (targets != null)
            {
                for (int i = 0; i < targets.Length; i++)
                {
                    base.cob.UpgradeBlock(targets[i], true);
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
