using System.Collections.Generic;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class AppearNode : ExecuteNode
    {
        public AppearNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
        }

        protected override void Init()
        {
            IList<BlockData> blockDatas = GetData<IList<BlockData>>("targets", null);
            if (blockDatas == null)
            {
                finish = true;
                return;
            }

            for (int i = 0; i < blockDatas.Count; ++i)
            {
                cfCob.Map.AppearNew(blockDatas[i]);
            }

            finish = true;
        }

        public static new AppearNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new AppearNode(combat, cfgInfo, sharedParas);
        }
    }
}
