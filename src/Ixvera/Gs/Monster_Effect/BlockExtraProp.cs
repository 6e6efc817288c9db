/*
 * Places an extra prop of the configured type on random plain blocks. Hint highlights in red every
 * non-empty block that has neither terrain nor extra data enabled, and ClearHint resets every
 * non-empty block. CastSkill clears the hints first, then picks up to activeCount of the current
 * plain blocks and applies the prop to each of them.
 */
using UnityEngine;
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs.Monster_Effect;
using Swift;

namespace Ixvera.Gs.Monster_Effect
{
    /// <summary>
    /// 方块道具
    /// 只能作用在普通方块上
    /// </summary>
    public class BlockExtraProp : MonsterEffect
    {
        System.Func<BlockData, bool> targetFilter;
        System.Func<BlockData, bool> clearFilter;

        public BlockExtraProp() : base()
        {
        }

        protected override void OnInit()
        {
            hintType = HintLevel.HintRed;

            targetFilter = (BlockData data) =>
            {
                // A plain block is non-empty and has no terrain and no existing extra data, so
                // blocks already carrying extra data are not picked.
                return !data.IsEmpty && !data.Terrain.Enable && !data.ExtraData.Enable;
            };

            clearFilter = (BlockData data) =>
            {
                return !data.IsEmpty;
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
            // Resets all non-empty blocks rather than only those passing targetFilter, so blocks
            // hinted earlier that have since changed are cleared as well.
            var lst = cob.GetBlocks(clearFilter);
            cob.HintObjects(lst, HintLevel.None);
        }

        protected override void CastSkill()
        {
            ClearHint();
            var lst = cob.GetBlocks(targetFilter);
            var sel = CombatUtil.RandomSelectN(cob.Random, lst, activeCount);
            // A null result from RandomSelectN ends the cast without applying any prop.
            if (sel == null)
                return;
            // The prop type is read at cast time, not stored in OnInit.
            var type = GetArg<int>("type");
            for (var i = 0; i < sel.Length; i++)
            {
                cob.SetBlockExtraProp(sel[i], type);
            }
        }
    }
}
