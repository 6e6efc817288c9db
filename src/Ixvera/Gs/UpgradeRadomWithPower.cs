/*
 * Upgrades a random set of non-empty blocks that are not yet at max, optionally limited to
 * destType, where -1 means any type. Power value 0 sets how many levels each target gains, while
 * the "upgradeNum" arg sets how many targets are picked. The cast is reported as an action
 * carrying "useTargetProperty" instead of a single property value.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;

    public class UpgradeRadomWithPower : CardEffect
    {
        private int upgradeLv;
        private int upgradeNum;
        private int destType;
        private Func<BlockData, bool> filter;

        protected override void OnInit()
        {
            this.upgradeLv = base.GetPowerValue<int>(0);
            this.upgradeNum = base.GetArg<int>("upgradeNum");
            this.destType = base.GetArg<int>("destType");
            this.filter = delegate (BlockData data) {
                // Empty and capped blocks are excluded regardless of destType, so a type match
                // never brings them back in.
                return (!data.IsEmpty && !data.IsMaxLevel) && ((this.destType == -1) || (this.destType == data.Type));
            };
        }

        public override void CastSkill()
        {
            List<BlockData> blocks = base.cob.GetBlocks(this.filter);
            BlockData[] targets = CombatUtil.RandomSelectN(base.cob.Random, blocks, this.upgradeNum);
            if (targets != null)
            {
                for (int i = 0; i < targets.Length; i++)
                {
                    base.cob.UpgradeBlock(targets[i], this.upgradeLv, true);
                }
                Dictionary<string, object> args = new Dictionary<string, object> {
                    { 
                        "targets",
                        targets
                    },
                    { 
                        "useTargetProperty",
                        true
                    }
                };
                base.cob.OnCastAction(base.skillInfo.actionId, args, true);
            }
        }
    }
}
