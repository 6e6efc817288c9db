/*
 * Combat execute node that reads the cell list shared under "targets" and shakes the terrain of
 * each cell through cfCob.Map.ShakeTerrain, finishing within the same Init call.
 */
using System.Collections.Generic;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// Shakes the terrain of each target cell, as a terrain takes a hit.
    /// </summary>
    public class ShakeTerrainNode : ExecuteNode
    {
        public ShakeTerrainNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            IList<BlockData> targets = GetData<IList<BlockData>>("targets", null);
            // When the shared list is null nothing shakes, and an empty list skips the loop;
            // finish is still set below in both cases.
            if (null != targets)
            {
                for (int i = 0; i < targets.Count; ++i)
                {
                    cfCob.Map.ShakeTerrain(targets[i]);
                }
            }
            finish = true;
        }

        public static new ShakeTerrainNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new ShakeTerrainNode(combat, cfgInfo, sharedParas);
        }
    }
}
