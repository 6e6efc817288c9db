/*
 * Upgrades a power-derived number of randomly chosen blocks of one configured element, where an
 * elementType arg of -1 matches any element. OnInit builds the filter once. CheckCastSkill counts
 * matching blocks to allow or refuse the cast with a localized reason. CastSkill reuses the
 * filter, picks targets with cob.Random, upgrades each one and reports the cast through
 * cob.OnCardEffectCast.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;

    public class UpgradeElement : CardEffect
    {
        private int elementType;
        private int targetCount;
        private Func<BlockData, bool> filter;

        protected override void OnInit()
        {
            this.elementType = base.GetArg<int>("elementType");
            this.targetCount = base.GetPowerValue<int>(0);
            // The lambda reads this.elementType each time it runs rather than capturing a value
            // here, so it follows the field's current value.
            this.filter = data => ((data.Type == this.elementType) || (this.elementType == -1)) && (!data.IsMaxLevel && !data.IsEmpty);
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
                    // This is the same match as the filter minus the max-level test, so capped
                    // blocks are counted separately and can explain a refusal.
                    if (((data.Type == this.elementType) || (this.elementType == -1)) && !data.IsEmpty)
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
            // When okNum is 0, the reason is "ElementMaxLevel" if maxNum > 0 and "NoElement"
            // otherwise. For example, one capped block and no other matching block gives
            // "ElementMaxLevel".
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
            BlockData[] targets = CombatUtil.RandomSelectN(base.cob.Random, blocks, this.targetCount);
            if (targets != null)
            {
                for (int i = 0; i < targets.Length; i++)
                {
                    // This overload takes no level argument, unlike UpgradeAny, which passes
                    // upgradeLv.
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
