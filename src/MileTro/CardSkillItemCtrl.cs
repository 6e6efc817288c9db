/*
 * Drives one skill row of a card's detail panel: slot 0 is the card's main skill, which is
 * upgraded level by level, and any other slot is a sub-skill that is unlocked once. Awake caches
 * child widgets by name through UICtrlPair and wires the button. SetData must then run to load the
 * card and skill config and the player's state, and RefreshInfo sends the display work to the
 * main-skill or sub-skill refresh. The button checks locally, then sends request 4023 (main
 * upgrade) or 4020 (sub-skill unlock), and on success invokes onRefresh. For sub-skills that call
 * waits until the unlock animation reports completion. In PvP mode, levels and unlock state come
 * from CommonLayerExtra.GetPvpCardLevel instead of the owned card.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using Swift.Server;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class CardSkillItemCtrl : MonoBehaviour
    {
        /// <summary>
        /// Invoked right after a successful main-skill upgrade, and again when the unlock animation
        /// finishes, so the owner can rebuild its rows.
        /// </summary>
        public Action onRefresh;

        Text skillTypeTxt;
        Image energy;
        Text energyText;
        Text desc;
        GameObject unlockBtn;
        SkillUnlockAnimBhr animBhr;
        Text needLevel;
        Text needCoin;
        UIGrayBhr unlockBtnGray;
        TweenAlpha whiteFlash;
        Text coinTxt;
        Text skillLvTxt;
        Transform mainTipTrans;
        Text mainSkillLvTxt;
        Text mainNeedCardLvTxt;
        GameObject needLevelOb;
        GameObject needCoinOb;
        RectTransform scrollRect;
        GameObject unlockParticle;

        /// <summary>
        /// Only sub-skill rows resize the scroll view: the wide size is used once unlocked, and the
        /// narrower size leaves room for the unlock button while locked.
        /// </summary>
        Vector2 normalScrollSize = new Vector2(385, 88);
        Vector2 lockScrollSize = new Vector2(237, 88);
        /// <summary>
        /// At max level the need-card-level text is hidden, so the main tip moves 90 units right
        /// (from -85 to 5) to centre the remaining label.
        /// </summary>
        Vector3 mainTipNormalPos = new Vector3(-85f, -114.5f, 0);
        Vector3 mainTipMaxLvPos = new Vector3(5, -114.5f, 0);

        int slot;           // 0-主技能
        int cardId;
        /// <summary>
        /// For sub-skills, requiredLv and cost are read once from config in SetData. For the main
        /// skill, RefreshMainSkill recomputes them from the current skill level on every refresh.
        /// </summary>
        int requiredLv;
        int cost;

        CardSkillInfo skillInfo;
        CardInfo cardInfo;

        /// <summary>
        /// Chooses the PvP level source in every refresh, and is sent with the sub-skill unlock
        /// request.
        /// </summary>
        bool isPvp;

        public CardSkillItemCtrl()
        {
        }

        /// <summary>
        /// Looks up every widget by its name in UICtrlPair and subscribes to the animation's
        /// completion event, which later feeds OnUnlockAnimCompleted.
        /// </summary>
        void Awake()
        {
            var pair = GetComponent<UICtrlPair>();
            skillTypeTxt = pair.GetCtrlComponent<Text>("SkillText");
            energy = pair.GetCtrlComponent<Image>("Energy");
            energyText = pair.GetCtrlComponent<Text>("EnergyText");
            desc = pair.GetCtrlComponent<Text>("Desc");
            animBhr = pair.GetCtrlComponent<SkillUnlockAnimBhr>("UnlockAnim");
            animBhr.onUnlockCompleted += OnUnlockAnimCompleted;

            needLevel = pair.GetCtrlComponent<Text>("NeedLevel");
            needCoin = pair.GetCtrlComponent<Text>("NeedCoin");
            whiteFlash = pair.GetCtrlComponent<TweenAlpha>("WhiteFlash");
            scrollRect = pair.GetCtrlComponent<RectTransform>("Scroll View");
            unlockParticle = pair.GetCtrl("UnlockParticle");
            coinTxt = pair.GetCtrlComponent<Text>("CoinText");
            skillLvTxt = pair.GetCtrlComponent<Text>("SkillLv");
            mainTipTrans = pair.GetCtrlComponent<Transform>("MainTipOb");
            mainSkillLvTxt = pair.GetCtrlComponent<Text>("MainSkillLv");
            mainNeedCardLvTxt = pair.GetCtrlComponent<Text>("MainNeedLv");

            needLevelOb = needLevel.gameObject;
            // Uses the coin text's parent, so showing or hiding needCoinOb toggles the whole cost
            // group and not just the number.
            needCoinOb = needCoin.transform.parent.gameObject;

            unlockBtn = pair.GetCtrl("UnlockBtn");
            unlockBtnGray = unlockBtn.GetComponent<UIGrayBhr>();
            unlockBtn.GetComponent<Button>().onClick.AddListener(OnUnlockBtn);
        }

        public void SetData(int cardId, int slot, bool isPvp = false)
        {
            this.isPvp = isPvp;

            PlayerData player = PlayerMgr.Instance.Player;
            // With no player or no card config, the row returns early and keeps whatever it showed
            // before.
            if (player == null)
                return;

            cardInfo = ConfigMgr.Instance.GetCard(cardId);
            if (cardInfo == null)
                return;

            CardData card = player.Cards.GetCard(cardId);
            // A card the player does not own is shown at skill level 1 with its skills locked.
            int skillLv = card == null ? 1 : card.SkillLevel;

            // The skill level cap is the length of the upgrade-cost array, so five cost entries
            // allow level 5. It falls back to 1 when the card has no such array.
            int maxSkillLv = cardInfo.skillUpgradeCost != null ? cardInfo.skillUpgradeCost.Length : 1;
            int maxCardLv = GlobalConst.GetCardMaxLevel(cardInfo.rarity);
            bool isUnlock = card == null ? false : card.IsSkillUnlock(slot);
            if (isPvp)
            {
                CommonLayerExtra.GetPvpCardLevel(player, cardId, slot, out isUnlock, out skillLv, out maxSkillLv, out maxCardLv);
            }

            this.cardId = cardId;
            this.slot = slot;
            // Reset before the slot lookup, so a sub-skill slot with no matching config entry
            // keeps requiredLv 1 and cost 0.
            this.requiredLv = 1;
            cost = 0;
            if (slot == 0)
            {
                // 主技能
                skillInfo = ConfigMgr.Instance.GetCardSkill(cardInfo.skill);
                coinTxt.text = LanguageMgr.Instance.GetValue("Upgrade");
            }
            else
            {
                // 子技能
                if (cardInfo.subSkills != null)
                {
                    // subSkills maps a skill id to a dictionary holding slot, baseLv and
                    // unlockCost. The first entry whose slot matches is used.
                    foreach (var item in cardInfo.subSkills)
                    {
                        Dbase subSkill = new Dbase(item.Value as Dictionary<string, object>);

                        if (subSkill.QueryInt("slot") == slot)
                        {
                            requiredLv = subSkill.QueryInt("baseLv");
                            cost = subSkill.QueryInt("unlockCost");
                            skillInfo = ConfigMgr.Instance.GetCardSkill(item.Key);
                            break;
                        }
                    }
                }
                coinTxt.text = LanguageMgr.Instance.GetValue("Unlock");
            }

            // Without skill config, the text, energy icon and refresh steps below are skipped.
            if (skillInfo == null)
                return;

            if (skillInfo.disable)
            {
                needLevel.text = LanguageMgr.Instance.GetValue("WaitForOpen");
            }
            else
            {
                // For the main skill this text is replaced in RefreshMainSkill with the
                // requirement for the next level.
                needLevel.text = LanguageMgr.Instance.FormatValue("NeedCardLevel", requiredLv);
            }

            // For the main skill this description is rebuilt in RefreshMainSkill with the real
            // can-upgrade flag instead of false.
            desc.text = DlgUtil.GetCardSkillDesc(cardId, skillLv, PlayerUtil.GetSwordLevel(player), false, slot);

            RefreshInfo();

            // Passive skills show the passive icon and hide both the energy image and the energy
            // text.
            bool isPassive = skillInfo != null ? skillInfo.passive : true;
            animBhr.SetIcon(isPassive ? "被动技能" : "主动技能");
            skillTypeTxt.text = isPassive ? LanguageMgr.Instance.GetValue("PassiveSkill") : LanguageMgr.Instance.GetValue("UnPassiveSkill");
            energy.sprite = DlgUtil.GetPropertyPowerImage(cardInfo.propertyType);
            energy.gameObject.SetActive(!isPassive);
            energyText.gameObject.SetActive(!isPassive);
        }

        public void ResetAnimation()
        {
            if (null != animBhr)
            {
                animBhr.ResetState();
            }
        }

        /// <summary>
        /// Refreshes pick their branch from the slot stored by SetData, so SetData must have run
        /// first.
        /// </summary>
        void RefreshInfo()
        {
            if (slot == 0)
            {
                RefreshMainSkill();
            }
            else
            {
                RefreshSubSkill();
            }
        }

        /// <summary>
        /// Re-reads player and card state on every call instead of caching it, so it reflects
        /// changes made since SetData.
        /// </summary>
        void RefreshSubSkill()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player == null)
                return;

            if (cardInfo == null)
                return;

            CardData card = player.Cards.GetCard(cardId);
            int cardLv = card == null ? 1 : card.Level;
            int skillLv = card == null ? 1 : card.SkillLevel;
            int maxSkillLv = cardInfo.skillUpgradeCost != null ? cardInfo.skillUpgradeCost.Length : 1;
            int maxCardLv = GlobalConst.GetCardMaxLevel(cardInfo.rarity);
            bool isUnlock = card == null ? false : card.IsSkillUnlock(slot);
            if (isPvp)
            {
                cardLv = CommonLayerExtra.GetPvpCardLevel(player, cardId, slot, out isUnlock, out skillLv, out maxSkillLv, out maxCardLv);
            }

            needCoin.text = cost.ToString();
            // The cost turns red only when the level requirement is met but runes are short. For
            // example, with card level 10, required level 8, 50 runes and cost 100 it is red. With
            // card level 5 the cost group is hidden anyway and stays white.
            needCoin.color = cardLv >= requiredLv && player.Profile.Rune < cost ? Color.red : Color.white;

            // An unlocked sub-skill hides the button, widens the scroll view and sets animation
            // state 3; a locked one sets state 1.
            if (isUnlock)
            {
                unlockBtn.SetActive(false);
                scrollRect.sizeDelta = normalScrollSize;
                animBhr.SetState(3);
            }
            else
            {
                unlockBtn.SetActive(true);
                scrollRect.sizeDelta = lockScrollSize;
                animBhr.SetState(1);
                // A disabled skill shows the WaitForOpen text set in SetData, grays the button and
                // hides the cost.
                if (skillInfo.disable)
                {
                    // 未开放后续该技能功能
                    needLevelOb.SetActive(true);
                    unlockBtnGray.EnableGray(true);

                    needCoinOb.SetActive(false);
                }
                else
                {
                    // Below the required card level, the row shows the level requirement and a
                    // gray button. Once the level is reached, it shows the cost instead.
                    needLevelOb.SetActive(cardLv < requiredLv);
                    unlockBtnGray.EnableGray(cardLv < requiredLv);

                    needCoinOb.SetActive(cardLv >= requiredLv);
                }
            }
        }

        /// <summary>
        /// Recomputes level, requirement, cost, energy and tip layout for the main skill. The
        /// animation always ends in state 3, since a main skill has no locked state.
        /// </summary>
        void RefreshMainSkill()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player == null)
                return;

            if (cardInfo == null)
                return;

            CardData card = player.Cards.GetCard(cardId);
            int cardLv = card == null ? 1 : card.Level;
            int skillLv = card == null ? 1 : card.SkillLevel;
            int maxSkillLv = cardInfo.skillUpgradeCost != null ? cardInfo.skillUpgradeCost.Length : 1;
            int maxCardLv = GlobalConst.GetCardMaxLevel(cardInfo.rarity);
            bool isUnlock = card == null ? false : card.IsSkillUnlock(slot);
            if (isPvp)
            {
                cardLv = CommonLayerExtra.GetPvpCardLevel(player, cardId, slot, out isUnlock, out skillLv, out maxSkillLv, out maxCardLv);
            }
            // Both arrays are read at index skillLv, which holds the requirement and cost for the
            // next upgrade. At skill level 2, for example, index 2 is read.
            requiredLv = CombatUtil.SafeAccessArray<int>(cardInfo.skillUpgradeLvRequired, skillLv);
            cost = CombatUtil.SafeAccessArray<int>(cardInfo.skillUpgradeCost, skillLv);
            if (null != skillLvTxt)
            {
                skillLvTxt.text = skillLv.ToString();
            }

            needLevel.text = LanguageMgr.Instance.FormatValue("NeedCardLevel", requiredLv);
            needCoin.text = cost.ToString();
            needCoin.color = cardLv >= requiredLv && player.Profile.Rune < cost ? Color.red : Color.white;

            // Upgrading needs both the card level and enough runes. This flag is passed to the
            // description builder and gates the energy change preview.
            bool skillCanUp = cardLv >= requiredLv && player.Profile.Rune >= cost;
            desc.text = DlgUtil.GetCardSkillDesc(cardId, skillLv, PlayerUtil.GetSwordLevel(player), skillCanUp, slot);

            // Energy is shown only for active skills that have a cost table. The current cost is
            // read at skillLv - 1 because skill levels start at 1.
            if (cardInfo.cost != null && !skillInfo.passive)
            {
                int curEng = CombatUtil.SafeAccessArray<int>(cardInfo.cost, skillLv - 1);
                energyText.text = curEng.ToString();
                if (skillCanUp)
                {
                    // For example, with costs [3,3,4] at skill level 2, the current value is 3 and
                    // the next is 4. The text reads "3" followed by a non-breaking space and a
                    // green "+1". A negative delta already carries its minus sign, and a zero
                    // delta adds nothing.
                    int nextEng = CombatUtil.SafeAccessArray<int>(cardInfo.cost, skillLv);
                    int delta = nextEng - curEng;
                    if (delta != 0)
                    {
                        string sign = delta > 0 ? "+" + delta : delta.ToString();
                        energyText.text += string.Format("\u00A0<color=#00FF00>{0}</color>", sign);
                    }
                }
            }
            else
            {
                energyText.text = string.Empty;
            }

            // At the level cap, the button and the need-card-level text are hidden and the centred
            // IsMaxLevel label replaces the level counter.
            if (skillLv >= maxSkillLv)
            {
                // 满级了
                unlockBtn.SetActive(false);

                mainSkillLvTxt.text = LanguageMgr.Instance.GetValue("IsMaxLevel");

                mainNeedCardLvTxt.gameObject.SetActive(false);
                mainSkillLvTxt.alignment = TextAnchor.MiddleCenter;

                mainTipTrans.localPosition = mainTipMaxLvPos;
            }
            else
            {
                // Below the cap the cost group is always shown. The button is grayed only by the
                // card level requirement; rune shortfall shows through the red cost instead.
                unlockBtn.SetActive(true);

                needLevelOb.SetActive(false);
                needCoinOb.SetActive(true);

                unlockBtnGray.EnableGray(cardLv < requiredLv);

                mainSkillLvTxt.text = LanguageMgr.Instance.FormatValue("SkillLevel", skillLv, maxSkillLv);
                mainNeedCardLvTxt.gameObject.SetActive(true);
                // Shows the card level needed together with the skill level that would be reached,
                // skillLv + 1.
                mainNeedCardLvTxt.text = LanguageMgr.Instance.FormatValue("NeedCardLevelEx", requiredLv, skillLv + 1);
                mainSkillLvTxt.alignment = TextAnchor.MiddleRight;

                mainTipTrans.localPosition = mainTipNormalPos;
            }
            animBhr.SetState(3);
        }

        void OnUnlockBtn()
        {
            if (slot == 0)
            {
                UpgradeMainSkill();
            }
            else
            {
                UnlockSubSkill();
            }
        }

        /// <summary>
        /// Runs the shared local check first. A non-empty return value is a language key, shown as
        /// a warning, and no request is sent.
        /// </summary>
        void UpgradeMainSkill()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player == null)
                return;

            int needRune = 0;
            string errCode = CommonLayerExtra.CheckUpgradeSkill(player, cardId, out needRune);
            if (!string.IsNullOrEmpty(errCode))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(errCode));
                return;
            }

            // The particle object is switched off before the request so that switching it on after
            // success shows it again.
            unlockParticle.SetActive(false);

            Dbase req = new Dbase();
            req.Add("cardId", cardId);
            // On success, onRefresh runs at once and then the particle and sound play. On failure,
            // the server's description is localised and shown.
            GameSession.Instance.SendAsyn(4023, req, (resp) =>
            {
                if (RpcResponseUtil.IsSuccessAll(resp))
                {
                    if (null != onRefresh)
                    {
                        onRefresh();
                    }
                    unlockParticle.SetActive(true);
                    SoundMgr.Instance.PlayShot("unlockskill");
                }
                else
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(resp)));
                }
            }
            , true, 4000, false);
        }

        /// <summary>
        /// Same flow as the main upgrade, but the local check and the request also carry the slot
        /// and PvP flag.
        /// </summary>
        void UnlockSubSkill()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player == null)
                return;

            int needCoin = 0;
            string errCode = CommonLayerExtra.CheckUnlockSubSkill(player, cardId, slot, isPvp, out needCoin);
            if (!string.IsNullOrEmpty(errCode))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(errCode));
                return;
            }

            unlockParticle.SetActive(false);

            Dbase req = new Dbase();
            req.Add("cardId", cardId);
            req.Add("slot", slot);
            req.Add("isPvp", isPvp);
            // On success, only the white flash, animation state 2 and the sound play here.
            // onRefresh and the particle wait for OnUnlockAnimCompleted.
            GameSession.Instance.SendAsyn(4020, req, (resp) =>
            {
                if (RpcResponseUtil.IsSuccessAll(resp))
                {
                    if (null != whiteFlash)
                    {
                        whiteFlash.RePlay(true);
                    }
                    if (null != animBhr)
                    {
                        animBhr.SetState(2);
                    }
                    SoundMgr.Instance.PlayShot("unlockskill");
                }
                else
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(resp)));
                }
            }
            , true, 4000, false);
        }

        /// <summary>
        /// Raised by the unlock animation when it finishes, completing the sub-skill unlock started
        /// in UnlockSubSkill.
        /// </summary>
        void OnUnlockAnimCompleted()
        {
            unlockParticle.SetActive(true);
            if(null != onRefresh)
            {
                onRefresh();
            }
        }
    }
}
