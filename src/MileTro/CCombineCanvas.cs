/*
 * Drives the combat canvas's pooled pop-up effects: combine labels, bonus labels and lights with
 * their sounds, combo labels, energy labels and a timed monster shield overlay. Awake finds the
 * shield control, Init builds a 12-slot effect pool under this transform, and SetData subscribes
 * to the combat's monster effect reduction event, which starts the shield coroutine. Every Play
 * method pulls an effect from that pool and, if present, fills its label behaviour, so Init must
 * run before any of them. Clean hides the shield again.
 */
using System.Collections;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using UnityEngine;

namespace MileTro
{
    public class CCombineCanvas : CObject
    {
        private GameObject mosterShield;
        private CPlayEffectPool effectPool;

        /// <summary>
        /// Fixed local position for combo labels; PlayComboEffect always uses it, so combo labels
        /// take no position from callers.
        /// </summary>
        private static readonly Vector3 COMBO_POS_OFFSET = new Vector3(199, -650, 0);

        private void Awake()
        {
            UICtrlPair ctrlPair = GetComponent<UICtrlPair>();

            mosterShield = ctrlPair.GetCtrl("MonsterShield");
        }

        public override void Init(CFCombat cfCob)
        {
            base.Init(cfCob);

            // The pool is created here, not in Awake, so Play methods called before Init have no
            // pool to use.
            effectPool = new CPlayEffectPool(transform, 12);
            effectPool.Init(cfCob);
        }

        public override void Clean()
        {
            base.Clean();

            mosterShield.SetActive(false);
        }

        public override void SetData()
        {
            RegisterCombatEvent();
        }

        void RegisterCombatEvent()
        {
            var combat = CFCob.Cob;
            combat.onMonsterEffectReduction += OnMonsterEffectReduction;
        }

        /// <summary>
        /// 显示闪光护盾
        /// </summary>
        void OnMonsterEffectReduction(Ixvera.Gs.Monster_Effect.MonsterEffect effect)
        {
            // Each reduction event starts its own coroutine, so events close together run
            // overlapping show and hide sequences on the one shield.
            StartCoroutine(_ShowMonsterShield());
        }

        /// <summary>
        /// Timeline: wait 1s, show and fade in, wait while the monster's ReceivedDamage list is
        /// non-empty, wait 1s more, fade out, wait 0.5s for the reverse tween, then hide; with no
        /// shield control found the coroutine ends at once.
        /// </summary>
        IEnumerator _ShowMonsterShield()
        {
            if (null != mosterShield)
            {
                yield return new WaitForSeconds(1);

                mosterShield.SetActive(true);
                mosterShield.GetComponent<TweenAlpha>().PlayForward();

                while (CFCob.Monster.ReceivedDamage.Count > 0)
                {
                    yield return null;
                }

                yield return new WaitForSeconds(1f);

                mosterShield.GetComponent<TweenAlpha>().PlayReverse();
                yield return new WaitForSeconds(0.5f);

                mosterShield.SetActive(false);
            }
        }

        /// <summary>
        /// 播出combine文字特效, 当单块合成或范围合成时
        /// </summary>
        /// <param name="data"></param>
        /// <param name="pos"></param>
        public void PlayCombineText(BlockData data, Vector3 pos)
        {
            // Without an active combat no label is built, since the label prefix is read through
            // the combat wrapper.
            if (null == CFCob.Cob)
                return;

            string prefix = CFCob.GetBlockLabel(data);

            CEffect effect = effectPool.PlayEffect("CombineLabel", pos, Vector3.one);

            if (null != effect)
            {
                CombineLabelBhr effectBehaviour = effect.EffectOb.GetComponent<CombineLabelBhr>();

                if (null != effectBehaviour)
                {
                    effectBehaviour.SetData(prefix);
                    // Max-level blocks get the localized "EMaxLv" text; all others get an empty
                    // string so a reused label shows no leftover suffix.
                    effectBehaviour.SetMaxLvData(data.IsMaxLevel ? LanguageMgr.Instance.GetValue("EMaxLv") : string.Empty);
                }
            }
        }

        public void PlayCombineBonusText(int count, int type, Vector3 pos)
        {
            if (null == CFCob.Cob)
                return;

            // Chests get the book light and one sound, coins and diamonds the box light and two
            // sounds; any other type gets only the bonus label below.
            if (type == (int)EBonusEnum.EBE_Chest)
            {
                effectPool.PlayEffect("CombineLightBook", pos, Vector3.one);

                SoundMgr.Instance.PlayShot("combine");
            }
            else if (type == (int)EBonusEnum.EBE_Coin || type == (int)EBonusEnum.EBE_Diamond)
            {
                effectPool.PlayEffect("CombineLightBox", pos, Vector3.one);

                SoundMgr.Instance.PlayShot("combine");
                SoundMgr.Instance.PlayShot("coinexr");
            }

            // The bonus label is played for every type, after the optional light.
            CEffect effect = effectPool.PlayEffect("AddBonusLabel", pos, Vector3.one);

            if (null != effect)
            {
                BonusLabelBhr effectBehaviour = effect.EffectOb.GetComponent<BonusLabelBhr>();

                if (null != effectBehaviour)
                {
                    effectBehaviour.SetData(count, type);
                }
            }
        }
        
        public void PlayComboEffect(int combo)
        {
            if (combo <= 0) return;

            var effect = effectPool.PlayEffect("ComboLabel", COMBO_POS_OFFSET, Vector3.one);

            if (null != effect && effect.EffectOb)
            {
                var label = effect.EffectOb.GetComponent<ComboLabelBhr>();

                if (null != label)
                {
                    // The combo count indexes the damage amplification table directly, so combo 3
                    // reads element 3 of GlobalConst.ComboDamageAmp.
                    var damagePct = CombatUtil.SafeAccessArray(GlobalConst.ComboDamageAmp, combo);

                    label.Init(combo, damagePct);
                }
            }
        }
        public void PlayAddEnergyText(EnergyInfo info,Vector3 pos)
        {
            // Unlike the other Play methods this one does not check for an active combat before
            // playing.
            CEffect effect = effectPool.PlayEffect("AddEnergyLabel",pos, Vector3.one);
            if (null != effect && (null != effect.EffectOb))
            {
                EnergyLabelBhr label = effect.EffectOb.GetComponent<EnergyLabelBhr>();
                if (null != label)
                {
                    label.SetData(info.energy, info.property);
                }
            }
            
        }
    }
}
