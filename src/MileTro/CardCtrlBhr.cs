/*
 * Drives one card tile in a card list. Awake looks up the child controls by name through
 * UICtrlPair and routes pointer clicks, enters and exits to the public onClick, onPointEnter and
 * onPointExit delegates, while the unlock button opens a rune confirmation. SetData reads the
 * card's config and the player's owned CardData, then greys or restores the images and fills in
 * level, card-count progress, attack and skill-upgrade badges; RefreshData repeats this for the
 * stored CardId. SetLock and SetLimit instead present the tile as a locked slot, and SetLimit
 * stores the slot index that the unlock button later reads. Every field is filled in Awake, so
 * Awake must run before any other call.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using Ixvera.Gs;
using Ixvera.Common;

namespace MileTro
{
    public class CardCtrlBhr : MonoBehaviour
    {
        /// <summary>
        /// SetData assigns this before its early returns, so RefreshData can still redraw the same
        /// id even after a call made while no player was loaded.
        /// </summary>
        public int CardId { get; private set; }
        public bool IsLocked { get; private set; }

        public Action onClick;

        public Action onPointEnter;

        public Action onPointExit;

        public Action<int> onUnlock;

        private GameObject lockOb;

        private GameObject panel;

        private Transform panelTrans;

        private Image portraitImg;

        private Image qualityImg;

        private GameObject levelBack;

        private Text levelText;

        private Image progress;

        private Text progressText;

        private GameObject progressBar;

        private GameObject progressFull;

        private GameObject progressMax;

        private Text progressMaxText;

        private GameObject fullBar;

        private Image energyImg;

        private Text attackText;

        private GameObject attack;

        private Text unlockLvText;

        private GameObject skillUpgradingA;

        private GameObject skillUpgradingB;

        private GameObject skillUpgradingC;

        private GameObject limitOb;

        private GameObject limitBack;

        private Text limitText;

        private Button unlockBtn;

        private GameObject unlockBack;

        private Text unlockGem;

        private LockScaleBhr scaleBhr;

        /// <summary>
        /// The player's owned entry for CardId. It is null when the card is not owned, which
        /// switches SetData to the greyed, unowned layout.
        /// </summary>
        private CardData data;

        private CanvasGroup canvasGroup;

        private TweenRotation tweenRotate;

        private Image cardBackImg;

        /// <summary>
        /// Collected once in Awake with the default GetComponentsInChildren, so child images that
        /// are inactive at that moment are left out and are never greyed or restored by SetData.
        /// </summary>
        private Image[] allImgs;

        /// <summary>
        /// Set only by SetLimit. While it stays at 0, which is below the free slot count,
        /// OnClickUnlockBtn does nothing.
        /// </summary>
        private int slotIndex = 0;

        // Use this for initialization
        void Awake()
        {
            UICtrlPair pair = this.GetComponent<UICtrlPair>();
            this.cardBackImg = this.GetComponent<Image>();
            this.allImgs = this.GetComponentsInChildren<Image>();
            this.lockOb = pair.GetCtrl("Lock");
            this.panel = pair.GetCtrl("Panel");
            this.panelTrans = this.panel.transform;
            this.portraitImg = pair.GetCtrlComponent<Image>("Portrait");
            this.qualityImg = pair.GetCtrlComponent<Image>("Quality");
            this.levelBack = pair.GetCtrl("LevelBack");
            this.levelText = pair.GetCtrlComponent<Text>("Level");
            this.progress = pair.GetCtrlComponent<Image>("Progress");
            this.progressText = pair.GetCtrlComponent<Text>("ProgressText");
            this.progressFull = pair.GetCtrl("ProgressFull");
            this.progressMax = pair.GetCtrl("ProgressMax");
            this.progressMaxText = pair.GetCtrlComponent<Text>("ProgressMaxText");
            this.fullBar = pair.GetCtrl("FullBar");
            this.energyImg = pair.GetCtrlComponent<Image>("EnergyImg");
            this.attackText = pair.GetCtrlComponent<Text>("AttackText");
            this.skillUpgradingA = pair.GetCtrl("SkillUpgrading_A");
            this.skillUpgradingB = pair.GetCtrl("SkillUpgrading_B");
            this.skillUpgradingC = pair.GetCtrl("SkillUpgrading_C");
            this.limitOb = pair.GetCtrl("LimitOb");
            this.limitBack = pair.GetCtrl("LimitBack");
            this.limitText = pair.GetCtrlComponent<Text>("LimitText");
            this.unlockBtn = pair.GetCtrlComponent<Button>("UnlockBtn");
            this.unlockBack = pair.GetCtrl("UnlockBack");
            this.unlockGem = pair.GetCtrlComponent<Text>("UnlockGem");
            this.progressBar = pair.GetCtrl("ProgressBar");
            this.attack = pair.GetCtrl("Attack");
            this.unlockLvText = pair.GetCtrlComponent<Text>("UnlockLevel");
            this.scaleBhr = pair.GetCtrlComponent<LockScaleBhr>("Scale");
            this.canvasGroup = this.GetComponent<CanvasGroup>();
            this.tweenRotate = panel.GetComponent<TweenRotation>();

            // mouse event
            ClickTriggerListener.Get(this.gameObject).onPointerClick.AddListener(OnPanelClick);
            ClickTriggerListener.Get(this.panel).onPointerClick.AddListener(OnPanelClick);
            ClickTriggerListener.Get(this.gameObject).onPointerEnter.AddListener(OnPointerEnter);
            ClickTriggerListener.Get(this.gameObject).onPointerExit.AddListener(OnPointerExit);
            this.unlockBtn.onClick.AddListener(OnClickUnlockBtn);
        }

        /// <summary>
        /// Drops every callback so a tile that is reused for another purpose no longer calls the
        /// previous owner's handlers.
        /// </summary>
        public void Clear()
        {
            this.onClick = null;
            this.onUnlock = null;
            this.onPointEnter = null;
            this.onPointExit = null;
        }

        public void ForceScale()
        {
            if (null != this.scaleBhr)
            {
                this.scaleBhr.ForceScale();
            }
        }

        /// <summary>
        /// Scales the LockScaleBhr's own transform, not this card's. Its target is cleared first.
        /// </summary>
        public void ForceScale(Vector3 scale)
        {
            if (null != this.scaleBhr)
            {
                this.scaleBhr.target = null;
                this.scaleBhr.transform.localScale = scale;
            }
        }

        /// <summary>
        /// Only alpha changes, so the tile stays active and its CanvasGroup's raycast setting is
        /// untouched.
        /// </summary>
        public void Hide()
        {
            if (null != this.canvasGroup)
            {
                this.canvasGroup.alpha = 0f;
            }
        }

        public void Show()
        {
            if (null != this.canvasGroup)
            {
                this.canvasGroup.alpha = 1f;
            }
        }

        /// <summary>
        /// Stopping the tween also resets the panel's rotation to identity, so the card is not left
        /// frozen mid-tilt.
        /// </summary>
        public void Shake(bool shake)
        {
            if (null != this.tweenRotate)
            {
                this.tweenRotate.enabled = shake;

                if (!shake)
                {
                    this.panelTrans.rotation = Quaternion.identity;
                }
            }
        }

        /// <summary>
        /// The lock overlay and the panel are always set to opposite states. The activeSelf checks
        /// only skip redundant SetActive calls.
        /// </summary>
        public void SetLock(bool locked)
        {
            this.IsLocked = locked;

            if (this.lockOb.activeSelf != locked)
            {
                this.lockOb.SetActive(locked);
            }

            if (this.panel.activeSelf == locked)
            {
                this.panel.SetActive(!locked);
            }
        }

        /// <summary>
        /// Example: needLv 10, needRune 50, player level 12, runes 30. The level limit is hidden,
        /// the unlock button stays hidden, and the gem text shows the current 30 in red against 50.
        /// At player level 8 the limit text is shown instead. With no player the method returns
        /// before storing the slot.
        /// </summary>
        public void SetLimit(int needLv, int needRune, int slot)
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return;
            }

            this.slotIndex = slot;
            bool isLevelUnlocked = (player.Profile.Level >= needLv);
            bool isRuneUnlocked = (player.Profile.Rune >= needRune);
            this.limitBack.SetActive(!isLevelUnlocked);
            this.limitOb.SetActive(!isLevelUnlocked);
            if (!isLevelUnlocked)
            {
                this.limitText.text = LanguageMgr.Instance.FormatValue("LevelUnlock", needLv);
            }
            this.unlockBack.SetActive(isLevelUnlocked && isRuneUnlocked);
            this.unlockBtn.gameObject.SetActive(isLevelUnlocked && isRuneUnlocked);
            if (isRuneUnlocked)
            {
                this.unlockGem.text = needRune.ToString();
            }
            else
            {
                this.unlockGem.text = "<color=red>" + player.Profile.Rune + "</color>/" + needRune;
            }
        }

        public void RefreshData(bool isPvp = false)
        {
            SetData(CardId, isPvp);
        }

        /// <summary>
        /// Unlike SetLock, this method changes the panel's active state based only on whether the
        /// card config exists.
        /// </summary>
        public void SetData(int cardId, bool isPvp = false)
        {
            this.CardId = cardId;

            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return;
            }

            CardInfo info = ConfigMgr.Instance.GetCard(cardId);
            // An id with no config shows only the card back image and stops here.
            this.panel.SetActive(null != info);
            this.cardBackImg.enabled = null == info;
            if (info == null)
            {
                return;
            }

            // Owned cards are looked up by the id's string form.
            this.data = (CardData)player.Cards.Query(cardId.ToString());

            if (null != this.allImgs)
            {
                for (int i = 0; i < this.allImgs.Length; ++i)
                {
                    if (null == this.data)
                    {
                        DlgUtil.SetImageGray(this.allImgs[i]);
                    }
                    else
                    {
                        DlgUtil.SetImageNormal(this.allImgs[i]);
                    }
                }
            }

            if (null != this.levelBack)
            {
                this.levelBack.SetActive(null != data);
            }

            // An unowned card is treated as level 1 for the attack and skill defaults.
            int level = (null == data ? 1 : data.Level);
            int skillLv = (null == data ? 1 : data.SkillLevel);
            int skillMaxLv = (info.skillUpgradeCost == null ? 1 : info.skillUpgradeCost.Length);
            int levelMax = Ixvera.Common.GlobalConst.GetCardMaxLevel(info.rarity);
            bool isFree;
            if (isPvp)
            {
                // In PvP these out parameters overwrite level, skillLv, skillMaxLv and levelMax.
                // isFree is discarded.
                level = player.GetPvpCardLevel(cardId, 0, out isFree, out skillLv, out skillMaxLv, out levelMax);
            }
            if (null != this.levelText)
            {
                // The level number stays hidden for unowned cards, PvP included.
                this.levelText.gameObject.SetActive(null != data);
                this.levelText.text = (null == data ? string.Empty : level.ToString());
            }
            if (null != this.portraitImg)
            {
                this.portraitImg.sprite = CardsAtlas.Instance.GetSprite(cardId);
            }
            if (null != this.qualityImg)
            {
                this.qualityImg.sprite = DlgUtil.GetCardQualitySprite(cardId);
            }
            this.energyImg.sprite = DlgUtil.GetCardPropSprite(cardId);
            if (null != data)
            {
                this.progressBar.SetActive(true);
                this.attack.SetActive(true);
                this.unlockLvText.text = string.Empty;

                int totalNum = data.Count;
                int[] levelUpNeedCard = GlobalConst.GetUpgradeRequireCards(info.rarity);

                // The max branch uses the "Max" text in PvP and "FullLevel" otherwise. It never
                // indexes the upgrade table.
                if (level >= levelMax)
                {
                    this.progressMax.SetActive(true);
                    this.progressMaxText.gameObject.SetActive(true);

                    this.progressFull.SetActive(false);
                    this.fullBar.SetActive(false);
                    this.progressText.gameObject.SetActive(false);
                    if (isPvp)
                    {
                        this.progressMaxText.text = LanguageMgr.Instance.GetValue("Max");
                    }
                    else
                    {
                        this.progressMaxText.text = LanguageMgr.Instance.GetValue("FullLevel");
                    }
                }
                else
                {
                    // The level-1 entry is the count needed at the current level. For example,
                    // level 3 reads index 2.
                    int needNum = levelUpNeedCard[level - 1];

                    this.progressMax.SetActive(false);
                    this.progressMaxText.gameObject.SetActive(false);

                    this.progress.gameObject.SetActive((totalNum < needNum));
                    // Example: 7 owned of 10 needed gives a fill of 0.7, the plain bar, and
                    // "7/10". With 12 owned the fill is 1.2, which Image clamps to 1, the bar is
                    // swapped for the full indicators, and the text reads "12/10".
                    this.progress.fillAmount = 1.0f * totalNum / needNum;
                    this.progressFull.SetActive((totalNum >= needNum));
                    this.fullBar.SetActive((totalNum >= needNum));
                    this.progressText.gameObject.SetActive(true);
                    this.progressText.text = string.Format("{0}/{1}", totalNum, needNum);
                }

                SetExtraProp(info, level);
            }
            else
            {
                this.progressBar.SetActive(false);
                this.progressText.text = string.Empty;

                // For an unowned card, a difficulty-1 unlock stage the player has not reached
                // replaces the attack with a stage-number hint. Otherwise the level-1 attack is
                // shown.
                int needStageDif = GlobalConst.GetStageDifficulty(info.unlockStage);
                if (needStageDif == 1 && info.unlockStage > player.Profile.CurrentStage)
                {
                    this.attack.SetActive(false);
                    this.attackText.text = string.Empty;

                    int number = GlobalConst.GetStageNumber(info.unlockStage);
                    this.unlockLvText.text = LanguageMgr.Instance.FormatValue("CardUnlockStage", number);
                }
                else
                {
                    this.attack.SetActive(true);
                    this.unlockLvText.text = string.Empty;

                    SetExtraProp(info, 1);
                }
            }

            // State 2 shows badge A, 1 shows B and 3 shows C. Any other value hides all three.
            int skillState = DlgUtil.GetCardSkillState(cardId, isPvp);
            this.skillUpgradingA.SetActive(skillState == 2);
            this.skillUpgradingB.SetActive(skillState == 1);
            this.skillUpgradingC.SetActive(skillState == 3);
        }

        /// <summary>
        /// Takes the attack value for the given level from the "attack" int array in extraProps,
        /// reading index level-1. If the props or the array are missing, attackText keeps whatever
        /// text it already had.
        /// </summary>
        private void SetExtraProp(CardInfo info, int level)
        {
            if (null == info)
            {
                return;
            }

            var extraProps = info.extraProps;
            if (extraProps != null)
            {
                var attackInts = extraProps.QueryIntArray("attack");
                if (attackInts != null)
                {
                    int result = CombatUtil.SafeAccessArray(attackInts, level - 1);
                    this.attackText.text = result.ToString();
                }
            }
        }

        /// <summary>
        /// Slots below CardSlotInitCount return without a prompt. For higher slots, the index into
        /// the rune cost table is counted from the first paid slot. For example, with an initial
        /// count of 4, slot 6 reads CardSlotUnlockRequireRune[2].
        /// </summary>
        private void OnClickUnlockBtn()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }

            int freeUnlockCount = GlobalConst.CardSlotInitCount;
            if (this.slotIndex < freeUnlockCount)
            {
                return;
            }
            int paySlotIndex = this.slotIndex - freeUnlockCount;
            int needRune = GlobalConst.CardSlotUnlockRequireRune[paySlotIndex];
            string message = LanguageMgr.Instance.FormatValue("UnlockCardSlotTip", needRune);
            MessageBox.Confirm(message,
                yesAction: () =>
                {
                    // The lambda reads slotIndex when "yes" is chosen, so a SetLimit call made
                    // while the box is open changes which slot gets unlocked.
                    PlayerMgr.Instance.UnlockCardSlot(this.slotIndex);
                }
            );
        }

        private void OnPanelClick(PointerEventData data)
        {
            if (null != this.onClick)
            {
                this.onClick();
            }
        }

        /// <summary>
        /// OnPanelClick ignores its event argument, so passing null fires onClick exactly as a real
        /// click does.
        /// </summary>
        public void InvokeClick()
        {
            OnPanelClick(null);
        }

        private void OnPointerEnter(PointerEventData data)
        {
            if (null != this.onPointEnter)
            {
                this.onPointEnter();
            }
        }

        private void OnPointerExit(PointerEventData data)
        {
            if (null != this.onPointExit)
            {
                this.onPointExit();
            }
        }
    }
}
