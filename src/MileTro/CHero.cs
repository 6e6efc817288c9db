using System;
using System.Collections.Generic;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The hero of a normal attack: it stands on the cell the attack came from, plays its strike
    /// and then lands the attack's hits on the monster (the damage labels and the life bar). The
    /// map keeps a pool of these; onPlayEnd hands the hero back once the strike is over.
    /// </summary>
    public class CHero : CObject
    {
        private const string AttackAnim = "attack";
        private const float FadeTime = 0.2f;

        public CMap Map { get; set; }

        public Action<CHero> onPlayEnd;

        private CElementLoader loader;
        private DamageContainer damage;
        private bool playing = false;

        public override void Init(CFCombat cfCob)
        {
            base.Init(cfCob);
            loader = new CElementLoader(cfCob, transform);
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Starts the strike of damage from block.
        /// </summary>
        public void SetData(CBlock block, DamageContainer damage)
        {
            this.damage = damage;
            playing = true;
            gameObject.SetActive(true);
            transform.localPosition = block.GetElementAnchorPos();
            if (null != Map)
            {
                transform.localScale = Map.ElementScale;
            }

            int lv = System.Math.Max(1, System.Math.Min(damage.HeroLv, 8));
            loader.Load("Hero_e_lv" + lv);
            var ani = null != loader.ElementOb ? loader.ElementOb.GetComponent<HeroAniBhr>() : null;
            if (null != ani)
            {
                ani.SetSpineAnimationByName(AttackAnim, false, OnStrike);
            }
            else
            {
                OnStrike();
            }
            SoundMgr.Instance.PlayShot("heroattack");
        }

        /// <summary>
        /// The strike lands: each hit shows its label and takes its share off the life bar.
        /// </summary>
        void OnStrike()
        {
            if (!playing)
            {
                return;
            }
            if (null != CFCob && null != CFCob.Cob && null != damage)
            {
                List<DamageData> hits = damage.allDamages;
                for (int i = 0; i < hits.Count; i++)
                {
                    if (null != CFCob.damageCanvas)
                    {
                        CFCob.damageCanvas.PlayDamageLabel(hits[i], damage.Property, false);
                    }
                    if (null != CFCob.Monster)
                    {
                        CFCob.Monster.ApplyDamage(hits[i]);
                    }
                }
            }
            damage = null;
            sTweenUtil.CallBackLater(gameObject, FadeTime, () =>
            {
                playing = false;
                if (null != onPlayEnd)
                {
                    onPlayEnd(this);
                }
            });
        }

        public override void Clean()
        {
            playing = false;
            damage = null;
            sTweenUtil.Stop(gameObject);
            if (null != loader)
            {
                loader.Dispose();
            }
            gameObject.SetActive(false);
        }
    }
}
