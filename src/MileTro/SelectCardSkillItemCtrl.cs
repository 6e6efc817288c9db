/*
 * Shows one skill of a card in a selection list. Slot 0 is the card's main skill, and any other
 * slot is the sub-skill whose config "slot" value matches. SetData stores cardInfo, skillInfo,
 * cardId and slot in fields and writes the description. It then calls RefreshInfo, which picks
 * RefreshMainSkill or RefreshSubSkill; these read the stored fields plus the selected card's
 * level, skill level and unlock flags to set texts and the unlock animation state. Last, SetData
 * sets the passive or active icon, the label and energy visibility, so the refresh methods rely on
 * SetData having filled the fields first.
 */
using Ixvera;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro {
    public class SelectCardSkillItemCtrl : MonoBehaviour {

        public Action onRefresh;

        private Text skillTypeTxt;
        private Image energy;
        private Text energyText;
        private Text desc;

        /// <summary>
        /// 被动技能
        /// 提升XX等级可解锁
        /// </summary>
        private GameObject unlockBtn;
        private SkillUnlockAnimBhr animBhr;
        private Text needLevel;
        private Text needCoin;
        private UIGrayBhr unlockBtnGray;
        private TweenAlpha whiteFlash;
        private Text coinTxt;
        private Text skillLvTxt;

        /// <summary>
        /// 主动技能
        /// 对核心卡消耗金币
        /// </summary>
        private Transform mainTipTrans;
        private Text mainSkillLvTxt;
        private Text mainNeedCardLvTxt;

        private GameObject needLevelOb;
        private GameObject needCoinOb;

        private RectTransform scrollRect;
        private GameObject unlockParticle;

        /// <summary>
        /// State written by SetData and read by the refresh methods.
        /// </summary>
        private int slot;
        private int cardId;
        private int requiredLv;
        private CardSkillInfo skillInfo = null;
        private CardInfo cardInfo = null;

        private void Awake() {
            var ctrlPair = base.GetComponent<UICtrlPair>();
            skillTypeTxt = ctrlPair.GetCtrlComponent<Text>("SkillText");
            energy = ctrlPair.GetCtrlComponent<Image>("Energy");
            energyText = ctrlPair.GetCtrlComponent<Text>("EnergyText");
            desc = ctrlPair.GetCtrlComponent<Text>("Desc");

            animBhr = ctrlPair.GetCtrlComponent<SkillUnlockAnimBhr>("UnlockAnim");
            needLevel = ctrlPair.GetCtrlComponent<Text>("NeedLevel");
            needCoin = ctrlPair.GetCtrlComponent<Text>("NeedCoin");
            whiteFlash = ctrlPair.GetCtrlComponent<TweenAlpha>("WhiteFlash");
            scrollRect = ctrlPair.GetCtrlComponent<RectTransform>("Scroll View");
            unlockParticle = ctrlPair.GetCtrl("UnlockParticle");

            coinTxt = ctrlPair.GetCtrlComponent<Text>("CoinText");
            skillLvTxt = ctrlPair.GetCtrlComponent<Text>("SkillLv");

            mainTipTrans = ctrlPair.GetCtrlComponent<Transform>("MainTipOb");
            mainSkillLvTxt = ctrlPair.GetCtrlComponent<Text>("MainSkillLv");
            mainNeedCardLvTxt = ctrlPair.GetCtrlComponent<Text>("MainNeedLv");
            needLevelOb = needLevel.gameObject;
            // needCoinOb is the parent of the NeedCoin text, so toggling it shows or hides the
            // whole cost group.
            needCoinOb = needCoin.transform.parent.gameObject;

            unlockBtn = ctrlPair.GetCtrl("UnlockBtn");
            unlockBtnGray = unlockBtn.GetComponent<UIGrayBhr>();
        }

        /// <summary>
        /// Returns before touching any field when there is no player or no card config.
        /// </summary>
        public void SetData(int cardId, int slot) {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player) {
                return;
            }
            cardInfo = ConfigMgr.Instance.GetCard(cardId);
            if (cardInfo == null) {
                return;
            }
            int cardLvl = CommonLayerExtra.GetSelectCardLevel(cardId);

            this.cardId = cardId;
            this.slot = slot;
            // Defaults to 1. A sub slot overwrites it with the matching "baseLv", and
            // RefreshMainSkill overwrites it for slot 0.
            requiredLv = 1;
            if (slot == 0) {
                skillInfo = ConfigMgr.Instance.GetCardSkill(cardInfo.skill);
                coinTxt.text = LanguageMgr.Instance.GetValue("Upgrade");
            } else {
                if (null != cardInfo.subSkills) {
                    // Each subSkills entry maps a skill id to a dictionary wrapped in Dbase, and
                    // the first entry whose "slot" equals the slot wins. For slot 2, an entry with
                    // slot 2 and baseLv 5 gives requiredLv 5 and that key's skill config.
                    foreach (var pair in cardInfo.subSkills) {
                        var ob = new Dbase(pair.Value as Dictionary<string, object>);
                        if (ob.QueryInt("slot") == slot) {
                            requiredLv = ob.QueryInt("baseLv");
                            skillInfo = ConfigMgr.Instance.GetCardSkill(pair.Key);
                            break;
                        }
                    }
                }
            }

            if (skillInfo == null) {
                return;
            }
            // The skill level comes from the card id alone, so every slot uses the same level. For
            // slot 0, RefreshMainSkill writes the description again.
            int skillLevel = CommonLayerExtra.GetSelectCardSkillLevel(cardId);
            desc.text = DlgUtil.GetCardSkillDesc(cardId, skillLevel, player.GetSwordLevel(), false, slot); ;
            RefreshInfo();

            // skillInfo is non-null here because of the earlier return, so passive comes from the
            // config.
            bool passive = null != skillInfo ? skillInfo.passive : true;
            animBhr.SetIcon(passive ? "被动技能" : "主动技能");
            skillTypeTxt.text = passive ?
                LanguageMgr.Instance.GetValue("PassiveSkill") : LanguageMgr.Instance.GetValue("UnPassiveSkill");
            energy.sprite = DlgUtil.GetPropertyPowerImage(cardInfo.propertyType);
            // The energy icon and cost text are shown only for active skills.
            energy.gameObject.SetActive(!passive);
            energyText.gameObject.SetActive(!passive);
        }

        public void ResetAnimation() {
            if (null != animBhr) {
                animBhr.ResetState();
            }
        }

        private void RefreshInfo() {
            if (slot == 0) {
                RefreshMainSkill();
            } else {
                RefreshSubSkill();
            }
        }

        /// <summary>
        /// 刷新被动技能
        /// </summary>
        private void RefreshSubSkill() {
            var player = PlayerMgr.Instance.Player;
            if (null == player) {
                return;
            }
            int cardLvl = CommonLayerExtra.GetSelectCardLevel(cardId);

            // The flag is a bitmask with one bit per slot. With flag 6 (binary 110), slot 2 tests
            // 4 & 6 = 4 and counts as unlocked, while slot 3 tests 8 & 6 = 0 and counts as locked.
            // Both branches hide the unlock button; only the animation state differs.
            int skillFlag = CommonLayerExtra.GetSelectCardSkillFlag(cardId);
            bool skilled = (skillFlag & (1 << slot)) != 0;
            if (skilled) {
                // 已解锁
                unlockBtn.SetActive(false);
                animBhr.SetState((int)SkillUnlockAnimBhr.UnlockState.Normal);
            } else {
                // 等级不足
                unlockBtn.SetActive(false);
                animBhr.SetState((int)SkillUnlockAnimBhr.UnlockState.NotUnlocked);
            }
        }

        /// <summary>
        /// 刷新主动技能
        /// </summary>
        private void RefreshMainSkill() {
            var player = PlayerMgr.Instance.Player;
            if (null == player) {
                return;
            }
            if (cardInfo == null) {
                return;
            }
            int cardLvl = CommonLayerExtra.GetSelectCardLevel(cardId);
            // The maximum skill level is the number of upgrade-cost entries, or 1 when none are
            // set. Four entries give a maximum of 4.
            int skillMaxLvl = null != cardInfo.skillUpgradeCost ? cardInfo.skillUpgradeCost.Length : 1;
            int skillLevel = CommonLayerExtra.GetSelectCardSkillLevel(cardId);

            if (null != skillLvTxt) {
                skillLvTxt.text = skillLevel.ToString();
            }
            desc.text = DlgUtil.GetCardSkillDesc(cardId, skillLevel, player.GetSwordLevel(), false, slot);

            // The level requirement is indexed by the current skill level, which gives the
            // requirement for the next level. The energy cost below is indexed by skillLevel - 1.
            requiredLv = cardInfo.skillUpgradeLvRequired.SafeAccessArray(skillLevel);

            // skillInfo is the value stored by SetData. At skill level 2, the cost shown is entry
            // 1.
            if (null != cardInfo.cost && !skillInfo.passive) {
                int realCost = cardInfo.cost.SafeAccessArray(skillLevel - 1);
                energyText.text = realCost.ToString();
            } else {
                energyText.text = string.Empty;
            }

            // At skill level 2 of 4, the texts show "2/4"-style level info and the card level
            // needed for level 3. At the maximum, only the max label shows.
            if (skillLevel >= skillMaxLvl) {
                // 已满级
                unlockBtn.SetActive(false);

                mainSkillLvTxt.text = LanguageMgr.Instance.GetValue("IsMaxLevel");
                mainNeedCardLvTxt.gameObject.SetActive(false);
            } else {
                unlockBtn.SetActive(false);

                mainSkillLvTxt.text = LanguageMgr.Instance.FormatValue("SkillLevel", skillLevel, skillMaxLvl);
                mainNeedCardLvTxt.gameObject.SetActive(true);
                mainNeedCardLvTxt.text = LanguageMgr.Instance.FormatValue("NeedCardLevelEx", requiredLv, skillLevel + 1);
            }

            // The main skill always ends in the Normal animation state.
            animBhr.SetState((int)SkillUnlockAnimBhr.UnlockState.Normal);
        }
    }
}
