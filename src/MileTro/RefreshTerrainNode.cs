/*
 * Takes the blocks shared under "targets" and redraws the terrain of each one that has terrain,
 * all within Init, so the node finishes in the same step it starts.
 */
using System.Collections.Generic;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// Redraws the terrain of each target cell after the action changed it.
    /// </summary>
    public class RefreshTerrainNode : ExecuteNode
    {
        public RefreshTerrainNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            IList<BlockData> targets = GetData<IList<BlockData>>("targets", null);
            // A missing list leaves the map as it is; the node finishes either way.
            if (null != targets)
            {
                for (int i = 0; i < targets.Count; ++i)
                {
                    // Blocks without terrain are skipped.
                    if (null != targets[i].Terrain)
                    {
                        cfCob.Map.RefreshTerrain(targets[i].Terrain);
                    }
                }
            }
            finish = true;
        }

        public static new RefreshTerrainNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new RefreshTerrainNode(combat, cfgInfo, sharedParas);
        }
    }
}
