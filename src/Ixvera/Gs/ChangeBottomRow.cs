/*
 * Changes every non-empty block in the last rowNum first-index rows of the square map to destType
 * at destLv. Ice and fire results are marked so they give no energy. The changed blocks are then
 * handed to the sub skills and to the combat action.
 */
using System.Collections.Generic;
using UnityEngine;
using Swift;
using Ixvera.Common;

namespace Ixvera.Gs
{
    //改变底部行，参数：类型及目标等级
    public class ChangeBottomRow:CardEffect
    {
        /// <summary>
        /// rowNum comes from power 0 and is clamped down to MapSize. For example, a size of 6 with
        /// a power of 2 covers first indices 4 and 5.
        /// </summary>
        protected override void OnInit()
        {
            destType = GetArg<int>("destType");
            destLv = GetArg<int>("destLv");
            rowNum = GetPowerValue<int>(0);
            if (rowNum > cob.StageInfo.MapSize)
            {
                rowNum = cob.StageInfo.MapSize;
            }
        }

        public override void CastSkill()
        {
            int size = cob.StageInfo.MapSize;
            List<BlockData> list = new List<BlockData>();
            for (int i = size - rowNum; i < size; i++)
            {
                for (int j = 0; j < size; j++)
                {
                    BlockData block = cob.GetBlock(i, j);
                    if(!block.IsEmpty)
                    {
                        cob.ChangeBlock(block, destType, destLv, true);
                        if(block.IsIce || block.IsFire)
                        {
                            block.ExtraData.NoEnergy = true;
                        }
                        list.Add(block);
                    }
                }
            }
            // When there is nothing to change, the sub skills, the enemy hint and the action are
            // all skipped.
            if(list.Count == 0)
            {
                return;
            }
            // Here "targets" is a List<BlockData>, while ChangeElement sends an array under the
            // same key.
            Dictionary<string, object> d1 = new Dictionary<string, object>();
            d1.Add("targets",list);
            d1.Add("manual", true);
            TriggerSubSkill(d1);

            //枚举技能可能会影响到的对象
            cob.Enemy.HintObjects();

            Dictionary<string, object> d2 = new Dictionary<string, object>();
            d2.Add("targets", list);
            d2.Add("property", CombatUtil.ElementTypeToProperty(destType));
            cob.OnCastAction(skillInfo.actionId, d2, true);
        }

        public ChangeBottomRow()
        {
        }

        int destLv;
        int destType;
        int rowNum;
    }
}
