/*
 * Acts through CastSubSkill: it upgrades randomly picked non-empty, non-max blocks, limited to
 * destType unless that is -1, by upgradeLv levels. The pick count is upgradeNum, and all three
 * values are read from args in OnInit.
 */
namespace Ixvera.Gs
{
    using System;
    using System.Collections.Generic;

    public class UpgradeRandom : CardEffect
    {
        private int upgradeLv;
        private int upgradeNum;
        private int destType;
        private Func<BlockData, bool> filter;

        protected override void OnInit()
        {
            this.upgradeLv = base.GetArg<int>("upgradeLv");
            this.upgradeNum = base.GetArg<int>("upgradeNum");
            this.destType = base.GetArg<int>("destType");
            this.filter = delegate (BlockData data) {
                return (!data.IsEmpty && !data.IsMaxLevel) && ((this.destType == -1) || (this.destType == data.Type));
            };
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            // The "manual" flag comes from the triggering skill's shared parameters, such as the
            // true that UpgradeAny passes. It is forwarded to both UpgradeBlock and OnCastAction,
            // so both calls use the parent's value.
            bool manual = base.GetSharedParam<bool>(sharedParam, "manual");
            List<BlockData> blocks = base.cob.GetBlocks(this.filter);
            BlockData[] targets = CombatUtil.RandomSelectN(base.cob.Random, blocks, this.upgradeNum);
            // A null pick leaves the board unchanged and reports nothing.
            if (targets != null)
            {
                for (int i = 0; i < targets.Length; i++)
                {
                    base.cob.UpgradeBlock(targets[i], this.upgradeLv, manual);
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
                base.cob.OnCastAction(base.skillInfo.actionId, args, manual);
            }
        }
    }
}
