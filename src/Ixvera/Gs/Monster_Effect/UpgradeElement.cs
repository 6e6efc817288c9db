/*
 * Upgrades random blocks of configured element types. OnInit builds a filter for non-empty,
 * below-max blocks whose Type is in the elementTypes arg, and hints mark those blocks green.
 * CastSkill clears the hints and upgrades a random selection of activeCount of them. It then
 * reports the chosen blocks to the combat with useTargetProperty set.
 */
using System;
using System.Collections.Generic;

namespace Ixvera.Gs.Monster_Effect
{
    public class UpgradeElement : MonsterEffect
    {
        private Func<BlockData, Boolean> targetFilter;
        int[] elementTypes;
        public UpgradeElement()
        {
        }
        protected override void OnInit()
        {
            hintType = Ixvera.Common.HintLevel.HintGreen;
            // GetArg returns null when the arg is missing or not stored as int[], and
            // Array.IndexOf throws on a null array, so the config must supply this array.
            elementTypes = GetArg<int[]>("elementTypes");
            targetFilter = (BlockData data) =>
            {
                return Array.IndexOf(elementTypes, data.Type) != -1 && !data.IsMaxLevel && !data.IsEmpty;
            };
        }
        protected override void Hint()
        {
            _HintObjects();
        }
        protected override void _HintObjects()
        {
            List<BlockData> canditates = cob.GetBlocks(targetFilter);
            cob.HintObjects(canditates, hintType);
        }
        protected override void ClearHint()
        {
            List<BlockData> candidates = cob.GetBlocks(targetFilter);
            cob.HintObjects(candidates, Ixvera.Common.HintLevel.None);
        }
        /// <summary>
        /// Hints are cleared on the same candidate list that the selection draws from, before any
        /// block changes level.
        /// </summary>
        protected override void CastSkill()
        {
            List<BlockData> candidates = cob.GetBlocks(targetFilter);
            cob.HintObjects(candidates, Ixvera.Common.HintLevel.None);
            BlockData[] selected = CombatUtil.RandomSelectN(cob.Random, candidates, activeCount);
            // A null selection ends the cast with no upgrade and no OnMonsterEffectCast call.
            if (null == selected)
            {
                return;
            }
            for (int i = 0; i < selected.Length; i++)
            {
                cob.UpgradeBlock(selected[i], false);
            }
            // The combat receives the selected array under targets, which are the blocks just
            // upgraded.
            Dictionary<string, object> paras = new Dictionary<string, object>();
            paras.Add("targets", selected);
            paras.Add("useTargetProperty", true);
            cob.OnMonsterEffectCast(this, paras);
        }
    }
}
