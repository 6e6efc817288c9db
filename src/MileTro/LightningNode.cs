/*
 * Plays a lightning effect on each target cell of a combat step and finishes once every strike has
 * ended. Init reads the shared "targets" cells and "property", picks the effect resource for that
 * property and starts one effect per cell found on the map, counting them. Each effect's end
 * callback lowers the count, and Update also finishes the node when nothing was started.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// Strikes each target cell with the configured lightning effect and waits until every strike
    /// has played.
    /// </summary>
    public class LightningNode : ExecuteNode
    {
        private LightningTriggerInfo info;

        /// <summary>
        /// Strikes still playing; for example, three cells found gives 3, and the third OnEffectEnd
        /// brings it to 0 and finishes the node.
        /// </summary>
        private int effectCount;

        public LightningNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (LightningTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            IList<BlockData> blockDatas = GetData<IList<BlockData>>("targets", null);
            PropertyType property = GetData("property", PropertyType.None);
            string effectName = CCombatUtil.GetCombatRes(info.effectName, property);
            if (null == blockDatas || string.IsNullOrEmpty(effectName))
            {
                finish = true;
                return;
            }

            for (int i = 0; i < blockDatas.Count; ++i)
            {
                CBlock block = cfCob.Map.GetCBlock(blockDatas[i]);
                // A cell with no block on the map is skipped and not counted.
                if (null == block)
                    continue;
                effectCount++;
                cfCob.Map.PlayEffect(effectName, block.GetElementAnchorPos(), cfCob.Map.ElementScale * info.scale, OnEffectEnd);
            }
            SoundMgr.Instance.PlayShot("lightning");
        }

        void OnEffectEnd(CEffect e)
        {
            e.onPlayEnd -= OnEffectEnd;
            effectCount--;
            if (effectCount <= 0)
            {
                finish = true;
            }
        }

        protected override void Update()
        {
            if (effectCount <= 0)
            {
                finish = true;
            }
        }

        public static new LightningNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new LightningNode(combat, cfgInfo, sharedParas);
        }
    }
}
