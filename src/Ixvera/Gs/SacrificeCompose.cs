/*
 * Sacrifices randomly chosen blocks of one element type and merges them into a single new block of
 * that type. CheckCastSkill requires at least two such blocks on the board, and CastSkill repeats
 * that test before picking up to targetNum of them. The sword and ordinary levels of the picked
 * blocks are summed into the new block, capped at the global maxima, and past a count threshold
 * the block is raised to maximum level. Sub-skills see the sources and the planned block before
 * the sources are destroyed and the new block is spawned and reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// 额外消去随机X个元素,然后获得一个同类元素,等级为其中最高等级
    /// </summary>
    public class SacrificeCompose : CardEffect
    {
        private int elementType;
        private int targetNum;
        private int toMaxThreshold;

        /// <summary>
        /// Shared by the check and the cast so that both count the same blocks.
        /// </summary>
        private Func<BlockData, bool> targetFilter;

        protected override void OnInit()
        {
            // Power value slot 0 gives the number of blocks to sacrifice.
            targetNum = GetPowerValue<int>(0);
            elementType = GetArg<int>("elementType");
            toMaxThreshold = GetArg<int>("toMaxThreshold");

            targetFilter = (data) => data.Type == elementType;
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }
            var chkarr = cob.GetBlocks(targetFilter);
            if (chkarr.Count < 2)
            {
                msg = LanguageMgr.Instance.FormatValue(
                    "ElementNotEnough",
                    LanguageMgr.Instance.GetValue("ElementType_" + elementType),
                    2);
                return false;
            }
            return true;
        }

        public override void CastSkill(int[] args)
        {
            var srcarr = cob.GetBlocks(targetFilter);
            if (srcarr.Count < 2)
            {
                return;
            }
            var targets = CombatUtil.RandomSelectN(cob.Random, srcarr, targetNum);
            if (targets == null || targets.Length == 0)
            {
                return;
            }

            var sword = 0;
            var level = 0;
            // Levels add up, so three blocks at levels 1, 2 and 2 give level 5 before the cap is
            // applied.
            for (var i = 0; i < targets.Length; ++i)
            {
                sword += targets[i].SwordLv;
                level += targets[i].Level;
            }
            if (sword > GlobalConst.Combat_Element_Sword_Level_MAX)
            {
                sword = GlobalConst.Combat_Element_Sword_Level_MAX;
            }
            if (level > GlobalConst.Combat_Element_Level_MAX)
            {
                level = GlobalConst.Combat_Element_Level_MAX;
            }

            var destData = new BlockData();
            destData.Copy(elementType, level, sword);
            // A zero or negative threshold disables the jump to maximum level.
            if (toMaxThreshold > 0 && targets.Length >= toMaxThreshold)
            {
                destData.ToMaxLevel();
            }
            var param = new Dictionary<string, object>();
            param.Add("sources", targets);
            param.Add("target", destData);
            param.Add("manual", true);
            // Sub-skills run while the sources are still on the board and before the new block
            // exists.
            TriggerSubSkill(param);

            cob.DestroyBlocks(targets);
            var npcElement = cob.RandomSpawn(destData, true);
            cob.Enemy.HintObjects();

            var actionParam = new Dictionary<string, object>();
            actionParam.Add("sources", targets);
            actionParam.Add("targets", new BlockData[] { npcElement });
            actionParam.Add("property", CombatUtil.ElementTypeToProperty(elementType));
            cob.OnCastAction(skillInfo.actionId, actionParam, true);
        }
    }
}
