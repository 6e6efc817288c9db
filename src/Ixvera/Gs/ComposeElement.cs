/*
 * Turns a set number of board blocks of one type and level into new blocks of another type and
 * level. OnInit reads this recipe from the card arguments. CheckCastSkill refuses the cast with a
 * localized message when too few source blocks exist. CastSkill repeats that count check, destroys
 * a random pick of sources, spawns the results and reports both in the cast event.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;
using UnityEngine;

namespace Ixvera.Gs
{
    public class ComposeElement : CardEffect
    {
        private int srcType;
        private int srcNum;
        private int srcLv;
        private int destType;
        private int destNum;
        private int destLv;

        protected override void OnInit()
        {
            srcType = GetArg<int>("srcType");
            srcNum = GetArg<int>("srcNum");
            srcLv = GetArg<int>("srcLv");
            destType = GetArg<int>("destType");
            destNum = GetArg<int>("destNum");
            destLv = GetArg<int>("destLv");

            // This branch runs only when source and destination type are both 2. The configured
            // levels are then replaced by the current SwordLevel: a SwordLevel of 3 gives srcLv 3
            // and destLv 5.
            if (srcType == 2 && srcType == destType)
            {
                // 武器升级特殊处理，不需要配，直接用当前的属性
                srcLv = cob.Prop.SwordLevel;
                destLv = srcLv + 2;
            }
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            // If the base check fails it may already have set msg, so the method returns without
            // overwriting it.
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }

            List<BlockData> src = cob.GetBlocks(srcType, srcLv);
            if (src.Count < srcNum)
            {
                // The format arguments are the level, then the localized name of the element type,
                // then the required count.
                msg = LanguageMgr.Instance.FormatValue(
                    "ElementWithLevelNotEnough",
                    srcLv,
                    LanguageMgr.Instance.GetValue("ElementType_" + srcType),
                    srcNum);
                return false;
            }
            return true;
        }

        public override void CastSkill()
        {
            List<BlockData> src = cob.GetBlocks(srcType, srcLv);
            // The board is read again at cast time, so a shortage here ends the skill without
            // destroying or spawning anything.
            if (src.Count < srcNum)
            {
                return;
            }

            BlockData[] chosen = CombatUtil.RandomSelectN(cob.Random, src, srcNum);
            if (chosen == null)
            {
                return;
            }

            cob.DestroyBlocks(chosen);
            BlockData[] result = cob.RandomSpawn(destType, destLv, destNum, false);

            cob.Enemy.HintObjects();

            // 合成新元素
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("sources", chosen);
            dict.Add("targets", result);
            // The reported property comes from the destination type, not the source type.
            dict.Add("property", CombatUtil.ElementTypeToProperty(destType));
            cob.OnCardEffectCast(this, dict, true);
        }
    }
}
