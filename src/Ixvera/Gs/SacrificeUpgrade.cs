/*
 * Sacrifices every block of srcType to upgrade up to destNum random blocks of destType that are
 * not yet at maximum level. CheckCastSkill needs at least baseNum source blocks. The upgrade step
 * grows with the number of destroyed sources, or jumps straight to maximum when that number meets
 * toMaxThreshold. The sources are then passed to sub-skills and reported together with the
 * upgraded blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixvera.Gs
{
    /// <summary>
    /// 额外消去不同类型的元素,随机提升不同类型元素的等级
    /// </summary>
    public class SacrificeUpgrade : CardEffect
    {
        private int srcType;
        /// <summary>
        /// Minimum number of source blocks, and also the divisor for the upgrade step.
        /// </summary>
        private int baseNum;

        private int destNum;
        private int destType;
        private int toMaxThreshold;

        protected override void OnInit()
        {
            srcType = GetArg<int>("srcType");
            baseNum = GetArg<int>("baseNum");
            destType = GetArg<int>("destType");
            destNum = GetPowerValue<int>(0);
            toMaxThreshold = GetArg<int>("toMaxThreshold");
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }
            var chkarr = cob.GetBlocks(srcType);
            if (chkarr.Count < baseNum)
            {
                msg = LanguageMgr.Instance.FormatValue(
                    "ElementNotEnough",
                    LanguageMgr.Instance.GetValue("ElementType_" + srcType),
                    baseNum);
                return false;
            }
            return true;
        }

        public override void CastSkill(int[] args)
        {
            var srcarr = cob.GetBlocks(srcType);
            if (srcarr.Count < baseNum)
            {
                return;
            }
            // 获得所有符合条件的宝石进行随机选择
            var destarr = cob.GetBlocks((data) =>
                data.Type == destType && !data.IsMaxLevel
            );
            // Targets are chosen before the sources are destroyed.
            var selected = CombatUtil.RandomSelectN(cob.Random, destarr, destNum);
            cob.DestroyBlocks(srcarr);
            if (selected != null && selected.Length > 0)
            {
                // 消除元素的数量达到某个值后,所有选定元素都提升到最高等级
                // 0表示不存在该阈值门槛
                if (toMaxThreshold != 0 && srcarr.Count >= toMaxThreshold)
                {
                    for (var i = 0; i < selected.Length; i++)
                    {
                        cob.UpgradeBlockToMax(selected[i], true);
                    }
                }
                else
                {
                    // Integer division: 7 sources with baseNum 3 upgrade each target by 2 levels.
                    int upgradeLvBy = srcarr.Count / baseNum;
                    for (var i = 0; i < selected.Length; ++i)
                    {
                        cob.UpgradeBlock(selected[i], upgradeLvBy, true);
                    }
                }
            }

            cob.Enemy.HintObjects();

            var param = new Dictionary<string, object>();
            param.Add("sources", srcarr);
            // Sub-skills receive the destroyed sources even when no target was upgraded.
            TriggerSubSkill(param);

            var param2 = new Dictionary<string, object>();
            param2.Add("sources", srcarr);
            // The targets entry is left out of the report when no selection came back.
            if (selected != null)
            {
                param2.Add("targets", selected);
            }
            cob.OnCastAction(skillInfo.actionId, param2, true);
        }
    }
}
