/*
 * Plays the bomb attack effects for damage entries queued per map block. AddDamage looks up the
 * block from each damage's row and column and appends the damage to that block's own queue. Play
 * starts one coroutine on the shared Startup instance. Each tick, the coroutine takes one damage
 * from every non-empty block queue, so different blocks fire together while one block's bombs are
 * spaced out. Every bomb plays a launch effect and a flying effect that tweens toward the map's
 * attack position, and the damage is applied only when the tween completes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using Ixvera.Common;

namespace MileTro
{
    /// <summary>
    /// 炸弹攻击表现播放器
    /// </summary>
    public class BombAttackPlayer
    {
        private CFCombat cfCob = null;
        /// <summary>
        /// One queue per block, so one block's pending bombs play in arrival order. Emptied queues
        /// stay in the dictionary.
        /// </summary>
        private Dictionary<CBlock, Queue<Ixvera.Gs.DamageContainer>> blockDamageDic = null;
        /// <summary>
        /// Non-null while a playback coroutine runs; Play checks it so only one coroutine runs at a
        /// time.
        /// </summary>
        private Coroutine bombCoroutine = null;

        public BombAttackPlayer(CFCombat combat)
        {
            cfCob = combat;
            blockDamageDic = new Dictionary<CBlock, Queue<Ixvera.Gs.DamageContainer>>();
        }

        /// <summary>
        /// Clears the references and stops any running playback. Tween callbacks that are already
        /// scheduled check cfCob for null before they apply damage.
        /// </summary>
        public void Dispose()
        {
            cfCob = null;
            blockDamageDic = null;

            if (null != bombCoroutine)
            {
                Startup.Instance.StopCoroutine(bombCoroutine);
                bombCoroutine = null;
            }

        }

        public void AddDamage(Ixvera.Gs.DamageContainer damage)
        {
            if (null == damage)
            {
                return;
            }

            // The row index selects the outer array and the column the inner one; a null block
            // means the damage is dropped.
            CBlock block = cfCob.Map.Blocks[damage.Row][damage.Col];
            if (null != blockDamageDic && null != block)
            {
                // Creates the queue if the block has no entry, or if its entry holds a null queue,
                // before enqueuing.
                if (blockDamageDic.ContainsKey(block))
                {
                    if (null != blockDamageDic[block])
                    {
                        blockDamageDic[block].Enqueue(damage);
                    }
                    else
                    {
                        Queue<Ixvera.Gs.DamageContainer> queue = new Queue<Ixvera.Gs.DamageContainer>();
                        blockDamageDic[block] = queue;
                        blockDamageDic[block].Enqueue(damage);
                    }
                }
                else
                {
                    Queue<Ixvera.Gs.DamageContainer> queue = new Queue<Ixvera.Gs.DamageContainer>();
                    blockDamageDic.Add(block, queue);
                    blockDamageDic[block].Enqueue(damage);
                }
            }
        }

        /// <summary>
        /// Does nothing if nothing is queued or a playback is already running. Damage added while a
        /// playback runs is picked up only if it arrives before that coroutine finds every queue
        /// empty; after that, Play must be called again.
        /// </summary>
        public void Play()
        {
            // 协程播放

            if (null != blockDamageDic && blockDamageDic.Count > 0 && null == bombCoroutine)
            {
                bombCoroutine = Startup.Instance.StartCoroutine(PlayMultyBomb());
            }
        }

        /// <summary>
        /// Worked example: block A holds 3 damages and block B holds 1. Tick 1 plays A1 and B1,
        /// leaving 2. Tick 2 plays A2, leaving 1. Tick 3 plays A3, leaving 0, and the coroutine
        /// ends with no final wait.
        /// </summary>
        private IEnumerator PlayMultyBomb()
        {
            // 待播放总数 (小于等于既将哪个的数量)
            int count = blockDamageDic.Count;

            while (count > 0)
            {
                count = 0;

                foreach (KeyValuePair<CBlock, Queue<Ixvera.Gs.DamageContainer>> kv in blockDamageDic)
                {
                    Queue<Ixvera.Gs.DamageContainer> values = kv.Value;
                    if (null != values && values.Count > 0)
                    {
                        PlaySpecialAttackEffect(values.Dequeue());

                        // Counts what is left after this tick's dequeue, so the loop ends as soon
                        // as every queue is drained.
                        count += values.Count;
                    }
                }

                if (0 == count)
                {
                    bombCoroutine = null;
                    break;
                }
                else
                {
                    // The 0.15 s wait is the gap between successive bombs from the same block.
                    yield return new WaitForSeconds(0.15f);
                }
            }

            bombCoroutine = null;
        }


        //  单个炸弹播放

        public void PlaySpecialAttackEffect(Ixvera.Gs.DamageContainer damage)
        {
            // Resolves the source block the same way AddDamage does; the damage must point at an
            // existing block.
            CBlock block = cfCob.Map.Blocks[damage.Row][damage.Col];

            // Any property other than Fire or Ice falls back to the fire effect names.
            string effect_1 = "FireBombAttack_1";
            string effect_2 = "FireBombAttack_2";
            string effect_3 = "FireBombAttack_3";
            switch (damage.Property)
            {
                case PropertyType.Fire:
                    effect_1 = "FireBombAttack_1";
                    effect_2 = "FireBombAttack_2";
                    effect_3 = "FireBombAttack_3";
                    break;
                case PropertyType.Ice:
                    effect_1 = "IceBombAttack_1";
                    effect_2 = "IceBombAttack_2";
                    effect_3 = "IceBombAttack_3";
                    break;
                default:
                    break;
            }

            Vector3 blockPos = block.GetElementAnchorPos();
            Vector3 targetPos = cfCob.Map.attackPosition.localPosition;

            Vector3 direction = targetPos - blockPos;
            direction.Normalize();
            // Atan2(x, y) measures the angle from +Y toward +X, and the factor converts radians to
            // degrees. Negating it gives a Z rotation that turns an upward-facing effect toward
            // the target. Example: direction (1, 0) gives 90°, then -90°, which points the effect
            // right.
            float angle = Mathf.Atan2(direction.x, direction.y) * 57.29578f;
            angle = -angle;

            Vector3 effectScale = cfCob.Map.BlockEffectScale;
            if (null != damage.Info)
            {
                // A "bigEffect" flag in the damage info enlarges all three effects by half.
                bool isBigEffect = damage.Info.QueryBoolean("bigEffect");
                if (isBigEffect)
                {
                    effectScale *= 1.5f;
                }
            }

            // 第一个特效生成，会自动旋转
            CEffect effect_1_ = cfCob.Map.PlayEffect(effect_1, blockPos, effectScale);
            if (null != effect_1_)
            {
                effect_1_.transform.rotation = Quaternion.Euler(0, 0, angle);
            }

            // Every non-Fire property, not only Ice, uses the ice sound.
            if (damage.Property == PropertyType.Fire)
            {
                SoundMgr.Instance.PlayShot("firefly03");
            }
            else
            {
                SoundMgr.Instance.PlayShot("icefly03");
            }

            // 第二个会飞特效
            CEffect effect_2_ = cfCob.Map.PlayEffect(effect_2, blockPos, effectScale);
            if (null != effect_2_)
            {
                effect_2_.transform.rotation = Quaternion.Euler(0, 0, angle);
                // 运动
                {
                    // targetPos is captured by the completion lambda below, so this offset also
                    // moves the hit effect. The 0.92 scaling applies only to the tween end point.
                    targetPos.y += 100f;    // 箭头有点偏下，稍微移动下
                }
                Vector3 tweenPos = targetPos * 0.92f; // 关卡出来的位置有些偏下，出界了

                // Linear flight of 0.5 s. The callback applies each damage entry to the monster,
                // ends the flying effect, and then plays the hit effect and sound.
                sTweenUtil.MoveTo(effect_2_.gameObject, tweenPos, iTween.EaseType.linear, 0.5f, null, () => {
                    // Playback can outlive Dispose or the combat, so the callback skips damage and
                    // effects once either reference is gone.
                    if (null == cfCob || null == cfCob.Cob)
                    {
                        return;
                    }

                    List<Ixvera.Gs.DamageData> arr = damage.EffectDamage;
                    if (null != arr)
                    {
                        for (int i = 0; i < arr.Count; i++)
                        {
                            cfCob.damageCanvas.PlayDamageLabel(arr[i], damage.Property, false);
                            cfCob.Monster.ApplyDamage(arr[i]);
                        }
                    }

                    if (null != effect_2_)
                    {
                        effect_2_.PlayEnd();
                    }

                    // 第三个特效播放
                    CEffect effect_3_ = cfCob.Map.PlayEffect(effect_3, targetPos, effectScale);
                    if (null != effect_3_)
                    {
                        effect_3_.transform.rotation = Quaternion.Euler(0, 0, angle);
                    }

                    if (damage.Property == PropertyType.Fire)
                    {
                        SoundMgr.Instance.PlayShot("firehit");
                    }
                    else
                    {
                        SoundMgr.Instance.PlayShot("icehit");
                    }
                });
            }
        }
    }
}
