/*
 * Upgrades a random set of blocks whose element is chosen at cast time from args[0], where -1
 * means any element. OnInit reads the pick count from power value 0 and the level step from the
 * "upgradeLv" arg. CastSkill filters the board through cob, picks targets with cob.Random and
 * upgrades each one. It then triggers sub-skills with the targets and a manual flag before
 * reporting the cast action. CheckCastSkill gates the cast by counting matching blocks and
 * choosing a localized reason when none can be upgraded.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;

    public class UpgradeAny : CardEffect
    {
        private int targetCount;
        private int upgradeLv;

        protected override void OnInit()
        {
            this.targetCount = base.GetPowerValue<int>(0);
            this.upgradeLv = base.GetArg<int>("upgradeLv");
        }

        public override void CastSkill(int[] args)
        {
            // With null or empty args nothing happens, because the element type comes only from
            // args[0].
            if ((args != null) && (args.Length != 0))
            {
                int elementType = args[0];
                List<BlockData> blocks = base.cob.GetBlocks(delegate (BlockData data) {
                    // A block qualifies when its type matches or elementType is -1, and it is
                    // neither empty nor at max level, so capped blocks are never chosen.
                    return ((data.Type == elementType) || (elementType == -1)) && (!data.IsMaxLevel && !data.IsEmpty);
                });
                BlockData[] targets = CombatUtil.RandomSelectN(base.cob.Random, blocks, this.targetCount);
                // A null pick skips the upgrades, the sub-skill trigger and the action report
                // together.
                if (targets != null)
                {
                    for (int i = 0; i < targets.Length; i++)
                    {
                        base.cob.UpgradeBlock(targets[i], this.upgradeLv, true);
                    }
                    Dictionary<string, object> triggerArgs = new Dictionary<string, object> {
                        { 
                            "targets",
                            targets
                        },
                        { 
                            "manual",
                            true
                        }
                    };
                    // Sub-skills run after the upgrades, so they see the already-upgraded board.
                    // UpgradeRandom.CastSubSkill reads a "manual" entry from shared parameters
                    // like these.
                    base.TriggerSubSkill(triggerArgs);
                    Dictionary<string, object> castArgs = new Dictionary<string, object> {
                        { 
                            "targets",
                            targets
                        },
                        { 
                            "property",
                            CombatUtil.ElementTypeToProperty(elementType)
                        }
                    };
                    base.cob.OnCastAction(base.skillInfo.actionId, castArgs, true);
                }
            }
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }
            if ((args == null) || (args.Length == 0))
            {
                // With no element chosen, the cast is allowed if any fire, ice, hero or sword
                // block is below max level.
                if (base.cob.GetBlocks(d => ((d.IsFire || d.IsIce) || (d.IsHero || d.IsSword)) && !d.IsMaxLevel).Count > 0)
                {
                    return true;
                }
                msg = LanguageMgr.Instance.GetValue("UnMatchSkillPlayCondition");
                return false;
            }
            int elementType = args[0];
            int okNum = 0;
            int maxNum = 0;
            // Every collection in cob.Blocks is scanned, and matching non-empty blocks are split
            // into capped ones (maxNum) and upgradeable ones (okNum).
            for (int type = 0; type < base.cob.Blocks.Length; type++)
            {
                foreach (BlockData data in base.cob.Blocks[type])
                {
                    if (((data.Type == elementType) || (elementType == -1)) && !data.IsEmpty)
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
            // For example, two matching blocks that are both at max give okNum 0 and maxNum 2,
            // which selects "ElementMaxLevel". No matching blocks at all gives "NoElement". Any
            // okNum above zero allows the cast.
            if (okNum == 0)
            {
                if (maxNum > 0)
                {
                    msg = LanguageMgr.Instance.FormatValue("ElementMaxLevel", new object[] { LanguageMgr.Instance.GetValue("ElementType_" + elementType) });
                }
                else
                {
                    msg = LanguageMgr.Instance.FormatValue("NoElement", new object[] { LanguageMgr.Instance.GetValue("ElementType_" + elementType) });
                }
                return false;
            }
            return true;
        }
    }
}
