/*
 * Shows the details of one campaign stage next to the player's selected combat card group, and
 * handles the stage actions: switching card groups, starting combat, mopping up, resetting the
 * card-drop count, and opening the rank, achievement, card-info and effect dialogs. Awake caches
 * every control by name and builds a fixed pool of card items once, and SetData then fills the
 * view for a stage number. While the dialog is active it subscribes to player-data sync and
 * manager events, so card, stage or profile changes refresh only the matching part of the view.
 * Stage config is looked up again from the stage number and the current difficulty in most
 * handlers, and server replies for mop-up and reset update the view from their callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using Swift.Server;

namespace MileTro
{
    /// <summary>
    /// Dialog script for one stage. SetData must be called before the action handlers do anything
    /// useful, because they all depend on stageNumber.
    /// </summary>
    public class StageViewDlg : DlgScript
    {
        GameObject bottom;
        GameObject panel;
        GameObject equipPanel;
        GameObject backOb;
        Image specialIcon1;
        Image specialIcon2;
        Text heartCost;
        Image propImg;
        Image playerPortraitImg;
        Text myRankText;
        GameObject starContent;
        Image star1;
        Image star2;
        Image star3;
        GameObject resetBtn;
        Text cardTimes;
        Image stageImg;
        Text stageType;
        Image quality;
        Image portrait;
        Image cardProp;
        Text bestLabel;
        Text recommandCombatEffectivenessText;
        Text myCombatEffectivenessText;
        Image startBtnImg;
        Text stageLimit;
        UIToggleGroup toggleGroup;
        GameObject goodsItem;
        GameObject startText;
        GameObject startStar;
        Text startStarText;
        Image startStarFillImg;
        GameObject achievementBtn;
        Transform cardGridParent;
        GameObject mopupBtn;
        Text clearTickCount;
        Text caption;
        Text nameText;

        /// <summary>
        /// Stage number within a difficulty. It is paired with
        /// PlayerMgr.Instance.CurrentStageDiffculty through GetStageIndex to get the config index
        /// used for lookups and requests.
        /// </summary>
        int stageNumber = 0;
        /// <summary>
        /// Set only in SetData. The rank, achievement-visibility, round-limit and monster-effect
        /// handlers read this cached copy, while the other methods look the stage up again.
        /// </summary>
        StageInfo stageInfo;
        /// <summary>
        /// 1-based group number. It matches toggle position plus one, and its string form is the
        /// key passed to EquipingCards.Query.
        /// </summary>
        int currentSelectCardGroup = 0;

        /// <summary>
        /// Rebuilt on every SetCardInfo call; it holds the pooled items that show an equipped card
        /// so they can be faded in together.
        /// </summary>
        List<GameObject> equipCardLst = new List<GameObject>();
        /// <summary>
        /// Maps an equipped card id to the pooled item that shows it, so a card sync refreshes just
        /// that item. Only the first slot holding a given id is recorded.
        /// </summary>
        Dictionary<int, CardCtrlBhr> cardCtrls = new Dictionary<int, CardCtrlBhr>();
        /// <summary>
        /// Fixed array of Max_Cards_In_Combat items, created once in Awake and reused for every
        /// group and stage.
        /// </summary>
        GameObject[] cardPool;

        /// <summary>
        /// Both values are cached so that OnStartBtn can compare them without recomputing;
        /// ShowCombatEffectiveness and SetMonsterInfo keep them current.
        /// </summary>
        int myCombatEffectiveness = 0;
        int recommandCombatEffectiveness = 0;
        int maxCardGroup;

        /// <summary>
        /// Resolves every control by its name in UICtrlPair and wires the click handlers. All later
        /// methods read these fields, so this must run before SetData.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            UICtrlPair ctrlPair = this.GetComponent<UICtrlPair>();

            panel = ctrlPair.GetCtrl("Panel");
            bottom = ctrlPair.GetCtrl("Bottom");
            equipPanel = ctrlPair.GetCtrl("EquipCardPanel");

            caption = ctrlPair.GetCtrlComponent<Text>("Caption");
            nameText = ctrlPair.GetCtrlComponent<Text>("Name");

            backOb = ctrlPair.GetCtrl("Back");

            specialIcon1 = ctrlPair.GetCtrlComponent<Image>("SpecialIcon_1");
            specialIcon2 = ctrlPair.GetCtrlComponent<Image>("SpecialIcon_2");

            starContent = ctrlPair.GetCtrl("StarContent");
            ClickTriggerListener.Get(starContent).onPointerClick.AddListener((PointerEventData d) => { OnStarContentClick(); });

            star1 = ctrlPair.GetCtrlComponent<Image>("Star1");
            star2 = ctrlPair.GetCtrlComponent<Image>("Star2");
            star3 = ctrlPair.GetCtrlComponent<Image>("Star3");
            propImg = ctrlPair.GetCtrlComponent<Image>("Prop");
            heartCost = ctrlPair.GetCtrlComponent<Text>("HeartCost");
            recommandCombatEffectivenessText = ctrlPair.GetCtrlComponent<Text>("RecommandCombatEffectiveness");
            myCombatEffectivenessText = ctrlPair.GetCtrlComponent<Text>("MyCombatEffectiveness");
            playerPortraitImg = ctrlPair.GetCtrlComponent<Image>("PlayerPortrait");
            myRankText = ctrlPair.GetCtrlComponent<Text>("MyRank");
            cardTimes = ctrlPair.GetCtrlComponent<Text>("CardTimes");
            stageImg = ctrlPair.GetCtrlComponent<Image>("StageImg");
            stageType = ctrlPair.GetCtrlComponent<Text>("StageType");
            stageLimit = ctrlPair.GetCtrlComponent<Text>("StageLimit");
            quality = ctrlPair.GetCtrlComponent<Image>("Quality");
            portrait = ctrlPair.GetCtrlComponent<Image>("Portrait");
            cardProp = ctrlPair.GetCtrlComponent<Image>("CardProp");
            bestLabel = ctrlPair.GetCtrlComponent<Text>("BestLabel");

            startText = ctrlPair.GetCtrl("StartText");
            startStar = ctrlPair.GetCtrl("StartStar");
            startStarText = ctrlPair.GetCtrlComponent<Text>("StartStarText");
            startStarFillImg = ctrlPair.GetCtrlComponent<Image>("StartStarFill");

            ClickTriggerListener.Get(ctrlPair.GetCtrl("Card")).onPointerClick.AddListener((PointerEventData d) => { OnMonsterPortraitClick(); });

            resetBtn = ctrlPair.GetCtrl("ResetBtn");
            resetBtn.GetComponent<Button>().onClick.AddListener(OnResetBtn);

            cardGridParent = ctrlPair.GetCtrlComponent<Transform>("CardGrid");

            mopupBtn = ctrlPair.GetCtrl("MopupBtn");
            mopupBtn.GetComponent<Button>().onClick.AddListener(OnMopupBtn);
            clearTickCount = ctrlPair.GetCtrlComponent<Text>("TicketLeft");
            goodsItem = ctrlPair.GetCtrl("Goods");

            toggleGroup = ctrlPair.GetCtrlComponent<UIToggleGroup>("Group");

            maxCardGroup = GlobalConst.Max_Cards_Group;
            UIToggleBtn[] tgs = toggleGroup.tgs;

            // Only the first maxCardGroup toggles are shown. For example, with five toggles and a
            // maximum of 3, toggles 0 to 2 are shown as groups 1 to 3 and the other two are
            // hidden.
            for (int i = 0; i < tgs.Length; i++)
            {
                if (i < maxCardGroup)
                {
                    // Copies the group number into a local so that each lambda captures its own
                    // value; capturing i directly would make every handler see the loop's final
                    // value.
                    int group = i + 1;
                    tgs[i].gameObject.SetActive(true);

                    tgs[i].GetComponent<Button>().onClick.AddListener(() => { OnToggleBtn(group); });
                }
                else
                {
                    tgs[i].gameObject.SetActive(false);
                }
            }

            ctrlPair.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);

            GameObject startBtn = ctrlPair.GetCtrl("StartBtn");
            this.startBtnImg = startBtn.GetComponent<Image>();
            startBtn.GetComponent<Button>().onClick.AddListener(OnStartBtn);

            this.achievementBtn = ctrlPair.GetCtrl("AchievementBtn");
            ctrlPair.GetCtrlComponent<Button>("AchievementBtn").onClick.AddListener(OnAchievementBtn);
            ctrlPair.GetCtrlComponent<Button>("RankBtn").onClick.AddListener(OnRankBtn);

            // Built last because CreateCardItem parents the new items under cardGridParent, which
            // is assigned above.
            BuildCardPool();
        }

        protected override void OnSetActiveByStyle(bool active)
        {
            // Subscriptions and unsubscriptions are paired on show and hide, so handlers never
            // fire for a hidden dialog and never stack up over repeated openings.
            if (active)
            {
                PlayerMgr.onUnlockCardSlot += SetCardInfo;
                StageRankMgr.onRankChange += OnRankChange;
                // The instance id string is the registration key, and the unregister call below
                // must pass the same string to remove this routine.
                IDirtyObject.RegisterSyncRoutine(0, this.GetInstanceID().ToString(), OnSyncPlayerData);
                backOb.SetActive(true);
                PlayActiveEffect();
            }
            else
            {
                PlayerMgr.onUnlockCardSlot -= SetCardInfo;
                StageRankMgr.onRankChange -= OnRankChange;
                IDirtyObject.UnregisterSyncRoutine(0, this.GetInstanceID().ToString());
            }

            // The player's own combat power text is visible only while the dialog is active.
            myCombatEffectivenessText.gameObject.SetActive(active);
        }

        /// <summary>
        /// Clears the card control on each pooled item when the dialog object is destroyed.
        /// </summary>
        void OnDestroy()
        {
            ReleaseCardItemInPool();
        }

        /// <summary>
        /// Sync callback that dispatches on the kind of dirty object. Card data refreshes only the
        /// pooled item showing that card, stage data redraws the stage panel, and profile data
        /// re-evaluates the mop-up button.
        /// </summary>
        void OnSyncPlayerData(IDirtyObject d, Dbase db, Dbase dirtyFields)
        {
            if (d is CardData)
            {
                CardData card = (CardData)d;
                if (card != null)
                {
                    CardCtrlBhr item = null;
                    // TryGetValue leaves item null when the changed card is not in the current
                    // group, so only the combat power is recomputed in that case.
                    cardCtrls.TryGetValue(card.Info.id, out item);

                    if (null != item)
                    {
                        item.RefreshData(false);
                    }

                    // Recomputed even when the card is not shown here, because
                    // PlayerUtil.GetCombatEffectiveness is evaluated for the selected group as a
                    // whole.
                    ShowCombatEffectiveness();
                }
            }
            else if (d is StageData)
            {
                SetMonsterInfo();
            }
            else if (d is PlayerProfile)
            {
                GrayMopupBtn();
            }
        }

        /// <summary>
        /// The order matters. SetMonsterInfo stores the stage's recommended combat power before
        /// InitCardsGroup reaches ShowCombatEffectiveness, which compares against that value.
        /// Reversing them would compare against the previous stage's value, or against 0 on the
        /// first call.
        /// </summary>
        public void SetData(int stageNumber)
        {
            this.stageNumber = stageNumber;
            int index = CommonLayerExtra.GetStageIndex(stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);
            this.stageInfo = ConfigMgr.Instance.GetStage(index);

            SetMonsterInfo();
            InitCardsGroup();
            SetNeedStarInfo();
            SetOthersInfo();
        }

        /// <summary>
        /// Slides the bottom bar out when hide is true, or replays it into view otherwise. It does
        /// nothing if the bar or its TweenPosition is missing.
        /// </summary>
        public void SetBottomState(bool hide)
        {
            if ((null != this.bottom))
            {
                TweenPosition bottomTween = this.bottom.GetComponent<TweenPosition>();
                if ((null != bottomTween))
                {
                    if (hide)
                    {
                        bottomTween.PlayReverse();
                    }
                    else
                    {
                        bottomTween.RePlay();
                    }
                }
            }
        }

        /// <summary>
        /// Picks the group to show: group 1 when no player is loaded, otherwise the profile's
        /// CombatCardIndex. The field is set directly rather than through SwithGroup, so CombatMgr
        /// is not told to switch.
        /// </summary>
        void InitCardsGroup()
        {
            this.currentSelectCardGroup = 1;

            if (PlayerMgr.Instance.Player != null)
            {
                this.currentSelectCardGroup = PlayerMgr.Instance.Player.Profile.CombatCardIndex;
            }

            UIToggleBtn[] tgs = this.toggleGroup.tgs;

            for (int i = 0; i < tgs.Length; i++)
            {
                // Turns on only the toggle whose 1-based position equals the group. For example, a
                // CombatCardIndex of 2 turns on tgs[1] and turns off all the others.
                tgs[i].IsOn = (i + 1 == this.currentSelectCardGroup);
            }

            SetCardInfo();
        }

        void SetOthersInfo()
        {
            if (PlayerMgr.Instance.Player != null)
            {
                this.playerPortraitImg.sprite = CardSmallAtlas.Instance.GetSprite(PlayerMgr.Instance.Player.Profile.Portrait);
            }

            // The achievement button shows only when the cached stage has at least one achievement
            // entry; OnAchievementBtn checks this again before opening anything.
            this.achievementBtn.SetActive((this.stageInfo != null && this.stageInfo.achLs.Count > 0));
            OnRankChange();
        }

        /// <summary>
        /// Also a StageRankMgr.onRankChange handler. It shows "--" when the stage has no record yet
        /// or the rank is 0, otherwise the rank number.
        /// </summary>
        void OnRankChange()
        {
            if (PlayerMgr.Instance.Player != null && (null != myRankText))
            {
                StageData stageData = CommonLayerExtra.GetStageData(PlayerMgr.Instance.Player, this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);

                myRankText.text = (null == stageData) ? "--" : ((stageData.Rank == 0) ? "--" : stageData.Rank + "");
            }
        }

        /// <summary>
        /// Redraws the whole stage panel from config and from the player's record for this stage.
        /// It runs from SetData, from stage-data sync, and after a successful reset.
        /// </summary>
        void SetMonsterInfo()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            // Looked up again instead of using stageInfo, so the panel follows the difficulty that
            // is current at call time.
            int stageIndex = CommonLayerExtra.GetStageIndex(this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);
            StageInfo monster = ConfigMgr.Instance.GetStage(stageIndex);
            
            caption.text = LanguageMgr.Instance.GetValue("Stage") + this.stageNumber;
            nameText.text = LanguageMgr.Instance.GetValue(monster.EnemyName);

            // When the current difficulty is 2, all three stars use the alternate atlas sprite.
            if (PlayerMgr.Instance.CurrentStageDiffculty == 2)
            {
                star1.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                star2.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
                star3.sprite = UIPublicAtlas.Instance.GetSprite("星-困難");
            }
            else
            {
                star1.sprite = UIPublicAtlas.Instance.GetSprite("星");
                star2.sprite = UIPublicAtlas.Instance.GetSprite("星");
                star3.sprite = UIPublicAtlas.Instance.GetSprite("星");
            }

            heartCost.text = monster.CostHeart + "";
            propImg.sprite = DlgUtil.GetPropertyImage(monster.monsterProp);
            propImg.SetNativeSize();

            // Both icons are cleared first so that icons from an earlier stage do not remain when
            // prefabLimit is empty or has only one entry.
            specialIcon1.enabled = false;
            specialIcon2.enabled = false;

            if (!string.IsNullOrEmpty(monster.prefabLimit))
            {
                // prefabLimit is a list of codes separated by '&'. The first code goes to the
                // first icon and every later one to the second, so with three codes the third
                // overwrites the second. For example, "3&1" shows the sprite for "3" then the
                // sprite for "1", and an unknown code disables its icon.
                string[] str = monster.prefabLimit.Split('&');

                for (int i = 0; i < str.Length; i++)
                {
                    Image specialIcon = null;

                    if (i == 0)
                    {
                        specialIcon = specialIcon1;
                    }
                    else
                    {
                        specialIcon = specialIcon2;
                    }

                    specialIcon.enabled = true;

                    switch (str[i])
                    {
                        case "3": { specialIcon.sprite = UIPublicAtlas.Instance.GetSprite("無火"); break; }
                        case "4": { specialIcon.sprite = UIPublicAtlas.Instance.GetSprite("無冰"); break; }
                        case "1": { specialIcon.sprite = UIPublicAtlas.Instance.GetSprite("無英雄"); break; }
                        case "2": { specialIcon.sprite = UIPublicAtlas.Instance.GetSprite("無劍"); break; }
                        default: { specialIcon.enabled = false; break; }
                    }
                }
            }

            StageData stageData = CommonLayerExtra.GetStageData(PlayerMgr.Instance.Player, this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);

            // Card-drop counter. A maximum of 0 shows the no-drop text and hides reset. A stage
            // with no record shows the full count, such as "5/5". Otherwise it shows remaining
            // over maximum, and the reset button appears only once the remaining count reaches 0.
            int getCardMaxTimes = GlobalConst.GetCardMaxTimes;

            if (getCardMaxTimes == 0)
            {
                resetBtn.SetActive(false);
                cardTimes.text = LanguageMgr.Instance.GetValue("WillNotDropCard");
            }
            else
            {
                if (stageData == null)
                {
                    resetBtn.SetActive(false);
                    cardTimes.text = string.Format("{0}/{1}", getCardMaxTimes, getCardMaxTimes);
                }
                else
                {
                    cardTimes.text = string.Format("{0}/{1}", stageData.GetCardsTimes, getCardMaxTimes);
                    resetBtn.SetActive(stageData.GetCardsTimes <= 0);
                }
            }

            // CheckType 1 is shown as round-based; any other value is shown as time-based. Both
            // cases display roundLimit as the limit.
            if (monster.CheckType == 1)
            {
                stageImg.sprite = UIPublicAtlas.Instance.GetSprite("回合数图标");
                stageImg.SetNativeSize();
                stageType.text = LanguageMgr.Instance.GetValue("Round-based");
                stageLimit.text = monster.roundLimit + "";
            }
            else
            {
                stageImg.sprite = UIPublicAtlas.Instance.GetSprite("沙漏小");
                stageImg.SetNativeSize();
                stageType.text = LanguageMgr.Instance.GetValue("Time-based");
                stageLimit.text = monster.roundLimit + "";
            }

            // The portrait, quality frame and card property sprite are all derived from the same
            // monster Icon value.
            portrait.sprite = CardsAtlas.Instance.GetSprite(monster.Icon);
            quality.sprite = DlgUtil.GetCardQualitySprite(monster.Icon);
            cardProp.sprite = DlgUtil.GetCardPropSprite(monster.Icon);

            if (stageData == null)
            {
                bestLabel.text = string.Empty;
            }
            else
            {
                bestLabel.text = (LanguageMgr.Instance.GetValue("Best") + ": " + stageData.BestScore);
            }

            // With no record the count is 0. Each star is enabled when the best count reaches its
            // position, so BestStar 2 shows the first two stars.
            int star = (stageData != null) ? stageData.BestStar : 0;
            this.star1.enabled = star >= 1;
            this.star2.enabled = star >= 2;
            this.star3.enabled = star >= 3;

            // Stored for ShowCombatEffectiveness and OnStartBtn, which both test the player's
            // power against half of it.
            this.recommandCombatEffectiveness = monster.RecommandCombatEffectiveness;
            this.recommandCombatEffectivenessText.text = "" + this.recommandCombatEffectiveness;

            this.clearTickCount.text = "" + PlayerMgr.Instance.Player.Profile.ClearTicket;

            // Mop-up is offered only for stages whose id is not beyond the profile's CurrentStage.
            // When it is shown, GrayMopupBtn decides whether it looks usable.
            if (monster.id > PlayerMgr.Instance.Player.Profile.CurrentStage)
            {
                this.mopupBtn.SetActive(false);
            }
            else
            {
                this.mopupBtn.SetActive(true);
                GrayMopupBtn();
            }

            // The start button looks disabled exactly when OnStartBtn would refuse because the
            // drop count is used up.
            if (stageData != null && stageData.GetCardsTimes <= 0)
            {
                DlgUtil.SetImageGray(startBtnImg);
            }
            else
            {
                DlgUtil.SetImageNormal(startBtnImg);
            }
        }

        /// <summary>
        /// Grays the mop-up button when CommonLayerExtra.CheckCombatMopup reports any error for a
        /// single pass. It returns without changes when the button has no UIGrayBhr, and it runs
        /// again on profile sync so ticket changes are reflected.
        /// </summary>
        void GrayMopupBtn()
        {
            UIGrayBhr gray = this.mopupBtn.GetComponent<UIGrayBhr>();
            if (null == gray)
            {
                return;
            }

            int stageIndex = CommonLayerExtra.GetStageIndex(this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);
            StageInfo monster = ConfigMgr.Instance.GetStage(stageIndex);
            if (monster != null)
            {
                string errorWhenCombat = CommonLayerExtra.CheckCombatMopup(PlayerMgr.Instance.Player, monster.id, 1);
                if (!string.IsNullOrEmpty(errorWhenCombat))
                {
                    gray.EnableGray(true);
                }
                else
                {
                    gray.EnableGray(false);
                }
            }
        }

        /// <summary>
        /// Creates one card item per combat slot. SetCardInfo later fills and locks these items
        /// instead of creating new ones.
        /// </summary>
        void BuildCardPool()
        {
            cardPool = new GameObject[GlobalConst.Max_Cards_In_Combat];

            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; i++)
            {
                cardPool[i] = CreateCardItem();
            }
        }

        /// <summary>
        /// Instantiates the shared card prefab under the grid and normalizes its transform.
        /// </summary>
        GameObject CreateCardItem()
        {
            GameObject card = GameObject.Instantiate(DlgUtil.GetCardPrefab()) as GameObject;
            card.SetActive(true);
            card.transform.SetParent(this.cardGridParent);

            GameObjectUtil.Normalize(card);

            CardCtrlBhr ctrl = card.GetComponent<CardCtrlBhr>();
            // Reads ctrl.CardId when the click happens, not when the item is created, so the
            // handler reports whatever card the slot shows after SetData reassigns it.
            ctrl.onClick += () =>
            {
                OnCardClick(ctrl.CardId);
            };

            return card;
        }

        /// <summary>
        /// Returns null for an index outside the pool; SetCardInfo skips such slots.
        /// </summary>
        GameObject GetCardItemInPool(int index)
        {
            if (index < 0 || index >= GlobalConst.Max_Cards_In_Combat)
            {
                return null;
            }

            return cardPool[index];
        }

        void ReleaseCardItemInPool()
        {
            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; i++)
            {
                cardPool[i].GetComponent<CardCtrlBhr>().Clear();
            }
        }

        /// <summary>
        /// Updates the player's power for the selected group and styles the text. The threshold
        /// uses integer division: with a recommended value of 1001 the cut-off is 500, so 500
        /// flashes red and 501 shows white. A recommended value of 0 flashes only when the player's
        /// power is 0 or less.
        /// </summary>
        void ShowCombatEffectiveness()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            myCombatEffectiveness = PlayerUtil.GetCombatEffectiveness(PlayerMgr.Instance.Player, currentSelectCardGroup);
            myCombatEffectivenessText.text = "" + myCombatEffectiveness;

            if (myCombatEffectiveness <= (recommandCombatEffectiveness / 2))
            {
                CombatEffectivenessFlashEffect();
                // When the player's power is at or below the threshold,
                // TriggerInterfaceMgr.Instance.OpenStageView is also called with this stage
                // number.
                TriggerInterfaceMgr.Instance.OpenStageView(stageNumber);
            }
            else
            {
                CombatEffectivenessDefaultEffect();
            }
        }

        /// <summary>
        /// Rebuilds the card grid for currentSelectCardGroup. It also handles
        /// PlayerMgr.onUnlockCardSlot, so an unlocked slot redraws the grid. A card id of 0 means
        /// the slot is empty.
        /// </summary>
        void SetCardInfo()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            ShowCombatEffectiveness();

            this.cardCtrls.Clear();
            this.equipCardLst.Clear();

            // The equip record may be null or shorter than the pool, and the missing slots are
            // then treated as empty (id 0).
            EquipingCard equipCards = PlayerMgr.Instance.Player.EquipingCards.Query(currentSelectCardGroup.ToString()) as EquipingCard;

            int level = PlayerMgr.Instance.Player.Profile.Level;
            int unlockCardslotCount = PlayerMgr.Instance.Player.Profile.CardSlotCount;

            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; i++)
            {
                GameObject item = GetCardItemInPool(i);
                if (null == item)
                {
                    continue;
                }

                int equiped = 0;

                if (equipCards != null && equipCards.Cards != null && equipCards.Cards.Length > i)
                {
                    equiped = equipCards.Cards[i];
                }

                CardCtrlBhr itemCtrl = item.GetComponent<CardCtrlBhr>();
                // Slots at or beyond the profile's CardSlotCount are locked and show their unlock
                // requirements.
                bool isLocked = (i >= unlockCardslotCount);

                itemCtrl.SetLock(isLocked);

                if (isLocked)
                {
                    // The requirement arrays start at the first slot after CardSlotInitCount, so
                    // with an initial count of 4, slot 6 reads entry 2. This relies on every
                    // locked slot index being at least CardSlotInitCount.
                    int levelRequire = GlobalConst.CardSlotUnlockLevelRequire[i - GlobalConst.CardSlotInitCount];
                    int runeRequire = GlobalConst.CardSlotUnlockRequireRune[i - GlobalConst.CardSlotInitCount];
                    itemCtrl.SetLimit(levelRequire, runeRequire, i);
                }

                itemCtrl.SetData(equiped, false);

                // A card id that appears in two slots is registered only for the first one, which
                // avoids a duplicate-key error in the dictionary.
                if (equiped != 0 && !this.cardCtrls.ContainsKey(equiped))
                {
                    equipCardLst.Add(item);
                    this.cardCtrls.Add(equiped, itemCtrl);
                }
            }

            DlgUtil.FadeInEquipCards(equipCardLst, Vector3.one);
            // The element indicators depend on the same group, so they are refreshed after every
            // grid rebuild.
            ShowAppearGoods(currentSelectCardGroup);
        }

        /// <summary>
        /// Switches between the start text and the star-progress display based on the stage's
        /// NeedStar. A requirement of 0 always shows the start text.
        /// </summary>
        void SetNeedStarInfo()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            int stageIndex = CommonLayerExtra.GetStageIndex(this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);
            var instance = ConfigMgr.Instance.GetStage(stageIndex);
            if (instance == null)
            {
                return;
            }

            if (instance.NeedStar == 0)
            {
                startText.SetActive(true);
                startStar.SetActive(false);
            }
            else
            {
                int stageStars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, PlayerMgr.Instance.CurrentStageDiffculty);

                startText.SetActive(stageStars >= instance.NeedStar);
                startStar.SetActive(stageStars < instance.NeedStar);

                // For example, 12 stars against a requirement of 30 shows "12/30" and a fill of
                // 0.4. Once the stars reach the requirement this node is hidden and the start text
                // shows instead.
                startStarText.text = string.Format("<color=red>{0}</color>/{1}", stageStars, instance.NeedStar);
                startStarFillImg.fillAmount = ((float)stageStars / (float)instance.NeedStar);
            }
        }

        /// <summary>
        /// Opens the card info dialog for a card the player owns and slides the bottom bar out of
        /// view. The callback passed to SetData slides it back in through PlayForward.
        /// </summary>
        void OnCardClick(int cardId)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            CardData card = PlayerMgr.Instance.Player.Cards.Query(cardId.ToString()) as CardData;

            if (card == null)
            {
                return;
            }

            GameObject openDlg = DlgMgr.Instance.OpenDlg("CardInfoDlg", DlgGroup.Normal);
            CardInfoDlg script = openDlg.GetComponent<CardInfoDlg>();

            script.SetData(cardId, true, false, false, () =>
            {
                if (null != this.bottom)
                {
                    TweenPosition bottomTween = this.bottom.GetComponent<TweenPosition>();
                    if (null != bottomTween)
                    {
                        bottomTween.PlayForward();
                    }
                }
            });

            if (null != this.bottom)
            {
                TweenPosition bottomTween = this.bottom.GetComponent<TweenPosition>();
                if (null != bottomTween)
                {
                    bottomTween.PlayReverse();
                }
            }
        }

        /// <summary>
        /// Lights the Ice and Fire indicators for the group. Both start gray, and each equipped
        /// card whose config has that property turns its indicator on. Other property types and ids
        /// without config change nothing, and a group with no equip record stays all gray.
        /// </summary>
        void ShowAppearGoods(int group)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            UICtrlPair uiCtrl = goodsItem.GetComponent<UICtrlPair>();

            Image ice = uiCtrl.GetCtrlComponent<Image>("Ice");
            Image fire = uiCtrl.GetCtrlComponent<Image>("Fire");

            Text iceText = uiCtrl.GetCtrlComponent<Text>("IceText");
            Text fireText = uiCtrl.GetCtrlComponent<Text>("FireText");

            DlgUtil.SetImageGray(ice);
            DlgUtil.SetImageGray(fire);

            iceText.color = ColorDefine.GrayColor;
            fireText.color = ColorDefine.GrayColor;

            EquipingCard equipCards = PlayerMgr.Instance.Player.EquipingCards.Query(group.ToString()) as EquipingCard;
            if (equipCards == null)
            {
                return;
            }

            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; i++)
            {
                int equiped = 0;

                if (equipCards != null && equipCards.Cards != null && equipCards.Cards.Length > i)
                {
                    equiped = equipCards.Cards[i];
                }

                CardInfo config = ConfigMgr.Instance.GetCard(equiped);

                if (config == null)
                {
                    continue;
                }

                switch (config.propertyType)
                {
                    case PropertyType.Fire: { DlgUtil.SetImageNormal(fire); fireText.color = Color.white; break; }
                    case PropertyType.Ice: { DlgUtil.SetImageNormal(ice); iceText.color = Color.white; break; }
                }
            }
        }

        /// <summary>
        /// Handler for the group toggles; it forwards the 1-based group number captured in Awake.
        /// </summary>
        void OnToggleBtn(int group)
        {
            SwithGroup(group);
        }

        /// <summary>
        /// Clicking the group that is already selected does nothing, so CombatMgr is not asked to
        /// switch again. Otherwise the new group is sent to CombatMgr, then stored and redrawn.
        /// </summary>
        void SwithGroup(int group)
        {
            if (currentSelectCardGroup == group)
            {
                return;
            }

            CombatMgr.Instance.SwitchCombatCardGroup(group);
            this.currentSelectCardGroup = group;
            SetCardInfo();
        }

        /// <summary>
        /// Undoes PlayHideEffect by restoring alpha and raycast blocking. The tweens are reset to
        /// their start so the open animation replays from the beginning every time the dialog is
        /// shown.
        /// </summary>
        void PlayActiveEffect()
        {
            bottom.GetComponent<TweenPosition>().PlayForward();

            CanvasGroup panelCanvasGroup = panel.GetComponent<CanvasGroup>();
            panelCanvasGroup.alpha = 1.0f;
            panelCanvasGroup.blocksRaycasts = true;

            TweenScale dlgTween = panel.GetComponent<TweenScale>();
            dlgTween.ResetToBeginning();
            dlgTween.PlayForward();

            CanvasGroup equipPanelCanvasGroup = equipPanel.GetComponent<CanvasGroup>();
            equipPanelCanvasGroup.alpha = 1.0f;
            equipPanelCanvasGroup.blocksRaycasts = true;

            TweenPosition equipPanelTween = equipPanel.GetComponent<TweenPosition>();
            equipPanelTween.ResetToBeginning();
            equipPanelTween.PlayForward();
        }

        /// <summary>
        /// Hides both panels at once and stops them catching clicks before the close animation
        /// runs, then returns the map focus. It is used both by the close button and by the
        /// start-combat callbacks.
        /// </summary>
        void PlayHideEffect()
        {
            CanvasGroup panelCanvasGroup = panel.GetComponent<CanvasGroup>();
            panelCanvasGroup.alpha = 0;
            panelCanvasGroup.blocksRaycasts = false;

            CanvasGroup equipPanelCanvasGroup = equipPanel.GetComponent<CanvasGroup>();
            equipPanelCanvasGroup.alpha = 0;
            equipPanelCanvasGroup.blocksRaycasts = false;

            backOb.SetActive(false);

            DlgUtil.PlayCloseDlg("StageViewDlg", null, null, bottom);

            MapMgr.Instance.FocusToNormal();
        }

        /// <summary>
        /// Marks the player's power as too low by turning it red and restarting its alpha tween, if
        /// the text has one.
        /// </summary>
        void CombatEffectivenessFlashEffect()
        {
            this.myCombatEffectivenessText.color = Color.red;

            TweenAlpha alphaTween = this.myCombatEffectivenessText.GetComponent<TweenAlpha>();

            if (null != alphaTween)
            {
                alphaTween.enabled = true;
                alphaTween.ResetToBeginning();
            }
        }

        /// <summary>
        /// Returns the text to white and stops its alpha tween.
        /// </summary>
        void CombatEffectivenessDefaultEffect()
        {
            this.myCombatEffectivenessText.color = Color.white;

            TweenAlpha alphaTween = this.myCombatEffectivenessText.GetComponent<TweenAlpha>();

            if (null != alphaTween)
            {
                alphaTween.enabled = false;
            }
        }

        void OnCloseBtn()
        {
            PlayHideEffect();
        }

        /// <summary>
        /// Runs its checks in order: player, stage config, drop count used up, then total stars
        /// against NeedStar. Each failure shows a localized warning and stops.
        /// </summary>
        void OnStartBtn()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            int index = CommonLayerExtra.GetStageIndex(this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);
            var instance = ConfigMgr.Instance.GetStage(index);
            if (instance == null)
            {
                return;
            }

            StageData stageData = CommonLayerExtra.GetStageData(PlayerMgr.Instance.Player, index);
            if (stageData != null && stageData.GetCardsTimes <= 0)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("StageNoBonusTip"));
                return;
            }

            if (instance.NeedStar > 0)
            {
                int stageStars = CommonLayerExtra.GetStagesStars(PlayerMgr.Instance.Player, PlayerMgr.Instance.CurrentStageDiffculty);
                if (stageStars < instance.NeedStar)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("StarNotEnough"));
                    return;
                }
            }

            // Low power only asks for confirmation. With a recommended value of 800, a power of
            // 400 opens the confirm box and 401 starts the combat directly.
            if (myCombatEffectiveness <= recommandCombatEffectiveness / 2)
            {
                MessageBox.Confirm(
                    LanguageMgr.Instance.GetValue("CombatEffectivenessNotEnough"), 
                    () => 
                    {
                       // The confirm callback starts the combat one frame later through
                       // _DelayStartCombat instead of calling StartCombat directly.
                       StartCoroutine(_DelayStartCombat(index));
                    }, null, null, 
                    LanguageMgr.Instance.GetValue("ComeBackLater")
                    );
            }
            else
            {
                StartCombat(index);
            }
        }

        /// <summary>
        /// Requests a single mop-up of this stage. The local CheckCombatMopup test runs first, so a
        /// known error is shown without contacting the server.
        /// </summary>
        void OnMopupBtn()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            int index = CommonLayerExtra.GetStageIndex(this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);

            Dbase request = new Dbase();

            request.Add("stage", index);

            request.Add("passCount", 1);

            string errorWhenCombat = CommonLayerExtra.CheckCombatMopup(PlayerMgr.Instance.Player, index, 1);

            if (!string.IsNullOrEmpty(errorWhenCombat))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(errorWhenCombat));
                return;
            }

            // Request 4104 carries the stage index and a pass count of 1. Both success and failure
            // are handled inside this callback.
            GameSession.Instance.SendAsyn(4104, request, delegate(Dbase response)
            {
                if (RpcResponseUtil.IsSuccessAll(response))
                {
                    PlayerData player = PlayerMgr.Instance.Player;
                    if(null == player)
                    {
                        return;
                    }

                    // The rewards array is read from "rewards" under the key "1". If either is
                    // missing, no dialog opens and no bonus is applied.
                    Dbase rewards = response.QueryDbase("rewards");
                    if (null != rewards)
                    {
                        Dbase[] reward = rewards.QueryArray<Dbase>("1");

                        if (reward != null)
                        {
                            // The profile values are read before BonusMgr.DoBonus runs at the end
                            // of this callback, and they are sent to the mop-up dialog together
                            // with the rewards.
                            Dbase data = new Dbase();
                            data.Add("stage", index);
                            data.Add("lastExp", player.Profile.Exp);
                            data.Add("lastLv", player.Profile.Level);
                            data.Add("lastCoin", player.Profile.Coin);
                            data.Add("lastGem", player.Profile.GemTotal);
                            data.Add("lastRune", player.Profile.Rune);
                            data.Add("reward", reward);
                            data.Add("finishedTask", response.QueryIntList("finishedTask"));

                            List<Dbase> mergedRewards = DlgUtil.MergeCombatReward(data);
                            int boxType = DlgUtil.GetBoxType(mergedRewards);

                            GameObject combatMopupDlg = DlgMgr.Instance.OpenDlg("CombatMopupDlg", DlgGroup.Normal);
                            if (null != combatMopupDlg)
                            {
                                DlgMgr.Instance.EnableDlg("CombatMopupDlg", true);
                                combatMopupDlg.GetComponent<CombatMopupDlg>().SetData(data, mergedRewards, boxType);
                                // MainTopDlg is closed only when the mop-up dialog actually
                                // opened.
                                DlgMgr.Instance.CloseDlg("MainTopDlg");
                            }

                            BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, reward, string.Empty);
                        }
                    }
                }
                else
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetResponseDesc(RpcResponseUtil.Desc(response)));
                }
            });
        }

        /// <summary>
        /// Opens the achievement dialog for this stage at the current difficulty, and only when
        /// that stage config has achievements.
        /// </summary>
        void OnAchievementBtn()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            int stageIndex = CommonLayerExtra.GetStageIndex(this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);
            StageInfo instance = ConfigMgr.Instance.GetStage(stageIndex);

            if (instance == null || instance.achLs.Count == 0)
            {
                return;
            }

            GameObject achievementDlg = DlgMgr.Instance.OpenDlg("AchievementDlg", DlgGroup.Normal);
            if (null != achievementDlg)
            {
                AchievementDlg script = achievementDlg.GetComponent<AchievementDlg>();
                if (null != script)
                {
                    script.SetData(stageIndex);
                }
            }
        }

        /// <summary>
        /// Opens the ranking for the cached stage and slides the bottom bar out.
        /// </summary>
        void OnRankBtn()
        {
            if (this.stageInfo != null)
            {
                StageRankMgr.Intance.OpenStageRank(this.stageInfo.id);
                SetBottomState(true);

                // On the first rank view, operation 1 is posted with the profile's CurrentStage
                // and then marked complete locally, so later clicks do not post it again.
                if (PlayerMgr.Instance.Player != null && !PlayerMgr.Instance.Player.Profile.IsOperationComplete(1))
                {
                    Dbase operation = new Dbase();
                    operation["oper"] = 1;
                    operation["p1"] = PlayerMgr.Instance.Player.Profile.CurrentStage.ToString();
                    GameSession.Instance.Post(4014, operation);

                    PlayerMgr.Instance.Player.Profile.SetOperationComplete(1);
                }
            }
        }

        /// <summary>
        /// Waits one frame, then starts the combat; it is used by the low-power confirm path.
        /// </summary>
        IEnumerator _DelayStartCombat(int index)
        {
            yield return null;
            StartCombat(index);
        }

        /// <summary>
        /// Tries to start without the extra flag. On success the callback hides this dialog, and
        /// any non-empty error string is passed on to StartCombatFailed.
        /// </summary>
        void StartCombat(int stageIndex)
        {
            string errorWhenCombat = CombatMgr.Instance.StartCampagin(stageIndex, false, () =>
                {
                    PlayHideEffect();
                });

            if (!string.IsNullOrEmpty(errorWhenCombat))
            {
                StartCombatFailed(errorWhenCombat, stageIndex);
                return;
            }
        }

        /// <summary>
        /// Handles a failed start. A heart shortage offers to cover the gap with gems; any other
        /// error shows its localized text.
        /// </summary>
        void StartCombatFailed(string result, int stageIndex)
        {
            if ("HeartNotEnough" == result)
            {
                StageInfo instance = ConfigMgr.Instance.GetStage(stageIndex);
                if (instance != null)
                {
                    // Gems needed equal the missing hearts. For example, a cost of 6 with 2 hearts
                    // needs 4 gems, and if that is more than GemTotal only the warning is shown.
                    int needGem = instance.CostHeart - PlayerMgr.Instance.Player.Profile.Heart;
                    if (needGem > PlayerMgr.Instance.Player.Profile.GemTotal)
                    {
                        WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("HeartNotEnough"));
                        return;
                    }


                    string messageFormat = LanguageMgr.Instance.FormatValue("BuyHeartTip", needGem, needGem);
                    MessageBox.Confirm(messageFormat, () =>
                    {
                        // After confirmation the start is retried with the flag set to true, and a
                        // successful start hides this dialog through the same callback.
                        CombatMgr.Instance.StartCampagin(stageIndex, true, () =>
                        {
                            PlayHideEffect();
                        });
                    });
                }
                else
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(result));
                }

                return;
            }

            WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(result));
        }

        /// <summary>
        /// Resets the card-drop count after a confirm that shows the cost. The cost comes from the
        /// out value of CheckResetGetCardTimes, which must return no error first.
        /// </summary>
        void OnResetBtn()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            int index = CommonLayerExtra.GetStageIndex(this.stageNumber, PlayerMgr.Instance.CurrentStageDiffculty);
            int cost = 0;

            string errorWhenResetCardTimes = CommonLayerExtra.CheckResetGetCardTimes(PlayerMgr.Instance.Player, index, out cost);

            if (!string.IsNullOrEmpty(errorWhenResetCardTimes))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(errorWhenResetCardTimes));
                return;
            }

            string message = LanguageMgr.Instance.FormatValue("ResetGetCards", cost);

            MessageBox.Confirm(message, () =>
            {
                Dbase args = new Dbase();
                args.Add("stage", index);

                // Request 4008 sends only the stage index. On success SetMonsterInfo redraws the
                // counter, the reset button and the start button graying, and a sound plays.
                GameSession.Instance.SendAsyn(4008, args, delegate(Dbase response)
                {
                    if (!RpcResponseUtil.IsSuccessAll(response))
                    {
                        WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(response)));
                        return;
                    }

                    this.SetMonsterInfo();

                    SoundMgr.Instance.PlayShot("life");
                });
            });
        }

        /// <summary>
        /// Opens the round-limit dialog for the cached stage config.
        /// </summary>
        void OnStarContentClick()
        {
            DlgUtil.OpenRoundLimitDlg(this.stageInfo);
        }

        /// <summary>
        /// Opens the effect description dialog for the cached stage. It does nothing when no stage
        /// is set or CCombatUtil.BuildMonsterEffectInfo returns null.
        /// </summary>
        void OnMonsterPortraitClick()
        {
            if (this.stageInfo == null)
            {
                return;
            }

            Dictionary<string, string> infoMap = CCombatUtil.BuildMonsterEffectInfo(this.stageInfo);
            if (infoMap == null)
            {
                return;
            }

            GameObject gameObject = DlgMgr.Instance.OpenDlg("EffectDescDlg", DlgGroup.Normal);
            EffectDescDlg ctrl = gameObject.GetComponent<EffectDescDlg>();
            ctrl.SetData(infoMap, this.stageInfo);
        }
    }
}
