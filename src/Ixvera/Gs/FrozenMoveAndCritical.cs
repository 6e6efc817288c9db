/*
 * Acts as a sub-skill with two independent parts. A chance roll may freeze movement, and the
 * incoming attack is forced to be critical if any block on the board matches the type and level
 * filter.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Swift.Lib;
using UnityEngine;

namespace Ixvera.Gs
{
    public class FrozenMoveAndCritical : CardEffect
    {
        private int chance;
        private int round;
        private int destType;
        private int destLv;
        private Func<BlockData, bool> targetFilter;

        protected override void OnInit()
        {
            chance = GetArg<int>("chance");
            round = GetArg<int>("round");
            destType = GetArg<int>("destType");
            destLv = GetArg<int>("destLv");
            targetFilter = (d) =>
            {
                return d.Type == destType && d.Level >= destLv;
            };
        }

        protected override void CastSubSkill(Dictionary<string, object> sharedParam)
        {
            bool manual = GetSharedParam<bool>(sharedParam, "manual");
            // The roll from Random(100) is compared against chance, so a larger chance freezes
            // more often. A chance of 0 makes the roll always fail, since the roll would have to
            // be below 0.
            int random = cob.Random.Random(100);
            if (random < chance)
            {
                // A manual cast freezes right away with FrozenMove. Otherwise LazzyFrozenMove is
                // used.
                if (manual)
                {
                    cob.FrozenMove(round);
                }
                else
                {
                    cob.LazzyFrozenMove(round);
                }
            }

            // The freeze roll happens even when there is no attackInfo; only the critical part
            // depends on it.
            Dbase attackInfo = GetSharedParam<Dbase>(sharedParam, "attackInfo");
            if (attackInfo == null)
            {
                return;
            }

            // The check looks at the whole board, not at the block that triggered the attack.
            List<BlockData> blocks = cob.GetBlocks(targetFilter);
            if (blocks.Count > 0)
            {
                attackInfo["forceCritical"] = true;
            }
        }
    }
}
