/*
 * Shows a detail dialog for one card and plays its upgrade sequence. Awake resolves every control
 * by name once. SetData stores the card id, the allowed actions and the callbacks, then calls
 * SetInfo, which redraws level, progress toward the next level, costs, skills and attack from the
 * player's saved cards and the card config. An upgrade click checks locally with CheckUpgradeCard
 * and sends a server request; on success it runs the _RefreshData coroutine, which animates the
 * spent cards and then calls SetInfo again. Hiding the dialog resets all animation state.
 */
using System.Collections;
using Mer;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// Dialog script shown and hidden by DlgMgr under the name "CardInfoDlg"; it displays whichever
    /// card SetData was last given.
    /// </summary>
    public class CardInfoDlg : DlgScript
    {
        private Text caption;
        private Text qualityText;
        private Text levelText;
        private Image quality;
        private Image portrait;
        private Transform monster;
        private GameObject propNone;
        private GameObject propFire;
        private GameObject propIce;
        private GameObject mask;
        private Image progress;
        private Text progressText;
        private Text progressMaxText;
        private GameObject progressFull;
        private GameObject fullBar;
        private GameObject progressMax;
        private GameObject monsterItem;
        private GameObject propPrefab;
        private GameObject upgradeBtn;
        private GameObject equipBtn;
        private GameObject unEquipBtn;
        private Text coinText;
        private Text runeText;
        private Text attackTxt;
        private GameObject particleBeforeUp;
        private GameObject upgradeParticleWhite;
        private GameObject upgradeParticleBlue;
        private GameObject upgradeParticlePurple;
        private GameObject upgradeParticleOrange;

        private TweenScale panelTs;
        private TweenPosition runeTp;

        /// <summary>
        /// The card shown and which of the upgrade, equip and unequip buttons may appear; all of
        /// these are set only through SetData.
        /// </summary>
        private int cardId;
        private bool canUpgrade;
        private bool canEquip;
        private bool canUnEquip;
        /// <summary>
        /// Callbacks from the opener; any of them may be null, and each is checked before it is
        /// invoked.
        /// </summary>
        private System.Action onCloseEvent;
        private System.Action onEquipEvent;
        private System.Action onUnEquipEvent;

        /// <summary>
        /// Three skill slots filled in Awake from Skill_1 to Skill_3; each calls SetInfo back
        /// through onRefresh, so the whole dialog redraws when a skill changes.
        /// </summary>
        private CardSkillItemCtrl[] skills = new CardSkillItemCtrl[3];

        /// <summary>
        /// Level and owned card count as of the last SetInfo. _RefreshData reads them to draw the
        /// pre-upgrade bar, because SetInfo runs just before the upgrade request is sent.
        /// </summary>
        private int lastLevel;
        private int lastCardCount;

        /// <summary>
        /// When true, levels and maximums come from CommonLayerExtra.GetPvpCardLevel instead of the
        /// saved card data and the card's rarity, and the flag is also sent with the upgrade
        /// request.
        /// </summary>
        private bool isPvp;

        /// <summary>
        /// Looks up each control by name through the UICtrlPair on this object, so a control
        /// renamed in the prefab must be renamed here too. Both the Back area and CloseBtn route to
        /// OnCloseBtn.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            var ctrl = GetComponent<UICtrlPair>();
            panelTs = ctrl.GetCtrlComponent<TweenScale>("Panel");
            runeTp = ctrl.GetCtrlComponent<TweenPosition>("Rune");
            caption = ctrl.GetCtrlComponent<Text>("Caption");
            qualityText = ctrl.GetCtrlComponent<Text>("QualityText");
            levelText = ctrl.GetCtrlComponent<Text>("Level");
            monster = ctrl.GetCtrlComponent<Transform>("Monster");
            quality = ctrl.GetCtrlComponent<Image>("Quality");
            portrait = ctrl.GetCtrlComponent<Image>("Portrait");
            propNone = ctrl.GetCtrl("Prop_None");
            propFire = ctrl.GetCtrl("Prop_Fire");
            propIce = ctrl.GetCtrl("Prop_Ice");
            mask = ctrl.GetCtrl("Mask");
            attackTxt = ctrl.GetCtrlComponent<Text>("Attack");
            skills[0] = ctrl.GetCtrlComponent<CardSkillItemCtrl>("Skill_1");
            skills[1] = ctrl.GetCtrlComponent<CardSkillItemCtrl>("Skill_2");
            skills[2] = ctrl.GetCtrlComponent<CardSkillItemCtrl>("Skill_3");
            skills[0].onRefresh = SetInfo;
            skills[1].onRefresh = SetInfo;
            skills[2].onRefresh = SetInfo;
            progress = ctrl.GetCtrlComponent<Image>("Progress");
            progressText = ctrl.GetCtrlComponent<Text>("ProgressText");
            progressMaxText = ctrl.GetCtrlComponent<Text>("ProgressMaxText");
            progressFull = ctrl.GetCtrl("ProgressFull");
            progressMax = ctrl.GetCtrl("ProgressMax");
            fullBar = ctrl.GetCtrl("FullBar");
			ClickTriggerListener.Get(ctrl.GetCtrl("Back")).onPointerClick.AddListener((PointerEventData data) => { OnCloseBtn(); });
            ctrl.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            monsterItem = ctrl.GetCtrl("Monster");
            upgradeBtn = ctrl.GetCtrl("UpgradeBtn");
            equipBtn = ctrl.GetCtrl("EquipBtn");
            unEquipBtn = ctrl.GetCtrl("UnEquipBtn");
            coinText = ctrl.GetCtrlComponent<Text>("Coin");
            runeText = ctrl.GetCtrlComponent<Text>("RuneText");
            particleBeforeUp = ctrl.GetCtrl("ParticleBeforeUp");
            upgradeParticleWhite = ctrl.GetCtrl("CardGrade_01");
            upgradeParticleBlue = ctrl.GetCtrl("CardGrade_02");
            upgradeParticlePurple = ctrl.GetCtrl("CardGrade_03");
            upgradeParticleOrange = ctrl.GetCtrl("CardGrade_04");
            ctrl.GetCtrlComponent<Button>("UpgradeBtn").onClick.AddListener(OnUpgradeBtn);
            ctrl.GetCtrlComponent<Button>("EquipBtn").onClick.AddListener(OnEquipBtn);
            ctrl.GetCtrlComponent<Button>("UnEquipBtn").onClick.AddListener(OnUnEquipBtn);
            // Prepares the monster images' materials for the flash effect that
            // SetMonsterFlashAmount drives later in _RefreshData.
            SetMonsterMaterial();
        }

        /// <summary>
        /// Only cardId and canUpgrade are required; the other actions default to hidden, the
        /// callbacks to none and the mode to non-PvP. Every call overwrites all stored values and
        /// then redraws at once.
        /// </summary>
        public void SetData(int cardId, bool canUpgrade, bool canEquip = false, bool canUnEquip = false, System.Action onCloseEvent = null, System.Action onEquipEvent = null, System.Action onUnEquipEvent = null, bool isPvp = false)
        {
            this.cardId = cardId;
            this.canUpgrade = canUpgrade;
            this.canEquip = canEquip;
            this.canUnEquip = canUnEquip;
            this.onCloseEvent = onCloseEvent;
            this.onEquipEvent = onEquipEvent;
            this.onUnEquipEvent = onUnEquipEvent;
            this.isPvp = isPvp;
            SetInfo();
        }

        /// <summary>
        /// On show, the panel scale tween and the rune position tween replay from the start; on
        /// hide, every effect the upgrade sequence may have left on is turned off.
        /// </summary>
        protected override void OnSetActiveByStyle(bool active)
        {
            if (active)
            {
                panelTs.RePlay(true);
                runeTp.RePlay(true);
            }
            else
            {
                for (int i = 0; i < skills.Length; i++)
                    skills[i].ResetAnimation();
                // Hiding the dialog stops the upgrade coroutine mid-way, so the mask, particles
                // and flash are reset here.
                StopAllCoroutines();
                ItweenUtils.StopTween(gameObject);
                SetMonsterFlashAmount(0f);
                DisableAllPartical();
                mask.SetActive(false);
            }
        }

        /// <summary>
        /// Looks up how many cards the given level needs to advance and reports whether that level
        /// is already at or past the maximum. Below the maximum, count is entry level - 1 of the
        /// rarity's table and the result is false; at or above it, count is the table's last entry
        /// and the result is true. With a table {2, 4, 10} and a maximum of 4, level 2 yields 4 and
        /// false, while level 4 yields 10 and true. An unknown card or a negative level yields
        /// false with count 0.
        /// </summary>
        bool GetUpgradeRequireCards(int cardId, int level, bool isPvp, out int count)
        {
            count = 0;
            CardInfo card = ConfigMgr.Instance.GetCard(cardId);
            if (card == null)
                return false;
            if (level < 0)
                return false;
            var currLevel = 1;
            var currSkillLevel = 1;
            var maxLevel = GlobalConst.GetCardMaxLevel(card.rarity);
            var isZeroNormal = false;
            // In PvP the maximum is replaced by GetPvpCardLevel's last out value; the other out
            // values are not used below.
            if (isPvp)
                CommonLayerExtra.GetPvpCardLevel(PlayerMgr.Instance.Player, cardId, 0, out isZeroNormal, out currLevel, out currSkillLevel, out maxLevel);
            var requireCountProp = GlobalConst.GetUpgradeRequireCards(card.rarity);
            if (level >= maxLevel)
            {
                count = requireCountProp[requireCountProp.Length - 1];
                return true;
            }
            else
            {
                count = requireCountProp[level - 1];
                return false;
            }
        }

        /// <summary>
        /// Redraws the whole dialog from current data. It does nothing if there is no player, and
        /// it stops after updating the rune count if the card has no config entry. A card the
        /// player does not own is shown at level 1 with 0 cards.
        /// </summary>
        void SetInfo()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player) return;

            runeText.text = "" + player.Profile.Rune;

            // Saved cards are keyed by the id as a string.
            CardData cardData = (CardData)player.Cards.Query("" + cardId);
            CardInfo cardInfo = ConfigMgr.Instance.GetCard(cardId);
            if (null == cardInfo) return;

            var currLevel = null == cardData ? 1 : cardData.Level;
            var currSkillLevel = null == cardData ? 1 : cardData.SkillLevel;
            var skillMaxLevel = cardInfo.skillUpgradeCost != null ? cardInfo.skillUpgradeCost.Length : 1;
            var maxLevel = GlobalConst.GetCardMaxLevel(cardInfo.rarity);
            var isZeroNormal = false;
            // In PvP, the returned level and the skill and maximum values from GetPvpCardLevel
            // replace the ones taken from saved data and rarity.
            if (isPvp)
                currLevel = CommonLayerExtra.GetPvpCardLevel(player, cardId, 0, out isZeroNormal, out currSkillLevel, out skillMaxLevel, out maxLevel);
            lastLevel = currLevel;
            var count = cardData != null ? cardData.Count : 0;
            lastCardCount = count;
            caption.text = LanguageMgr.Instance.GetValue(cardInfo.name);
            qualityText.text = DlgUtil.GetCardQualityDesc(cardInfo.rarity);
            quality.sprite = DlgUtil.GetCardQualitySprite(cardId);
            propNone.SetActive(PropertyType.None == cardInfo.propertyType);
            propFire.SetActive(PropertyType.Fire == cardInfo.propertyType);
            propIce.SetActive(PropertyType.Ice == cardInfo.propertyType);
            levelText.text = currLevel.ToString();
            var maxCount = 0;
            // False means the card is below its maximum, so a count toward the next level is
            // shown. For example, 3 of 4 cards gives a fill of 0.75 and "3/4" with the bar
            // visible; 5 of 4 hides the bar, shows both full markers and reads "5/4".
            if (!GetUpgradeRequireCards(cardId, currLevel, isPvp, out maxCount))
            {
                progressMax.SetActive(false);
                progress.gameObject.SetActive(count < maxCount);
                progress.fillAmount = 1f * count / maxCount;
                progressFull.SetActive(count >= maxCount);
                fullBar.SetActive(count >= maxCount);
                progressText.gameObject.SetActive(true);

                progressText.text = string.Format("{0}/{1}", count, maxCount);
            }
            else
            {
                // At the maximum, the counter is replaced by a fixed label whose text key differs
                // between PvP and normal mode.
                progressMax.SetActive(true);
                progressFull.SetActive(false);
                fullBar.SetActive(false);
                progressText.gameObject.SetActive(false);
                if (isPvp)
                    progressMaxText.text = LanguageMgr.Instance.GetValue("Max");
                else
                    progressMaxText.text = LanguageMgr.Instance.GetValue("FullLevel");
            }

            portrait.sprite = CardsAtlas.Instance.GetSprite(cardId);

            var currSkillCost = 0;
            var nextSkillCost = 0;
            var skillOperation = CommonLayerExtra.CheckUpgradeCard(player, cardId, isPvp, out currSkillCost, out nextSkillCost);
            // True only for an owned card whose upgrade check did not report maximum level or too
            // few cards; it decides whether the next level's attack gain is previewed.
            var isExistCardData = null != cardData && skillOperation != "CardIsMaxLevel" && skillOperation != "NoEnoughCardToUpgrade";

            for(var index = 0; index < skills.Length; ++index)
            {
                if(null != skills[index])
                    skills[index].SetData(cardId, index, isPvp);
            }

            int[] requireCoins = GlobalConst.GetUpgradeRequireCoins(cardInfo.rarity);
            int[] requireCardCounts = GlobalConst.GetUpgradeRequireCards(cardInfo.rarity);
            var currCoin = 0;
            var currCount = 0;
            // Cost lookups use level - 1 as the index and run only below the maximum, so the coin
            // text keeps its previous value on a maxed card, where the upgrade button is hidden
            // anyway. The button is grayed, not hidden, when either coins or cards fall short.
            if(currLevel < maxLevel)
            {
                currCoin = requireCoins[currLevel - 1];
                currCount = requireCardCounts[currLevel - 1];
                coinText.text = "" + currCoin;
                var isGray = player.Profile.Coin < currCoin || count < currCount;
                upgradeBtn.GetComponent<UIGrayBhr>().EnableGray(isGray);
            }
            upgradeBtn.SetActive(canUpgrade && currLevel < maxLevel);
            equipBtn.SetActive(canEquip);
            unEquipBtn.SetActive(canUnEquip);

            var extraProps = cardInfo.extraProps;
            if(null != extraProps)
            {
                // Attack values are stored per level, so level 2 reads index 1 and previews index
                // 2. With attack {10, 15, 22} at level 2, the text becomes "+15" followed by a
                // green "+7", the gain 22 - 15; a gain of zero or less adds nothing.
                var currIndex = currLevel - 1;
                var nextIndex = currLevel;

                var attacks = extraProps.QueryIntArray("attack");
                if(null != attacks)
                {
                    var currAttack = attacks.SafeAccessArray(currIndex);
                    var finalAttackText = "+" + currAttack;
                    if(isExistCardData)
                    {
                        var nextAttack = attacks.SafeAccessArray(nextIndex);
                        if(nextAttack - currAttack > 0)
                        {
                            finalAttackText += string.Format(" <color=#00FF00>+{0}</color>", nextAttack - currAttack);
                        }
                    }
                    attackTxt.text = finalAttackText;
                }
            }
        }

        /// <summary>
        /// Applies DlgUtil.SetImageFlash to the Image on the monster object and on each of its
        /// direct children; deeper descendants are not visited.
        /// </summary>
        void SetMonsterMaterial()
        {
            Image tImg = monster.GetComponent<Image>();
            if (null != tImg)
            {
                DlgUtil.SetImageFlash(tImg);
            }
            foreach (Transform child in monster)
            {
                tImg = child.GetComponent<Image>();
                if (null != tImg)
                {
                    DlgUtil.SetImageFlash(tImg);
                }
            }
        }

        /// <summary>
        /// Sets the "_FlashAmount" material value on the same images SetMonsterMaterial prepared,
        /// from 0 for no flash up to 1 at the peak of the flash tweens.
        /// </summary>
        void SetMonsterFlashAmount(float amount)
        {
            Image tImg = monster.GetComponent<Image>();
            if (null != tImg)
            {
                tImg.material.SetFloat("_FlashAmount", amount);
            }
            foreach (Transform child in monster)
            {
                tImg = child.GetComponent<Image>();
                if (null != tImg)
                {
                    tImg.material.SetFloat("_FlashAmount", amount);
                }
            }
        }

        /// <summary>
        /// Runs the opener's close callback before hiding the dialog through DlgMgr.
        /// </summary>
        void OnCloseBtn()
        {
            if (null != onCloseEvent)
                onCloseEvent();
            DlgMgr.Instance.EnableDlg("CardInfoDlg", false);
        }

        /// <summary>
        /// Validates locally first: CheckUpgradeCard returns an empty string when the upgrade may
        /// proceed, and otherwise a text key that is shown as a warning. When the check passes,
        /// SetInfo runs before the request so that lastLevel and lastCardCount hold the pre-upgrade
        /// state the animation starts from.
        /// </summary>
        void OnUpgradeBtn()
        {
            if (null == PlayerMgr.Instance.Player)
                return;
            var currSkillCost = 0;
            var nextSkillCost = 0;
            var skillOperation = CommonLayerExtra.CheckUpgradeCard(PlayerMgr.Instance.Player, cardId, isPvp, out currSkillCost, out nextSkillCost);
            if(!string.IsNullOrEmpty(skillOperation))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(skillOperation));
                return;
            }
            SetInfo();
            Dbase dbase = new Dbase();
            dbase.Add("card", cardId);
            dbase.Add("isPvp", isPvp);
            GameSession.Instance.SendAsyn(4002, dbase, (RpcRequestCallback)((Dbase response) =>
            {
                if(!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                    return;
                }
                // The response may arrive after the dialog is gone, so the animation runs only if
                // DlgMgr still finds it.
                if(null != DlgMgr.Instance.FindDlg("CardInfoDlg"))
                {
                    RefreshData();
                }
            }), true, 4000, false);
        }

        /// <summary>
        /// Stops any sequence already running, so a second upgrade restarts the animation instead
        /// of overlapping it.
        /// </summary>
        void RefreshData()
        {
            StopAllCoroutines();
            StartCoroutine(_RefreshData());
        }

        /// <summary>
        /// Plays the upgrade sequence, then settles on fresh data. Effects, flash and tweens from a
        /// previous run are cleared first, and the mask stays on until the main steps finish. Waits
        /// of 0.01, 0.5, 0.5, 0.08 and 0.15 seconds put its removal at 1.24 seconds, just after the
        /// 1.2 second drain of the bar ends at 1.21.
        /// </summary>
        IEnumerator _RefreshData()
        {
            DisableAllPartical();
            SetMonsterFlashAmount(0f);
            ItweenUtils.StopTween(gameObject);
            mask.SetActive(true);
            yield return new WaitForSeconds(0.01f);
            SoundMgr.Instance.PlayShot("break");
            progress.gameObject.SetActive(true);
            progressFull.SetActive(false);
            fullBar.SetActive(false);
            var maxCount = 0;
            // The drain uses the requirement of the pre-upgrade level, and the count shown falls
            // with the bar. With lastCardCount 6 and maxCount 4, the text reads 6/4 at t = 1, 4/4
            // at t = 0.5 and 2/4 at t = 0.
            GetUpgradeRequireCards(cardId, lastLevel, isPvp, out maxCount);
            ItweenUtils.Value1To0(gameObject, 1.2f, (t) => {
                progress.fillAmount = t;
                var count = lastCardCount - Mathf.FloorToInt(maxCount * (1f - t));
                progressText.text = string.Format("{0}/{1}", count, maxCount);
            }).Start();
            if (null != particleBeforeUp)
            {
                particleBeforeUp.SetActive(true);
            }
            yield return new WaitForSeconds(0.5f);

            // The flash rises to full over 0.5 seconds and then falls back over the next 0.5,
            // while the monster scales up and back within 0.08 seconds.
            ItweenUtils.Value0To1(gameObject, 0.5f, (t) => {
                SetMonsterFlashAmount(t);
            }).Start();
            yield return new WaitForSeconds(0.5f);
            ItweenUtils.Value1To0(gameObject, 0.5f, (t) => {
                SetMonsterFlashAmount(t);
            }).Start();
            SoundMgr.Instance.PlayShot("progress");
            monsterItem.GetComponent<TweenScale>().PlayForward();
            yield return new WaitForSeconds(0.08f);
            monsterItem.GetComponent<TweenScale>().PlayReverse();
            CardInfo cardInfo = ConfigMgr.Instance.GetCard(cardId);
            if (null != cardInfo)
            {
                // Rarities 1 to 4 each light their own effect; any other rarity plays none.
                switch (cardInfo.rarity)
                {
                    case 1:
                        upgradeParticleWhite.SetActive(true);
                        break;
                    case 2:
                        upgradeParticleBlue.SetActive(true);
                        break;
                    case 3:
                        upgradeParticlePurple.SetActive(true);
                        break;
                    case 4:
                        upgradeParticleOrange.SetActive(true);
                        break;
                }
            }
            yield return new WaitForSeconds(0.15f);
            mask.SetActive(false);

            // With cards left, the bar refills over 0.3 seconds from empty to the share of the new
            // level's requirement, clamped to at most full, and SetInfo then redraws; with none
            // left, SetInfo runs at once. For instance, 2 cards against a new requirement of 4
            // fills the bar to half.
            var cardData = PlayerMgr.Instance.Player.Cards.GetCard(cardId);
            if (null != cardData && cardData.Count > 0)
            {
                int count = cardData.Count;
                int maxCount2 = 0;
                GetUpgradeRequireCards(cardId, cardData.Level, isPvp, out maxCount2);
                var p = Mathf.Clamp01((float)count / (float)maxCount2 * 1f);
                ItweenUtils.Value0To1(gameObject, 0.3f, (float t) => {
                    progress.fillAmount = p * t;
                }).OnComplete(() => {
                    SetInfo();
                }).Start();
            }
            else
            {
                SetInfo();
            }
        }

        /// <summary>
        /// Each effect object is checked for null, so one missing from the prefab is simply
        /// skipped.
        /// </summary>
        void DisableAllPartical()
        {
            if(null != particleBeforeUp)
            {
                particleBeforeUp.SetActive(false);
            }
            if (null != upgradeParticleWhite)
            {
                upgradeParticleWhite.SetActive(false);
            }
            if (null != upgradeParticleBlue)
            {
                upgradeParticleBlue.SetActive(false);
            }
            if (null != upgradeParticlePurple)
            {
                upgradeParticlePurple.SetActive(false);
            }
            if (null != upgradeParticleOrange)
            {
                upgradeParticleOrange.SetActive(false);
            }
        }

        /// <summary>
        /// Runs only the equip callback, not the close callback, before hiding the dialog.
        /// </summary>
        void OnEquipBtn()
        {
            if (null != onEquipEvent)
                onEquipEvent();
            DlgMgr.Instance.EnableDlg("CardInfoDlg", false);
        }

        /// <summary>
        /// Unlike equip, this runs the unequip callback and then the close callback before hiding
        /// the dialog.
        /// </summary>
        void OnUnEquipBtn()
        {
            if (null != onUnEquipEvent)
                onUnEquipEvent();
            if (null != onCloseEvent)
                onCloseEvent();
            DlgMgr.Instance.EnableDlg("CardInfoDlg", false);
        }

    }
}
