/*
 * Draws a line effect from the monster to each target block and finishes once every started effect
 * has ended. Each effect spawns at a fixed point with unit scale, and the two ends of its
 * LineRenderer carry the actual geometry. PlayEffect counts each effect and hands OnEffectEnd to
 * the map, and OnEffectEnd counts down. Update finishes the node when the count is exactly zero.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class AttackLineNode : ExecuteNode
    {
        private AttackLineTriggerInfo info;

        private int effectCount;

        public AttackLineNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (AttackLineTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            IList<BlockData> blockDatas = GetData<IList<BlockData>>("targets", null);
            PropertyType property = GetData("property", PropertyType.None);
            string effectName = CCombatUtil.GetCombatRes(info.effectName, property);
            if (blockDatas == null || string.IsNullOrEmpty(effectName))
            {
                finish = true;
                return;
            }

            // The monster position is read once and used as the start point of every line.
            Vector3 monsterPos = cfCob.Map.monsterPositon.localPosition;
            for (int i = 0; i < blockDatas.Count; ++i)
            {
                CBlock block = cfCob.Map.GetCBlock(blockDatas[i]);
                // A target with no matching block is skipped without starting or counting an
                // effect.
                if (null == block)
                    continue;
                Vector3 pos = block.GetElementAnchorPos();
                CEffect effect = PlayEffect(effectName,
                    new Vector3(0, 0, -1),
                    Vector3.one
                    );

                // An effect without a LineRenderer child still plays and still counts toward
                // completion; its endpoints are just not set.
                var lineRenderer = effect.GetComponentInChildren<LineRenderer>();
                if (null != lineRenderer)
                {
                    lineRenderer.SetPosition(0, monsterPos);
                    lineRenderer.SetPosition(1, pos);
                }

            }
        }

        protected CEffect PlayEffect(string effectName, Vector3 pos, Vector3 scale)
        {
            effectCount++;
            CEffect effect = cfCob.Map.PlayEffect(effectName, pos, scale, OnEffectEnd);
            return effect;
        }

        protected void OnEffectEnd(CEffect e)
        {
            e.onPlayEnd -= OnEffectEnd;
            effectCount--;

            if (effectCount == 0)
            {
                finish = true;
            }
        }

        protected override void Update()
        {
            // Finishes when no effect is outstanding, including the case where every target was
            // skipped.
            if (effectCount == 0)
            {
                finish = true;
            }
        }

        public static new AttackLineNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new AttackLineNode(combat, cfgInfo, sharedParas);
        }
    }
}
