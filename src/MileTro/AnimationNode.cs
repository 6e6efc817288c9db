/*
 * Plays one configured effect at the positions selected by the trigger's target string. The node
 * stays unfinished until every effect it started has reported its end. PlayEffect counts each
 * effect and passes OnEffectEnd to the map as the end callback, and OnEffectEnd counts down and
 * finishes the node at zero. Update also finishes the node when the count is zero or below, which
 * covers an Init that started no effect.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class AnimationNode : ExecuteNode
    {
        /// <summary>
        /// Trigger config cast from cfgInfo; it supplies effectName, target and scale.
        /// </summary>
        private AnimationTriggerInfo info;

        /// <summary>
        /// Effects started but not yet ended. PlayEffect raises it and OnEffectEnd lowers it.
        /// </summary>
        private int effectCount;

        public AnimationNode(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
            : base(combat, sharedParas)
        {
            info = (AnimationTriggerInfo)cfgInfo;
        }

        protected override void Init()
        {
            PropertyType property = GetData("property", PropertyType.None);
            bool useTargetProperty = GetData("useTargetProperty", false);

            // This name serves every target unless useTargetProperty is set. If it is empty, the
            // whole node is skipped, even where per-target names could have resolved.
            string effectName = CCombatUtil.GetCombatRes(info.effectName, property);
            if (string.IsNullOrEmpty(effectName))
            {
                finish = true;
                return;
            }

            if (info.target == "Targets")
            {
                IList<BlockData> blockDatas = GetData<IList<BlockData>>("targets", null);
                if (blockDatas == null)
                {
                    finish = true;
                    return;
                }

                for (int i = 0; i < blockDatas.Count; ++i)
                {
                    // The name is resolved again from each block's element type. A target whose
                    // type has no resource is skipped and adds nothing to the count.
                    if (useTargetProperty)
                    {
                        effectName = CCombatUtil.GetCombatRes(info.effectName, 
                            CombatUtil.ElementTypeToProperty(blockDatas[i].Type));

                        if (string.IsNullOrEmpty(effectName))
                            continue;
                    }
                    CBlock block = cfCob.Map.GetCBlock(
                        blockDatas[i]);

                    var pos1 = block.GetElementAnchorPos();
                    PlayEffect(effectName,
                        pos1,
                        cfCob.Map.ElementScale*info.scale);
                }
            }
            else if (info.target == "Sources")
            {
                IList<BlockData> blockDatas = GetData<IList<BlockData>>("sources", null);
                if (blockDatas == null)
                {
                    finish = true;
                    return;
                }

                for (int i = 0; i < blockDatas.Count; ++i)
                {
                    CBlock block = cfCob.Map.GetCBlock(
                        blockDatas[i]);

                    var pos1 = block.GetElementAnchorPos();
                    PlayEffect(effectName,
                        pos1, 
                        cfCob.Map.ElementScale*info.scale);
                }
            }
            else if (info.target == "Monster")
            {
                // Monster and AttackPoint use a fixed 120 by 120 base scale times info.scale, not
                // the map's element scale.
                Vector3 monsterPos = cfCob.Map.monsterPositon.localPosition;
                PlayEffect(effectName, monsterPos, new Vector3(120, 120, 1)*info.scale);
            }
            else if (info.target == "AttackPoint")
            {
                Vector3 pos = cfCob.Map.attackPosition.localPosition;
                PlayEffect(effectName, pos, new Vector3(120, 120, 1)*info.scale);
            }
            else if (info.target == "All")
            {
                // For "All", null is passed to GetCBlocks and one effect is played for each
                // returned block.
                var blocks = cfCob.Map.GetCBlocks(null);
                for (int i = 0; i < blocks.Count; ++i)
                {
                    var v = blocks[i];
                    var pos1 = v.GetElementAnchorPos();
                    PlayEffect(effectName,
                        pos1,
                        cfCob.Map.ElementScale*info.scale);
                }
            }
        }

        protected CEffect PlayEffect(string effectName, Vector3 pos, Vector3 scale)
        {
            // The count goes up before the map starts the effect, so an end callback that arrives
            // immediately still finds a positive count.
            effectCount++;
            CEffect effect = cfCob.Map.PlayEffect(effectName, pos, scale, OnEffectEnd);

            return effect;
        }

        protected void OnEffectEnd(CEffect e)
        {
            // Detaching the handler keeps the same effect from lowering the count a second time.
            e.onPlayEnd -= OnEffectEnd;
            effectCount--;

            if (effectCount <= 0)
            {
                finish = true;
            }
        }

        /// <summary>
        /// Finishes on the next Update when nothing is playing, for example when the target string
        /// matched no branch or every target was skipped.
        /// </summary>
        protected override void Update()
        {
            if (effectCount <= 0)
            {
                finish = true;
            }
        }

        public static new AnimationNode Create(CFCombat combat, object cfgInfo, Dictionary<string, object> sharedParas)
        {
            return new AnimationNode(combat, cfgInfo, sharedParas);
        }


    }
}
