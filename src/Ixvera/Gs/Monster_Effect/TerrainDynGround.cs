/*
 * Ground-terrain variant built on OperateBlockBase. GetCandidates picks activeCount random blocks
 * that have no terrain, and CheckTarget applies the same test to each block. ProcessTarget creates
 * the configured dynamic terrain at the configured level. The type, level and lifeTime args and
 * the terrain config are all read once, in OnInit.
 */
using System;
using Swift;
using Ixvera.Common;
using System.Collections.Generic;

namespace Ixvera.Gs.Monster_Effect
{
    public class TerrainDynGround : OperateBlockBase
    {
        Func<BlockData, Boolean> targetFilter;
        string terrainType;
        int lifeTime;
        int level;
        TerrainInfo terrainInfo;
        public TerrainDynGround()
        {

        }
        protected override void OnInit()
        {
            // base.OnInit runs first; this class then sets its own hint colour and reads its args.
            base.OnInit();
            hintType = HintLevel.HintRed;
            terrainType = GetArg<string>("type");
            // A lifeTime of 0, from a missing or negative arg, leaves the terrain's own lifetime
            // untouched in ProcessTarget.
            lifeTime = GetArg<int>("lifeTime");
            if (lifeTime < 0)
            {
                lifeTime = 0;
            }
            // A missing level arg reads as 0 and, like any value under 1, becomes 1.
            level = GetArg<int>("level");
            if (level < 1)
            {
                level = 1;
            }
            // Looked up only once; if the type is unknown, blocks are still selected, but
            // ProcessTarget places nothing.
            terrainInfo = ConfigMgr.Instance.GetTerrain(terrainType);
            targetFilter = (BlockData d) =>
            {
                return !d.Terrain.Enable;
            };
        }
        protected override List<KeyValuePair<int, int>> GetCandidates()
        {
            List<KeyValuePair<int, int>> rets = new List<KeyValuePair<int, int>>();
            List<BlockData> candidates = cob.GetBlocks(targetFilter);
            BlockData[] selected = CombatUtil.RandomSelectN(cob.Random, candidates, activeCount);
            if(null != selected)
            {
                for (int i = 0; i < selected.Length; i++)
                {
                    KeyValuePair<int, int> point = new KeyValuePair<int, int>(selected[i].Row, selected[i].Col);
                    rets.Add(point);
                }
            }
            return rets;
        }
        protected override Boolean CheckTarget(BlockData data)
        {
            return !data.Terrain.Enable;
        }
        protected override void ProcessTarget(BlockData data)
        {
            if (null != terrainInfo)
            {
                // LifeTime is overwritten only when CreateDynTerrain returns true and a positive
                // lifeTime was configured.
                bool surpportLv = cob.CreateDynTerrain(data, terrainInfo, level);
                if (surpportLv && lifeTime > 0)
                {
                    data.Terrain.LifeTime = lifeTime;
                }
            }
        }
    }
}
