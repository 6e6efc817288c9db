/*
 * Trades srcNum blocks of one type at a given level for destNum newly spawned blocks of the same
 * type at another level. CheckCastSkill works in two modes: with no args it scans the board for
 * any type from 0 to 4 that has enough blocks at the source level, and with args[0] it counts only
 * the chosen type. For sword blocks both levels are offset by cob.Prop.SwordLevel, so srcLv and
 * destLv act as relative levels. CastSkill destroys a random selection of the matching blocks and
 * spawns the new ones at random.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixvera.Gs
{
    /// <summary>
    /// 消耗x个相同类型的元素,然后生成y个的相同类型的元素
    /// </summary>
    public class SacrificeGetElement : CardEffect
    {
        // 消耗的等级条件
        private int srcNum;
        private int srcLv;
        // 生成元素的等级条件
        private int destNum;
        private int destLv;

        protected override void OnInit()
        {
            srcNum = GetArg<int>("srcNum");
            srcLv = GetArg<int>("srcLv");
            destNum = GetArg<int>("destNum");
            destLv = GetArg<int>("destLv");
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }

            if (args == null || args.Length == 0)
            {
                // One counter per type 0 to 4; blocks of a higher type are skipped below, so the
                // index stays in range.
                var elemarr = new int[5];
                for (var i = 0; i < cob.Blocks.Length; i++)
                {
                    for (var j = 0; j < cob.Blocks.Length; j++)
                    {
                        var val = cob.Blocks[i][j];
                        if (val.Type > 4)
                        {
                            continue;
                        }
                        // 先判断该类型宝石是否有足够多的等级匹配
                        // 宝剑需要先判断是不是弱, 再判断等级
                        if (val.IsSword && val.SwordLv != cob.Prop.SwordLevel - 1 + srcLv)
                        {
                            continue;
                        }
                        if (!val.IsSword && val.Level != srcLv)
                        {
                            continue;
                        }
                        elemarr[val.Type]++;
                        if (elemarr[val.Type] >= srcNum)
                        {
                            // The scan stops at the first type that reaches srcNum.
                            return true;
                        }
                    }
                }
                msg = LanguageMgr.Instance.GetValue("UnMatchSkillPlayCondition");
                return false;
            }
            // 判断目标宝石等级是否足够
            var elementType = args[0];
            var realsrcLv = srcLv;
            if (elementType == (int)BlockType.Sword)
            {
                // Uses the same sword offset as the board scan, so both modes agree on which
                // swords qualify.
                realsrcLv = cob.Prop.SwordLevel - 1 + srcLv;
            }
            var arr = cob.GetBlocks(elementType, realsrcLv);
            if (arr.Count < srcNum)
            {
                msg = LanguageMgr.Instance.FormatValue("ElementWithLevelNotEnough",
                    srcLv, LanguageMgr.Instance.GetValue("ElementType_" + elementType), srcNum);
                return false;
            }
            return true;
        }

        public override void CastSkill(int[] args)
        {
            // args[0] is read directly, so the chosen type must be supplied.
            var elementType = args[0];
            var realsrcLv = srcLv;
            var realDestLv = destLv;
            if (elementType == (int)BlockType.Sword)
            {
                realsrcLv = cob.Prop.SwordLevel - 1 + srcLv;
                realDestLv = cob.Prop.SwordLevel - 1 + destLv;
            }
            var arr = cob.GetBlocks(elementType, realsrcLv);
            // Re-checks the count so that a short board ends the cast before anything is
            // destroyed.
            if (arr.Count < srcNum)
            {
                return;
            }
            // 随机选出srcNum个并消去
            var selected = CombatUtil.RandomSelectN(cob.Random, arr, srcNum);
            if (selected == null)
            {
                return;
            }
            cob.DestroyBlocks(selected);

            var newBlocks = cob.RandomSpawn(elementType, realDestLv, destNum, true);
            cob.Enemy.HintObjects();

            var param = new Dictionary<string, object>();
            param.Add("sources", selected);
            param.Add("targets", newBlocks);
            param.Add("property", CombatUtil.ElementTypeToProperty(elementType));
            cob.OnCastAction(skillInfo.actionId, param, true);
        }
    }
}
