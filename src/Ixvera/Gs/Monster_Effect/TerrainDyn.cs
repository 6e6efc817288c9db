/*
 * Places dynamic terrain on random board blocks each time its countdown fires. Targets are
 * non-empty, non-stone blocks with neither terrain nor extra data, and they are hinted red when
 * one round is left. CastSkill first clears the hint on every non-empty block. It then picks
 * activeCount targets and creates the terrain named by the type arg on each one at level 1.
 */
using System;
using Swift;
using Ixvera.Common;
using System.Collections.Generic;

namespace Ixvera.Gs.Monster_Effect
{
    public class TerrainDyn : MonsterEffect
    {
        Func<BlockData, Boolean> targetFilter;
        Func<BlockData, Boolean> clearFilter;
        public TerrainDyn()
        {

        }
        protected override void OnInit()
        {
            hintType = HintLevel.HintRed;
            targetFilter = (BlockData data) =>
            {
                return !data.IsEmpty && !data.Terrain.Enable && !data.ExtraData.Enable && !data.IsStone;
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
            List<BlockData> candidates = cob.GetBlocks(targetFilter);
            cob.HintObjects(candidates, hintType);
        }
        /// <summary>
        /// Clears every non-empty block rather than only the current targets, so blocks hinted
        /// earlier that no longer pass targetFilter still lose their hint.
        /// </summary>
        protected override void ClearHint()
        {
            List<BlockData> candidates = cob.GetBlocks(clearFilter);
            // 所有元素取消提示
            cob.HintObjects(candidates, HintLevel.None);
        }
        protected override void CastSkill()
        {
            ClearHint();
            List<BlockData> candidates = cob.GetBlocks(targetFilter);
            // A null selection ends the cast with nothing placed. The terrain config is looked up
            // from the type arg on every cast, and an unknown type likewise places nothing.
            BlockData[] selected = CombatUtil.RandomSelectN(cob.Random, candidates, activeCount);
            if (null == selected)
            {
                return;
            }
            string terrainType = GetArg<string>("type");
            TerrainInfo info = ConfigMgr.Instance.GetTerrain(terrainType);
            if (null == info)
            {
                return;
            }
            for (int i = 0; i < selected.Length; i++)
            {
                cob.CreateDynTerrain(selected[i], info, 1);
            }
        }
    }
}
