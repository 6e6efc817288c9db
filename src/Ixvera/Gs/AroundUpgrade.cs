/*
 * Sub-skill that upgrades blocks next to each target passed in the shared parameters. For every
 * target it collects the four orthogonal neighbours that pass CollectBlock's filters into the
 * reused list. It then upgrades either all of them or a random upgradeNum of them by upgradeLv.
 * The upgraded blocks are reported with useTargetProperty set, carrying the caller's manual flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    //消去元素是，周围有几率升级
    public class AroundUpgrade : CardEffect
    {
        int upgradeLv;
        int upgradeNum;
        int destType;

        /// <summary>
        /// Buffer reused across casts and cleared at the start of each one. It also lets
        /// CollectBlock skip cells already gathered.
        /// </summary>
        List<BlockData> list;


        protected override void OnInit()
        {
            upgradeLv = GetArg<int>("upgradeLv");
            upgradeNum = GetArg<int>("upgradeNum");
            destType = GetArg<int>("destType");

            list = new List<BlockData>();
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            IList<BlockData> targets = GetSharedParam<IList<BlockData>>(sharedParam, "targets");
            bool manual = GetSharedParam<bool>(sharedParam, "manual");

            list.Clear();
            for(int i = 0; i < targets.Count; i++)
            {
                int row = targets[i].Row;
                int col = targets[i].Col;
                
                // Only up, down, left and right are checked; diagonal cells are never collected.
                CollectBlock(row - 1, col);
                CollectBlock(row + 1, col);
                CollectBlock(row, col - 1);
                CollectBlock(row , col + 1);
            }

            BlockData[] result = null;
            // upgradeNum -1 upgrades every collected neighbour; any other value is passed to
            // RandomSelectN as the count.
            if(upgradeNum == -1)
            {
                result = list.ToArray();
            }
            else
            {
                result = CombatUtil.RandomSelectN(cob.Random, list, upgradeNum);
            }
            if(result == null)
            {
                return;
            }
            for(int i = 0; i < result.Length; i++)
            {
                cob.UpgradeBlock(result[i], upgradeLv, manual);
            }

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("targets", result);
            param.Add("useTargetProperty", true);
            cob.OnCastAction(skillInfo.actionId, param, manual);
        }

        /// <summary>
        /// A cell is added only when it lies within the bounds checked here, is not empty, matches
        /// destType (unless destType is -1), is below max level and is not already listed. Example:
        /// two adjacent targets that share a neighbour add that neighbour once.
        /// </summary>
        bool CollectBlock(int row, int col)
        {
            if(row >= cob.Blocks.Length)
            {
                return false;
            }
            if(col >= cob.Blocks.Length)
            {
                return false;
            }
            if(row < 0)
            {
                return false;
            }
            if(col < 0)
            {
                return false;
            }
            
            BlockData target = cob.Blocks[row][col];
            if(target.IsEmpty)
            {
                return false;
            }

            if(destType != -1 && target.Type != destType)
            {
                return false;
            }

            if(target.IsMaxLevel)
            {
                return false;
            }

            if(list.Contains(target)) //有两个交合的消除
            {
                return false;
            }

            list.Add(target);
            return true;
        }
    }
}
