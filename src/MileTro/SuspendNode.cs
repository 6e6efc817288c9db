/*
 * A pipeline node that does nothing when initialised and stays unfinished until Resume is called.
 * Resume copies each entry of the given map into the shared parameters, replacing existing keys,
 * and then marks the node finished.
 */
using System.Collections.Generic;
using UnityEngine;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    public class SuspendNode : ExecuteNode
    {
        public SuspendNode(CFCombat combat, Dictionary<string, object> sharedParas): base (combat,sharedParas)
        {
        }

        protected override void Init()
        {
            base.Init();

            // 不做任何其他东西
        }

        public void Resume(Dictionary<string, object> oldMap)
        {
            // A null map throws here, and the node is then never marked finished.
            foreach (var pair in oldMap)
            {
                sharedParas[pair.Key] = pair.Value;
            }

            Finish = true;
        }
    }

}
