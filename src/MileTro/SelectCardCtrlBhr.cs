/*
 * Drives one card slot in a card-selection view. Awake resolves the named child controls through
 * UICtrlPair once. SetData then fills the portrait, quality, energy icon, level, progress and
 * attack value from the card config and the selected-card level. SetLock swaps a lock overlay and
 * the card panel independently of SetData, and IsLocked only records the last value passed to it.
 * Clicks on the root object or the panel, and calls to InvokeClick, all reach the single onClick
 * delegate through OnPanelClick.
 */
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro {
    public class SelectCardCtrlBhr : MonoBehaviour {

        public int CardId { get; private set; }

        public bool IsLocked { get; private set; }

        /// <summary>
        /// Single handler set by the owner. Clear sets it back to null, and OnPanelClick skips the
        /// call while it is null.
        /// </summary>
        public Action onClick;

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

        private GameObject limitOb;
        private GameObject limitBack;
        private Text limitText;

        private Button unlockBtn;
        private GameObject unlockBack;
        private Text unlockGem;

        private LockScaleBhr scaleBhr;
        private CardData data;
        private CanvasGroup canvasGroup;
        private TweenRotation tweenRotate;
        private Image cardBackImg;

        private int slotIndex = 0;

        /// <summary>
        /// panelTrans and tweenRotate are read from panel, so the "Panel" control must resolve
        /// before those lines run.
        /// </summary>
        private void Awake() {
            UICtrlPair ctrlPair = GetComponent<UICtrlPair>();

            cardBackImg = this.GetComponent<Image>();
            lockOb = ctrlPair.GetCtrl("Lock");
            panel = ctrlPair.GetCtrl("Panel");
            panelTrans = panel.transform;
            portraitImg = ctrlPair.GetCtrlComponent<Image>("Portrait");
            qualityImg = ctrlPair.GetCtrlComponent<Image>("Quality");
            levelBack = ctrlPair.GetCtrl("LevelBack");
            levelText = ctrlPair.GetCtrlComponent<Text>("Level");
            progress = ctrlPair.GetCtrlComponent<Image>("Progress");
            progressText = ctrlPair.GetCtrlComponent<Text>("ProgressText");
            progressFull = ctrlPair.GetCtrl("ProgressFull");
            progressMax = ctrlPair.GetCtrl("ProgressMax");
            progressMaxText = ctrlPair.GetCtrlComponent<Text>("ProgressMaxText");
            fullBar = ctrlPair.GetCtrl("FullBar");
            energyImg = ctrlPair.GetCtrlComponent<Image>("EnergyImg");
            attackText = ctrlPair.GetCtrlComponent<Text>("AttackText");

            limitOb = ctrlPair.GetCtrl("LimitOb");
            limitBack = ctrlPair.GetCtrl("LimitBack");
            limitText = ctrlPair.GetCtrlComponent<Text>("LimitText");

            unlockBack = ctrlPair.GetCtrl("UnlockBack");
            unlockGem = ctrlPair.GetCtrlComponent<Text>("UnlockGem");
            progressBar = ctrlPair.GetCtrl("ProgressBar");
            attack = ctrlPair.GetCtrl("Attack");
            unlockLvText = ctrlPair.GetCtrlComponent<Text>("UnlockLevel");

            scaleBhr = ctrlPair.GetCtrlComponent<LockScaleBhr>("Scale");
            canvasGroup = GetComponent<CanvasGroup>();
            tweenRotate = panel.GetComponent<TweenRotation>();

            // Both the root object and the panel forward clicks. A click on the plain card back,
            // shown when the card has no config, still fires onClick.
            ClickTriggerListener.Get(gameObject).onPointerClick.AddListener(OnPanelClick);
            ClickTriggerListener.Get(panel).onPointerClick.AddListener(OnPanelClick);
        }

        public void Clear() {
            onClick = null;
        }

        /// <summary>
        /// The activeSelf checks skip SetActive when an object is already in the requested state.
        /// The overlay and the panel are always left in opposite states. SetData later sets the
        /// panel from config presence without reading IsLocked, so the call order decides the final
        /// panel visibility.
        /// </summary>
        public void SetLock(bool locked) {
            IsLocked = locked;
            if (lockOb.activeSelf != locked) {
                lockOb.SetActive(locked);
            }
            if (panel.activeSelf == locked) {
                panel.SetActive(!locked);
            }
        }

        public void SetData(int cardId) {
            // CardId is stored before the player check, so it holds the new id even when nothing
            // is drawn.
            CardId = cardId;

            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player) {
                return;
            }

            CardInfo info = ConfigMgr.Instance.GetCard(cardId);

            // With a config, the panel shows and the root card-back image hides. Without one, the
            // reverse happens and the method stops before touching level, progress or attack.
            panel.SetActive(null != info);
            cardBackImg.enabled = null == info;
            if (null == info) {
                // 卡牌未解锁
                return;
            }

            // 卡牌等级
            int cardLvl = CommonLayerExtra.GetSelectCardLevel(cardId);
            // The maximum level depends only on rarity.
            int cardMaxLvl = GlobalConst.GetCardMaxLevel(info.rarity);
            levelText.text = cardLvl.ToString();

            // 头像
            if (null != portraitImg) {
                portraitImg.sprite = CardsAtlas.Instance.GetSprite(cardId);
            }

            // 稀有度
            if (null != qualityImg) {
                qualityImg.sprite = DlgUtil.GetCardQualitySprite(cardId);
            }

            // 能量属性
            energyImg.sprite = DlgUtil.GetCardPropSprite(cardId);

            progressBar.SetActive(true);
            attack.SetActive(true);
            unlockLvText.text = string.Empty;

            // 卡牌经验
            int cardExp = 0;

            // 升级需求
            int[] cardLevelUps = GlobalConst.GetUpgradeRequireCards(info.rarity);

            // 已满级
            if (cardLvl >= cardMaxLvl) {
                // At or above the maximum level, the max label replaces the progress text and both
                // full markers are hidden. The progress image is not toggled in this branch.
                progressMax.SetActive(true);
                progressMaxText.gameObject.SetActive(true);

                progressFull.SetActive(false);
                fullBar.SetActive(false);

                progressText.gameObject.SetActive(false);

                progressMaxText.text = LanguageMgr.Instance.GetValue("FullLevel");
            } else {
                // The requirement list is indexed by cardLvl - 1, so level 1 reads entry 0, the
                // requirement for reaching level 2. This needs cardLvl of at least 1 and an entry
                // for every level below the maximum.
                int levelRequiredCardExp = cardLevelUps[cardLvl - 1];

                progressMax.SetActive(false);
                progressMaxText.gameObject.SetActive(false);

                // cardExp is always 0 here. With a requirement of 2, the bar shows with fill 0,
                // the full markers stay hidden, and the text reads "0/2".
                progress.gameObject.SetActive(cardExp < levelRequiredCardExp);
                progress.fillAmount = 1.0f * cardExp / levelRequiredCardExp;

                progressFull.SetActive(cardExp >= levelRequiredCardExp);
                fullBar.SetActive(cardExp >= levelRequiredCardExp);

                progressText.gameObject.SetActive(true);
                progressText.text = string.Format("{0}/{1}", cardExp, levelRequiredCardExp);
            }

            SetExtraProp(info, cardLvl);
        }

        /// <summary>
        /// Reads the "attack" int array from extraProps and shows entry level - 1 through
        /// SafeAccessArray, so level 3 reads index 2. When props or the array is missing,
        /// attackText keeps its previous text.
        /// </summary>
        private void SetExtraProp(CardInfo info, int level) {
            if (null == info) {
                return;
            }

            var props = info.extraProps;
            if (null != props) {
                var attackProps = props.QueryIntArray("attack");
                if (null != attackProps) {
                    int attackValue = attackProps.SafeAccessArray(level - 1);
                    attackText.text = attackValue.ToString();
                }
            }
        }

        private void OnPanelClick(PointerEventData data) {
            if (null != onClick) {
                onClick();
            }
        }

        /// <summary>
        /// 手动触发onClick
        /// </summary>
        public void InvokeClick() {
            // Passes null event data; OnPanelClick never reads its argument.
            OnPanelClick(null);
        }
    }
}
