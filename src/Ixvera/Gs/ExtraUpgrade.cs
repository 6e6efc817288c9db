/*
 * Acts as a sub-skill that raises block levels by extraLv. With destType 0 it upgrades the blocks
 * named in the shared "targets" entry. With any other destType it picks destNum random blocks of
 * that type that are not at maximum level.
 */
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    public class ExtraUpgrade : CardEffect
    {
        private int extraLv;
        private int destType;
        private int destNum;

        protected override void OnInit()
        {
            extraLv = GetArg<int>("extraLv");
            destType = GetArg<int>("destType");
            destNum = GetArg<int>("destNum");
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            if (sharedParam == null)
            {
                return;
            }

            IList<BlockData> targets = null;
            if (destType == 0)
            {
                targets = GetSharedParam<IList<BlockData>>(sharedParam, "targets");
            }
            else
            {
                List<BlockData> all = cob.GetBlocks((data) =>
                {
                    // Max-level blocks are excluded before the random pick, so each selected slot
                    // can actually be upgraded.
                    return data.Type == destType && !data.IsMaxLevel;
                });

                targets = CombatUtil.RandomSelectN(cob.Random, all, destNum);
            }

            bool manual = GetSharedParam<bool>(sharedParam, "manual");
            if (targets == null)
            {
                return;
            }

            List<BlockData> updated = new List<BlockData>();
            for (int i = 0; i < targets.Count; ++i)
            {
                // Shared targets may include max-level blocks; these are skipped and left out of
                // the report.
                if (targets[i].IsMaxLevel)
                {
                    continue;
                }

                cob.UpgradeBlock(targets[i], extraLv, manual);
                updated.Add(targets[i]);
            }

            if (updated.Count > 0)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("targets", updated);
                // The effect property is taken from the first upgraded block only, even when
                // several types were upgraded.
                dict.Add("property", CombatUtil.ElementTypeToProperty(updated[0].Type));
                cob.OnCastAction(skillInfo.actionId, dict, manual);
            }
        }
    }
}
