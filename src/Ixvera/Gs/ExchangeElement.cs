/*
 * Lets the player pick two non-empty blocks and swap them. The selection, the cast check and the
 * cast all use the same filter and the fixed count of 2. After the swap, the cast event and the
 * sub-skills both receive the two blocks, and the sub-skills also get manual set to true.
 */
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    public class ExchangeElement : CardEffect
    {
        private Func<BlockData, bool> targetFilter;
        private int targetCount;

        public ExchangeElement()
        {
            targetCount = 2;
        }

        protected override void OnInit()
        {
            // Built in OnInit and shared by selection, validation and the cast, so all three agree
            // on what a valid target is.
            targetFilter = (data) =>
            {
                return !data.IsEmpty;
            };
        }

        protected override SelectionInfo _SelectTargetImpl()
        {
            return new SelectionInfo(targetCount, targetFilter, false);
        }

        public override bool CheckCastSkill(int[] args, out string msg)
        {
            msg = string.Empty;
            if (!base.CheckCastSkill(args, out msg))
            {
                return false;
            }

            // Counts every non-empty block on the board, which must be at least targetCount for a
            // cast to be allowed.
            List<BlockData> all = cob.GetBlocks(targetFilter);
            if (all.Count < targetCount)
            {
                msg = LanguageMgr.Instance.FormatValue("ElementNotEnough", LanguageMgr.Instance.GetValue("Element"), targetCount);
                return false;
            }
            return true;
        }

        public override void CastSkill(int[] paras)
        {
            if (paras == null || paras.Length < targetCount)
            {
                return;
            }

            int row = 0;
            int col = 0;
            // Each parameter encodes a cell as row*10+col: 23 gives row 2, column 3, so only
            // single-digit columns can be expressed.
            row = paras[0] / 10;
            col = paras[0] % 10;
            BlockData blockFirst = this.cob.GetBlock(row, col);
            // Each picked cell is re-checked against the filter, because a cell may have become
            // empty after selection.
            if (blockFirst == null || !targetFilter(blockFirst))
            {
                return;
            }

            row = paras[1] / 10;
            col = paras[1] % 10;
            BlockData blockSecond = this.cob.GetBlock(row, col);
            if (blockSecond == null || !targetFilter(blockSecond))
            {
                return;
            }

            cob.ExchangeBlock(blockFirst, blockSecond, true);

            // 交换元素
            cob.Enemy.HintObjects();

            List<BlockData> exchanged = new List<BlockData>() { blockFirst, blockSecond };
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add("targets", exchanged);
            dict.Add("property", this.card.Info.propertyType);
            cob.OnCastAction(skillInfo.actionId, dict, true);

            // These "targets" and "manual" keys are what ExtraUpgrade reads when its destType is
            // 0.
            Dictionary<string, object> subParam = new Dictionary<string, object>();
            subParam.Add("targets", exchanged);
            subParam.Add("manual", true);
            TriggerSubSkill(subParam);
        }
    }
}
