/*
 * Executes by reading a list of blocks from the shared paras and having the combat map destroy
 * each one, finishing within the same Init call.
 */
using System.Collections.Generic;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// Takes the elements of the cells the action destroyed off the board, chosen by info.target
    /// as for RefreshNode.
    /// </summary>
    public class DestroyNode : ExecuteNode
    {
        private RefreshTriggerInfo info;

        public DestroyNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (RefreshTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            // Only the exact string "Sources" selects the sources list; any other target, null
            // included, falls back to targets.
            string key = info.target == "Sources" ? "sources" : "targets";
            IList<BlockData> blockDatas = GetData<IList<BlockData>>(key, null);
            if (null != blockDatas)
            {
                for (int i = 0; i < blockDatas.Count; ++i)
                {
                    cfCob.Map.DestroyBlock(blockDatas[i]);
                }
            }
            // Set even when the list is missing, so the node ends without destroying anything.
            finish = true;
        }

        public static new DestroyNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new DestroyNode(combat, cfgInfo, sharedParas);
        }
    }
}
