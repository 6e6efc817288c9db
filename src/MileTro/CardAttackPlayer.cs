/*
 * Plays card attack effects from two independent queues of parameter dictionaries, one for ice and
 * one for fire. Each queue is drained by its own coroutine on the shared Startup instance, one
 * entry every 0.5 s, so ice and fire attacks can overlap. Each entry names a damage container and
 * an optional card. The effect launches from the card's energy point, or from the map origin if
 * there is no card, and flies to a randomised point near the monster. Damage is applied when the
 * flight ends, or at once if the flying effect could not be created.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    /// <summary>
    /// 卡牌攻击表现播放器
    /// </summary>
    public class CardAttackPlayer
    {
        /// <summary>
        /// Entries are dictionaries read through GetData; PlayCardEffect reads the "damage" and
        /// "card" keys.
        /// </summary>
        private Queue<Dictionary<string, object>> iceQueue = null;
        private Queue<Dictionary<string, object>> fireQueue = null;
        /// <summary>
        /// Each coroutine field is non-null while its queue is being drained, which prevents a
        /// second drain of the same queue.
        /// </summary>
        private Coroutine iceCoroutine = null;
        private Coroutine fireCoroutine = null;
        private CFCombat cfCob = null;

        public CardAttackPlayer(CFCombat combat)
        {
            cfCob = combat;
            iceQueue = new Queue<Dictionary<string, object>>();
            fireQueue = new Queue<Dictionary<string, object>>();
        }

        /// <summary>
        /// Nulls the queues so later Add calls are ignored, and stops both drains.
        /// </summary>
        public void Dispose()
        {
            cfCob = null;
            iceQueue = null;
            fireQueue = null;

            if (null != iceCoroutine)
            {
                Startup.Instance.StopCoroutine(iceCoroutine);
                iceCoroutine = null;
            }

            if (null != fireCoroutine)
            {
                Startup.Instance.StopCoroutine(fireCoroutine);
                fireCoroutine = null;
            }
        }

        public void AddIceQueue(Dictionary<string, object> para)
        {
            if (null != iceQueue)
            {
                iceQueue.Enqueue(para);
            }
        }

        public void AddFireQueue(Dictionary<string, object> para)
        {
            if (null != fireQueue)
            {
                fireQueue.Enqueue(para);
            }
        }

        // 外部调用表现播放开始
        public void Play()
        {
            // 协程播放

            if (null != iceQueue && iceQueue.Count > 0 && null == iceCoroutine)
            {
                // Entries enqueued while a drain runs are played by that same drain, because it
                // rechecks the queue count after every wait.
                iceCoroutine = Startup.Instance.StartCoroutine(PlayMultyIce());
            }

            if (null != fireQueue && fireQueue.Count > 0 && null == fireCoroutine)
            {
                fireCoroutine = Startup.Instance.StartCoroutine(PlayMultyFire());
            }
        }

        //待播放的冰
        private IEnumerator PlayMultyIce()
        {
            while (iceQueue.Count > 0)
            {
                PlayCardEffect(iceQueue.Dequeue());
                // The wait also follows the last entry, so the coroutine field clears 0.5 s after
                // the final effect.
                yield return new WaitForSeconds(0.5f);
            }

            iceCoroutine = null;
        }

        // 待播放的火
        private IEnumerator PlayMultyFire()
        {
            while (fireQueue.Count > 0)
            {
                PlayCardEffect(fireQueue.Dequeue());
                yield return new WaitForSeconds(0.5f);
            }

            fireCoroutine = null;
        }

        private void PlayCardEffect(Dictionary<string, object> para)
        {
            if (null == para)
            {
                return;
            }

            // GetData casts the stored object; a value of the wrong type throws instead of
            // returning the default.
            DamageContainer damage = GetData(para, "damage", default(DamageContainer));
            CombatCardData card = GetData(para, "card", default(CombatCardData));
            // Without a damage container or its EffectDamage list there is nothing to apply, so no
            // effect or sound plays.
            if (null == damage || null == damage.EffectDamage)
            {
                return;
            }

            Vector3 cardPosition = Vector3.zero;
            if (null != card)
            {
                cardPosition = Vector3.zero;
                // Shows the card before reading its energy point, and converts that world position
                // into the map's local space so it matches targetPos.
                cfCob.cardsCanvas.ShowCard(card.Info.id);
                CCard cCard = cfCob.cardsCanvas.GetCard(card.Info.id);
                cardPosition = cfCob.Map.WorldToLocalPos(cCard.EnergyFlyPos.position);
            }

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

            Vector3 targetPos = cfCob.Map.monsterPositon.localPosition;

            Vector3 direction = targetPos - cardPosition;
            direction.Normalize();
            // The effect is rotated to face the monster: the angle is measured from +Y toward +X
            // in degrees and then negated for a Z rotation. Example: a target straight above the
            // card gives 0°.
            float angle = Mathf.Atan2(direction.x, direction.y) * 57.29578f;
            angle = -angle;

            Vector3 effectScale = cfCob.Map.BlockEffectScale;
            if (null != damage.Info)
            {
                bool isBigEffect = damage.Info.QueryBoolean("bigEffect");
                if (isBigEffect)
                {
                    // A "bigEffect" flag in the damage info enlarges all three effects by half.
                    effectScale *= 1.5f;
                }
            }

            // 第一个特效生成，会自动旋转
            CEffect effect_1_ = cfCob.Map.PlayEffect(effect_1, cardPosition, effectScale);
            if (null != effect_1_)
            {
                effect_1_.transform.rotation = Quaternion.Euler(0, 0, angle);
            }

            if (damage.Property == PropertyType.Fire)
            {
                SoundMgr.Instance.PlayShot("firefly03");
            }
            else
            {
                SoundMgr.Instance.PlayShot("icefly03");
            }

            // 第二个会飞特效
            CEffect effect_2_ = cfCob.Map.PlayEffect(effect_2, cardPosition, effectScale);
            // If the flying effect is missing, damage is applied immediately with no hit effect or
            // sound, so the attack still lands.
            if (null == effect_2_)
            {
                List<Ixvera.Gs.DamageData> arr = damage.EffectDamage;
                if (null != arr)
                {
                    for (int i = 0; i < arr.Count; i++)
                    {
                        cfCob.damageCanvas.PlayDamageLabel(arr[i], damage.Property, false);
                        cfCob.Monster.ApplyDamage(arr[i]);
                    }
                }

                return;
            }

            effect_2_.transform.rotation = Quaternion.Euler(0, 0, angle);
            // 运动
            // 随机下

            Vector2 r2 = UnityEngine.Random.insideUnitCircle * 50f;
            targetPos.x += r2.x;
            targetPos.y += r2.y;

            // The flight runs at a constant 500 units per second. Example: a 250-unit distance
            // gives t = 0.5 s.
            float t = Vector3.Distance(cardPosition, targetPos) / 500f;
            Vector3 effectEndPos = targetPos * 0.92f; // 关卡出来的位置有些偏下，出界了
            sTweenUtil.MoveTo(effect_2_.gameObject, effectEndPos, iTween.EaseType.linear, t, null, () => {
                List<Ixvera.Gs.DamageData> arr = damage.EffectDamage;
                if (null != arr)
                {
                    for (int i = 0; i < arr.Count; i++)
                    {
                        cfCob.damageCanvas.PlayDamageLabel(arr[i], damage.Property, false);
                        cfCob.Monster.ApplyDamage(arr[i]);
                    }
                }

                effect_2_.PlayEnd();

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


        // ==========================================
        // 方法

        // 泛用取值返回
        public T GetData<T>(Dictionary<string, object> para, string key, T defaultValue)
        {
            object _arg;
            if (para.TryGetValue(key, out _arg))
            {
                return (T)_arg;
            }

            return defaultValue;
        }
    }
}
