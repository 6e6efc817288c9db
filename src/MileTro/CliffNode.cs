/*
 * Plays a cliff effect at the side edge of one block, then refreshes that block, finishing within
 * Init.
 */
using System.Linq;
using System.Collections.Generic;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class CliffNode : ExecuteNode
    {
        public CliffNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            BlockData pairs = GetData<BlockData>("from", null);

            if (pairs == null)
            {
                finish = true;
                return;
            }

            var block = cfCob.Map.Blocks[pairs.Row][pairs.Col];
            float rot= 0;
            // The effect sits half a block along +x from the element anchor. In column 0 it is
            // mirrored to -x and rotated 180 degrees. For example, with BlockSize 100 the offset
            // is x = +50, or x = -50 with rotation 180 in column 0.
            var pos = new Vector3(cfCob.Map.BlockSize * 0.5f, 0);
            if (pairs.Col == 0)
            {
                rot = 180;
                pos = -pos;
            }

            cfCob.Map.PlayEffect("CliffEffect", block.GetElementAnchorPos() + pos, cfCob.Map.BlockEffectScale, rot);

            cfCob.Map.RefreshBlock(pairs);

            finish = true;
        }

        public static new CliffNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new CliffNode(combat, cfgInfo, sharedParas);
        }
    }
}
