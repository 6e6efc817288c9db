/*
 * Serves as the base for effects that act on a set of block positions chosen by the subclass.
 * PreHint, Hint or CastSkill calls GetCandidates lazily and caches the result in candidates, so
 * the positions that were hinted are the ones the cast acts on. CastSkill checks each position
 * with CheckTarget and applies ProcessTarget to those that pass. It then clears the cache so the
 * next cycle picks new positions, and reports the changed blocks, the original positions and
 * effectNo.
 */
using System.Collections.Generic;
using UnityEngine;

using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 操作随机方块的类型
    /// 例如：中毒消除，元素瞄准
    /// </summary>
    public abstract class OperateBlockBase : MonsterEffect
    {
        /// <summary>
        /// The cached positions are key/value pairs passed to cob.GetBlock. Null means no positions
        /// have been chosen yet or a cast has already used them.
        /// </summary>
        protected List<KeyValuePair<int, int>> candidates;

        protected abstract List<KeyValuePair<int, int>> GetCandidates();
        protected abstract bool CheckTarget(BlockData data);
        protected abstract void ProcessTarget(BlockData data);

        protected virtual void SetParams(Dictionary<string, object> paras)
        {
        }

    	protected OperateBlockBase() : base()
    	{
    	}

        protected override void PreHint()
        {
            // If GetCandidates returns null, nothing is hinted and the next call tries again.
            if (candidates == null) {
                candidates = GetCandidates();
                if (candidates == null)
                    return;
            }

            cob.HintBlocks(candidates, HintLevel.PreHint, effectNo);
        }

        protected override void Hint()
        {
            if (candidates == null) {
                candidates = GetCandidates();
                if (candidates == null)
                    return;
            }

            cob.HintBlocks(candidates, hintType, effectNo);
        }

        protected override void ClearHint()
        {
            // If no candidates were chosen, nothing was hinted, so there is nothing to clear.
            if (candidates == null)
                return;

            cob.HintBlocks(candidates, HintLevel.None, effectNo);
        }

        protected override void CastSkill()
        {
            if (candidates == null) {
                candidates = GetCandidates();
                if (candidates == null)
                    return;
            }
            var modifiedLst = new List<BlockData>();
            for (var i = 0; i < candidates.Count; i++) {
                var data = cob.GetBlock(candidates[i].Key, candidates[i].Value);
                if (!CheckTarget(data))
                    continue;

                ProcessTarget(data);
                modifiedLst.Add(data);
            }
            // The list is copied before the cache is reset so the report keeps the full list,
            // including positions that failed CheckTarget.
            var lstPos = new List<KeyValuePair<int, int>>(candidates);
            candidates = null;

            var paraSkill = new Dictionary<string, object>();
            // SetParams runs before the fixed keys are added, so a subclass that adds "targets",
            // "candidates" or "effectNo" would make Dictionary.Add throw.
            SetParams(paraSkill);
    		paraSkill.Add("targets", modifiedLst);
            paraSkill.Add("candidates", lstPos);
            paraSkill.Add("effectNo", effectNo);
            cob.OnMonsterEffectCast(this, paraSkill);
        }
    }
}
