/*
 * Clears the hint highlight on the candidate blocks by hinting them again at HintLevel.None, and
 * finishes within Init.
 */
using System.Collections.Generic;
using Ixvera.Common;
using UnityEngine;

namespace MileTro
{
    public class ClearHintNode : ExecuteNode
    {
        public ClearHintNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            // Candidates are integer pairs that are passed unchanged to HintBlocks. effectNo falls
            // back to 0 when it is not shared.
            List<KeyValuePair<int, int>> candidates = GetData<List<KeyValuePair<int, int>>>("candidates", null);
            int effectNo = GetData<int>("effectNo", 0);

            // A missing candidate list skips the map call entirely.
            if (candidates == null)
            {
                finish = true;
                return;
            }

            cfCob.Map.HintBlocks(candidates, HintLevel.None, effectNo);

            finish = true;
        }

        public static new ClearHintNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new ClearHintNode(combat, cfgInfo, sharedParas);
        }
    }
}
