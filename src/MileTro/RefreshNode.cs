/*
 * Reads its trigger config row and, in Init, redraws either the whole map or the blocks the
 * sequence shared under "sources" or "targets", then finishes in the same step so the sequence
 * moves straight on.
 */
using System.Collections.Generic;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// Redraws the cells the action changed, chosen by info.target: "Targets", "Sources" or "All".
    /// </summary>
    public class RefreshNode : ExecuteNode
    {
        private RefreshTriggerInfo info;

        public RefreshNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (RefreshTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            if (info.target == "All")
            {
                cfCob.Map.RefreshAllElements();
            }
            else
            {
                // Any target other than "Sources", including an unknown one, falls back to the
                // "targets" list.
                string key = info.target == "Sources" ? "sources" : "targets";
                IList<BlockData> blockDatas = GetData<IList<BlockData>>(key, null);
                // With no list shared under that key nothing is redrawn, but the node still
                // finishes.
                if (null != blockDatas)
                {
                    for (int i = 0; i < blockDatas.Count; ++i)
                    {
                        cfCob.Map.RefreshBlock(blockDatas[i]);
                    }
                }
            }
            finish = true;
        }

        public static new RefreshNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new RefreshNode(combat, cfgInfo, sharedParas);
        }
    }
}
