/*
 * Bounces the element at every target block, one map call per entry, and finishes within Init.
 */
using System.Collections.Generic;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class BounceNode : ExecuteNode
    {
        public BounceNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas) 
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            // Each entry of the shared "targets" list is one block. A missing list ends the node
            // with nothing bounced.
            IList<BlockData> pairs = GetData<IList<BlockData>>("targets", null);
            if (pairs == null)
            {
                finish = true;
                return;
            }

            for (int i = 0; i < pairs.Count; ++i)
            {
                cfCob.Map.BounceElement(pairs[i]);
            }

            finish = true;
        }

        public static new BounceNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new BounceNode(combat, cfgInfo, sharedParas);
        }
    }
}
