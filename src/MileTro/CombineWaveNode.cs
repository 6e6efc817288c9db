/*
 * Plays a combine wave on each target block, plus a second big wave on targets at max level or a
 * high sword level. The node finishes once all started effects have ended. PlayEffect counts each
 * effect and subscribes OnEffectEnd to its onPlayEnd. OnEffectEnd counts down and finishes the
 * node at zero, and Update finishes it whenever the count is zero.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class CombineWaveNode : ExecuteNode
    {
        private CombineWaveTriggerInfo info;

        private int effectCount;

        public CombineWaveNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (CombineWaveTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            PropertyType property = GetData("property", PropertyType.None);
            bool useTargetProperty = GetData("useTargetProperty", false);

            IList<BlockData> blockDatas = GetData<IList<BlockData>>("targets", null);
            // With no targets, or no resource for the shared property, nothing plays and the node
            // finishes at once, even where per-target names could have resolved.
            string effectName = CCombatUtil.GetCombatRes(info.combineWave, property);
            if (blockDatas == null || string.IsNullOrEmpty(effectName))
            {
                finish = true;
                return;
            }
            for (int i = 0; i < blockDatas.Count; ++i)
            {
                var data = blockDatas[i];
                CBlock block = cfCob.Map.GetCBlock(data);
                Vector3 pos = block.GetElementAnchorPos();

                // The wave name is resolved again from each block's element type. A block with no
                // resource for its type is skipped entirely, including its big wave.
                if (useTargetProperty)
                {
                    effectName = CCombatUtil.GetCombatRes(info.combineWave, CombatUtil.ElementTypeToProperty(data.Type));

                    if (string.IsNullOrEmpty(effectName))
                        continue;
                }

                PlayEffect(effectName,
                     pos,
                    cfCob.Map.ElementScale * info.scale);
                //尾槽以上 播放尾槽特效
                if (data.IsMaxLevel || data.SwordLv >= cfCob.Cob.Prop.SwordLevel + 4)
                {
                    // The big wave qualifies at max level or at a sword level at least 4 above the
                    // combat's SwordLevel. With SwordLevel 2, level 6 qualifies and level 5 does
                    // not. It is always resolved from the shared property, never from the block's
                    // type.
                    string directionrole = CCombatUtil.GetCombatRes(info.bigWave, property);

                    if (!string.IsNullOrEmpty(directionrole))
                    {
                        PlayEffect(directionrole,
                            pos, cfCob.Map.ElementScale * info.scale
                            );
                    }
                }
            }
        }

        protected CEffect PlayEffect(string effectName, Vector3 pos, Vector3 scale)
        {
            CEffect effect = cfCob.Map.PlayEffect(effectName, pos, scale);
            effectCount++;
            effect.onPlayEnd += OnEffectEnd;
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
            if (effectCount == 0)
            {
                finish = true;
            }
        }

        public static new CombineWaveNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new CombineWaveNode(combat, cfgInfo, sharedParas);
        }
    }
}
