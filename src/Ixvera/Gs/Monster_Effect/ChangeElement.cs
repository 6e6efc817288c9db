/*
 * Converts up to activeCount random blocks of srcType into destType. Hint and ClearHint both
 * rescan the board with the same filter, so they cover whichever srcType blocks exist at that
 * moment. CastSkill clears the hint on the current matches, then selects, changes and reports the
 * chosen blocks together with destType's property.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 将某类型的方块变化为特定类型
    /// </summary>
    public class ChangeElement : MonsterEffect
    {
        int srcType;
        int destType;

        System.Func<BlockData, bool> targetFilter;

        public ChangeElement() : base()
        {
        }

        protected override void OnInit()
        {
            srcType = GetArg<int>("srcType");
            destType = GetArg<int>("destType");

            targetFilter = (BlockData data) => {
                return data.Type == srcType;
            };
        }

        protected override void Hint()
        {
            _HintObjects();
        }

        protected override void _HintObjects()
        {
            var lst = cob.GetBlocks(targetFilter);
            cob.HintObjects(lst, hintType);
        }

        protected override void ClearHint()
        {
            var lst = cob.GetBlocks(targetFilter);
            cob.HintObjects(lst, HintLevel.None);
        }

        protected override void CastSkill()
        {
            var lst = cob.GetBlocks(targetFilter);
            // Hints are cleared on all current matches before selection, including blocks that
            // will not be chosen.
            cob.HintObjects(lst, HintLevel.None);
            var sel = CombatUtil.RandomSelectN(cob.Random, lst, activeCount);
            // When RandomSelectN returns null, nothing is changed and no cast is reported.
            if (sel == null)
                return;
            cob.ChangeBlocks(sel, destType);

            var paraSkill = new Dictionary<string, object>();
            paraSkill.Add("property", CombatUtil.ElementTypeToProperty(destType));
            paraSkill.Add("targets", sel);
            cob.OnMonsterEffectCast(this, paraSkill);

        }
    }
}
