/*
 * Shows a combine bonus text over each target block, using the shared "power" and "type" values,
 * and marks itself finished within Init.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    public class AddExtraPropNode : ExecuteNode
    {
        public AddExtraPropNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            IList<BlockData> blockData = this.GetData<IList<BlockData>>("targets", null);
            int power = this.GetData<int>("power", 0);
            int type = this.GetData<int>("type", 0);

            // With no "targets" list there is nothing to show, so the node finishes at once and
            // plays no text.
            if (blockData == null)
            {
                finish = true;
                return;
            }

            for (int i = 0; i < blockData.Count; ++i)
            {
                // Blocks are indexed directly by Row and Col in the Blocks grid, so every target
                // must lie inside the map.
                CBlock block = cfCob.Map.Blocks[blockData[i].Row][blockData[i].Col];
                cfCob.combineCanvas.PlayCombineBonusText(power, type, block.transform.localPosition);
            }

            finish = true;
        }

        public static new AddExtraPropNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new AddExtraPropNode(combat, cfgInfo, sharedParas);
        }
    }
}
