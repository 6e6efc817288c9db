/*
 * Runs a card-deck screen where the player views every configured card and fills the combat slots
 * of several numbered groups. Awake wires controls and pre-builds three pools of card items:
 * equipped slots, owned cards and cards not owned. Each activation reloads every group from player
 * data into cardsByGroupTemp, and SwithGroup rebuilds the slot row and both grids from that
 * working copy. Equip and unequip edits only change cardsByGroupTemp and play fly animations
 * between grid and slot. The close button sends changed groups and the chosen group to the server,
 * and player sync callbacks refresh card views and the combat value while the dialog is active.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Ixvera.Gs;
using Ixvera.Common;
using Swift;
using Swift.Lib;
using Swift.Server;
using MileTro;
using MileTroUtils;


namespace MileTro
{
    /// <summary>
    /// Dialog behaviour that owns all card views, the working copy of each group's slot contents
    /// and the equip-mode state used while a card is being placed into a slot.
    /// </summary>
    public class CardDlg : DlgScript
    {
        GameObject bottom;
        ScrollRectEx scrollView;
        RectTransform scrollContent;
        GameObject panel;
        Text combatEffectivenessText;
        Transform ownedGridTrans;
        Transform otherGridTrans;
        Transform flyCardParent;

        GameObject cardPanel;
        CanvasGroup cardPanelCanvas;

        GameObject selectPanel;
        GameObject selectBack;
        GameObject selectCard;
        GameObject cardToEquip;
        GameObject equipToCard;
        RectTransform selectCardToTargetRt;
        RectTransform oldCardToTargetRt;

        GameObject operPanel;
        RectTransform operTrans;
        RectTransform anchor;
        RectTransform staticAnchor;
        GameObject infoBtn;
        GameObject equipBtn;
        GameObject unEquipBtn;

        UIToggleGroup toggleGroup;
        GraphicRaycaster toggleGroupGr;

        GameObject helpBtn;

        GameObject divideLine;
        Transform equipGridTrans;

        TweenAlpha cardPanelTa;
        TweenScale backTs;
        TweenAlpha backTa;
        TweenAlpha backMaskTa;

        GameObject fireAni1;
        GameObject fireAni2;

        /// <summary>
        /// All three use -1 for "nothing selected". currentSelectCardGroup is set by SwithGroup and
        /// reset to -1 on deactivation, so the next activation's SwithGroup call does not return
        /// early.
        /// </summary>
        int currentSelectCardGroup = -1;
        int currectSelectCardId = -1;
        int currentSelectEquipIndex = -1;

        /// <summary>
        /// cardCtrls maps card id to its item in the owned or other grid; equipped cards are left
        /// out. equipCardCtrls maps card id to the slot showing it, and the first slot wins when an
        /// id repeats.
        /// </summary>
        Dictionary<int, CardCtrlBhr> cardCtrls = new Dictionary<int, CardCtrlBhr>();
        Dictionary<int, CardCtrlBhr> equipCardCtrls = new Dictionary<int, CardCtrlBhr>();

        /// <summary>
        /// Items currently on screen in each area; every rebuild returns them to the matching pool
        /// before filling the lists again.
        /// </summary>
        List<GameObject> equipCardItemLst = new List<GameObject>();
        List<GameObject> ownedCardItemLst = new List<GameObject>();
        List<GameObject> otherCardItemLst = new List<GameObject>();

        /// <summary>
        /// Free items per area; area codes 1, 2 and 3 select these pools in GetCardItemInPool and
        /// ReleaseCardItem.
        /// </summary>
        LinkedList<GameObject> equipCardItemPool = new LinkedList<GameObject>();
        const int DefaultEquipCardItemCount = 5;
        LinkedList<GameObject> ownedCardItemPool = new LinkedList<GameObject>();
        const int DefaultOwnedCardItemCount = 50;
        LinkedList<GameObject> otherCardItemPool = new LinkedList<GameObject>();
        const int DefaultOtherCardItemCount = 50;

        /// <summary>
        /// Local positions copied in Awake from the CardBack0 to CardBack4 placeholders, so slot
        /// items line up with the background frames.
        /// </summary>
        Vector3 equipCardPos0;
        Vector3 equipCardPos1;
        Vector3 equipCardPos2;
        Vector3 equipCardPos3;
        Vector3 equipCardPos4;

        /// <summary>
        /// Layout sizes in UI units; SetContentHeight adds them to the grid rows to size the scroll
        /// content, and SetOtherGridPos uses gridsSpace and divideLineHeight to place the divider
        /// and lower grid.
        /// </summary>
        float fixedSpace = 946f;
        float gridsSpace = 50f;
        float extSpace = 400f;
        float divideLineHeight = 100f;
        int ownerCards;

        /// <summary>
        /// Fly time is distance divided by this speed; a 600 unit flight takes 600 / 3000 = 0.2 s.
        /// </summary>
        int cardSwitchSpeed = 3000;  //每秒移动像素
        /// <summary>
        /// Set true just before an equip click calls DoSwithCardEffect and cleared on group switch,
        /// so the switch animation only runs for a click made in the current group.
        /// </summary>
        bool canDoSwitchAni;

        /// <summary>
        /// Set on the first drag update and cleared when equip mode ends; slot hover scaling only
        /// runs while it is set.
        /// </summary>
        bool isSelectCardDraging;
        /// <summary>
        /// Hovered slots scale to 1.1 times the select card's scale and return to the plain scale
        /// on exit.
        /// </summary>
        Vector3 cardOriginScaleOffset;
        Vector3 cardEnterScaleOffset;
        CanvasGroup selectCardCG;

        /// <summary>
        /// Keyed by group number from 1 to maxCardGroup. Each array holds Max_Cards_In_Combat card
        /// ids, and 0 marks an empty slot. Edits write into these arrays in place, and
        /// SyncCardsAndGroup2Srv compares them with the player data when the dialog closes.
        /// </summary>
        Dictionary<int, int[]> cardsByGroupTemp = new Dictionary<int, int[]>();
        /// <summary>
        /// Value on screen and start point of the next combat-value tween.
        /// </summary>
        int lastCombatEffectiveness;
        int maxCardGroup;

        /// <summary>
        /// Slot items holding a distinct non-zero card, handed to the fade-in after each slot
        /// rebuild.
        /// </summary>
        List<GameObject> equipCardLst = new List<GameObject>();

        protected override void Awake()
        {
            base.Awake();

            // Every control below is looked up by its name in the UICtrlPair map, so renaming a
            // control in the prefab means renaming it here.
            UICtrlPair ctrlPair = GetComponent<UICtrlPair>();

            bottom = ctrlPair.GetCtrl("Bottom");
            scrollView = ctrlPair.GetCtrlComponent<ScrollRectEx>("ScrollView");
            scrollContent = ctrlPair.GetCtrlComponent<RectTransform>("Content");
            panel = ctrlPair.GetCtrl("Panel");
            combatEffectivenessText = ctrlPair.GetCtrlComponent<Text>("CombatEffectiveness");
            ownedGridTrans = ctrlPair.GetCtrlComponent<Transform>("OwnedGrid");
            otherGridTrans = ctrlPair.GetCtrlComponent<Transform>("OtherGrid");
            flyCardParent = ctrlPair.GetCtrlComponent<Transform>("FlyCardParent");

            cardPanel = ctrlPair.GetCtrl("CardPanel");
            cardPanelCanvas = cardPanel.GetComponent<CanvasGroup>();
            selectPanel = ctrlPair.GetCtrl("SelectPanel");
            selectBack = ctrlPair.GetCtrl("SelectBack");
            selectCardToTargetRt = ctrlPair.GetCtrlComponent<RectTransform>("SelectCardToTarget");
            oldCardToTargetRt = ctrlPair.GetCtrlComponent<RectTransform>("OldCardToTargetRt");

            equipGridTrans = ctrlPair.GetCtrlComponent<Transform>("EquipGrid");

            operPanel = ctrlPair.GetCtrl("OperPanel");
            operTrans = operPanel.GetComponent<RectTransform>();
            anchor = ctrlPair.GetCtrlComponent<RectTransform>("Anchor");
            staticAnchor = ctrlPair.GetCtrlComponent<RectTransform>("StaticAnchor");
            infoBtn = ctrlPair.GetCtrl("InfoBtn");
            equipBtn = ctrlPair.GetCtrl("EquipBtn");
            unEquipBtn = ctrlPair.GetCtrl("UnEquipBtn");

            divideLine = ctrlPair.GetCtrl("DivideLine");

            toggleGroup = ctrlPair.GetCtrlComponent<UIToggleGroup>("Group");
            toggleGroupGr = ctrlPair.GetCtrlComponent<GraphicRaycaster>("Group");

            cardPanelTa = cardPanel.GetComponent<TweenAlpha>();
            backTa = ctrlPair.GetCtrlComponent<TweenAlpha>("Back");
            backTs = ctrlPair.GetCtrlComponent<TweenScale>("Back");
            backMaskTa = ctrlPair.GetCtrlComponent<TweenAlpha>("BackMask");

            fireAni1 = ctrlPair.GetCtrl("FireAni1");
            fireAni2 = ctrlPair.GetCtrl("FireAni2");

            // Three extra card instances: the card dragged in equip mode, and two fly cards that
            // animate between grid and slot.
            selectCard = GetSelectCardItem();
            cardToEquip = GetCardToEquipItem();
            equipToCard = GetEquipToCardItem();
            selectCardCG = selectCard.GetComponent<CanvasGroup>();

            // Starts hidden; the click handlers below show or hide it.
            operPanel.SetActive(false);


            infoBtn.GetComponent<Button>().onClick.AddListener(OnInfoBtn);
            equipBtn.GetComponent<Button>().onClick.AddListener(OnEquipBtn);
            unEquipBtn.GetComponent<Button>().onClick.AddListener(OnUnEquipBtn);
            // A click on the equip-mode backdrop leaves equip mode, and a click on the scroll
            // background closes the operation panel.
            ClickTriggerListener.Get(selectBack).onPointerClick.AddListener(OnSelectBackClick);
            ClickTriggerListener.Get(scrollView.gameObject).onPointerClick.AddListener(OnClickBackClick);
            // The frame rate is raised while the list scrolls and restored when scrolling stops.
            scrollView.beginScrollCallback += (g) => { ApplicationUtil.SetFastFrame(); };
            scrollView.stopScrollCallback += (g) => { ApplicationUtil.SetNormalFrame(); };

            ctrlPair.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);

            equipCardPos0 = ctrlPair.GetCtrl("CardBack0").transform.localPosition;
            equipCardPos1 = ctrlPair.GetCtrl("CardBack1").transform.localPosition;
            equipCardPos2 = ctrlPair.GetCtrl("CardBack2").transform.localPosition;
            equipCardPos3 = ctrlPair.GetCtrl("CardBack3").transform.localPosition;
            equipCardPos4 = ctrlPair.GetCtrl("CardBack4").transform.localPosition;

            // Both scales are read from the freshly created select card, so they match the
            // prefab's scale.
            cardOriginScaleOffset = selectCard.transform.localScale;
            cardEnterScaleOffset = selectCard.transform.localScale * 1.1f;

            // Only the select card can be dragged; it is moved with the pointer and dropped onto a
            // slot.
            EventTriggerListener.Get(selectCard).onBeginDrag.AddListener((d) => { OnBeginDrag(d); });
            EventTriggerListener.Get(selectCard).onDrag.AddListener((d) => { OnDrag(d); });
            EventTriggerListener.Get(selectCard).onEndDrag.AddListener((d) => { OnEndDrag(d); });
            selectCard.GetComponent<CardCtrlBhr>().onClick += () => { OnSelectCardClick(); };

            helpBtn = ctrlPair.GetCtrl("HelpBtn");
            EventTriggerListener.Get(helpBtn).onPointerClick.AddListener((d) => { OnHelpBtnClick(helpBtn.GetComponent<RectTransform>()); });

            maxCardGroup = GlobalConst.Max_Cards_Group;

            // Toggle i switches to group i + 1, and toggles beyond maxCardGroup are hidden. The
            // copy in group gives each lambda its own value, because a for loop variable is shared
            // by all iterations. With 5 toggles and 3 groups, toggles 3 and 4 are hidden.
            UIToggleBtn[] tgBtns = toggleGroup.tgs;
            for (int i = 0; i < tgBtns.Length; i++)
            {
                if (i < maxCardGroup)
                {
                    int group = i + 1;
                    tgBtns[i].gameObject.SetActive(true);
                    tgBtns[i].GetComponent<Button>().onClick.AddListener(()=>
                    {
                        OnToggleBtn(group);
                    });
                }
                else
                {
                    tgBtns[i].gameObject.SetActive(false);
                }
            }

            // Pools are built after all grid transforms are found, since every pooled item is
            // parented to one of them.
            BuildAllCardItemPool();
        }

        void Start()
        {
            // Makes the grid visible and leaves equip mode before the first group is built.
            cardPanelCanvas.alpha = 1f;
            selectPanel.SetActive(false);

            InitCardsGroup();
            ShowCombatEffectiveness();
            // Places the lower grid after the frame's layout pass, once grid children have
            // positions.
            StartCoroutine(SetOtherGridPos());
        }

        void InitCardsGroup()
        {
            // Falls back to group 1 when no player is loaded.
            int group = 1;
            if (PlayerMgr.Instance.Player != null)
            {
                group = PlayerMgr.Instance.Player.Profile.CombatCardIndex;
            }
            var toggles = toggleGroup.tgs;
            for (int i = 0; i < toggles.Length; i++)
            {
                toggles[i].IsOn = (i + 1 == group);
            }

            // Reloads every group from player data, which discards edits not yet sent.
            for (int i = 1; i <= maxCardGroup; i++)
            {
                cardsByGroupTemp[i] = GetCardsByGroup(i);
            }

            // Returns early when the group is unchanged, which is why deactivation resets
            // currentSelectCardGroup to -1.
            SwithGroup(group);
        }

        protected override void OnSetActiveByStyle(bool active)
        {
            // Fixed-frame dragging on the scroll view is only enabled while the dialog is active.
            if (null != scrollView)
            {
                scrollView.EnableFixFrameDrag(active);
            }

            if (active)
            {
                // Both subscriptions are removed in the inactive branch. The sync routine is keyed
                // by this instance's id string, so registration and removal match.
                PlayerMgr.onUnlockCardSlot += SetEquipedCards;
                IDirtyObject.RegisterSyncRoutine((int)DirtyObjectClassType.Player, GetInstanceID().ToString(), OnSyncPlayerData);
                PlayActiveEffect();
                InitCardsGroup();
                // Reads the current group's array, so it must follow InitCardsGroup, which sets
                // that group.
                lastCombatEffectiveness = PlayerUtil.GetCombatEffectiveness(PlayerMgr.Instance.Player,
                    cardsByGroupTemp[currentSelectCardGroup], false);
                fireAni1.SetActive(true);
                fireAni2.SetActive(true);
            }
            else
            {
                PlayerMgr.onUnlockCardSlot -= SetEquipedCards;
                IDirtyObject.UnregisterSyncRoutine((int)DirtyObjectClassType.Player, GetInstanceID().ToString());
                // Clearing the slot and group selection makes the next activation rebuild
                // everything.
                currentSelectEquipIndex = -1;
                currentSelectCardGroup = -1;
                ApplicationUtil.SetNormalFrame();
                fireAni1.SetActive(false);
                fireAni2.SetActive(false);
            }
        }

        void BuildAllCardItemPool()
        {
            // With no player the pools stay empty, and items are then created on demand by
            // GetCardItemInPool.
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            for (int i = 0; i < DefaultEquipCardItemCount; i++)
            {
                equipCardItemPool.AddLast(CreateCardItem(equipGridTrans));
            }

            // Owned and other pools are sized from current counts. With 120 configured cards and
            // 30 owned, the pools get 30 owned items and 90 other items.
            int allCardCount = ConfigMgr.Instance.GetCards().Count;
            int ownerCardCount = PlayerMgr.Instance.Player.Cards.Count;
            for (int i = 0; i < ownerCardCount; i++)
            {
                ownedCardItemPool.AddLast(CreateCardItem(ownedGridTrans));
            }
            for (int i = 0; i < allCardCount - ownerCardCount; i++)
            {
                otherCardItemPool.AddLast(CreateCardItem(otherGridTrans));
            }
        }

        /// <summary>
        /// 得到可用的card Prefab
        /// </summary>
        GameObject GetCardItemInPool(int cardPlaceArea)
        {
            // Area 1 is the slot row, 2 the owned grid and 3 the not-owned grid.
            LinkedList<GameObject> pool = null;
            Transform parent = null;
            switch (cardPlaceArea)
            {
                case 1:
                    //装备中
                    pool = equipCardItemPool;
                    parent = equipGridTrans;
                    break;
                case 2:
                    //拥有的
                    pool = ownedCardItemPool;
                    parent = ownedGridTrans;
                    break;
                case 3:
                    //没拥有的
                    pool = otherCardItemPool;
                    parent = otherGridTrans;
                    break;
            }

            GameObject card = null;
            // Reuses the oldest free item, or creates one under the area's grid when the pool is
            // empty.
            if (pool.Count > 0)
            {
                card = pool.First.Value;
                pool.RemoveFirst();
            }
            else
            {
                card = CreateCardItem(parent);
            }

            // Moving each taken item to the end keeps grid order equal to the order items are
            // taken, which is the sorted order from SetAllCards.
            card.transform.SetAsLastSibling();
            // Pooled items are hidden through the CanvasGroup instead of being deactivated, so
            // this makes the item visible and clickable again.
            CanvasGroup cg = card.GetComponent<CanvasGroup>();
            cg.alpha = 1f;
            cg.blocksRaycasts = true;

            return card;
        }

        GameObject CreateCardItem(Transform parent)
        {
            // New items stay active but are made invisible and non-interactive, so they wait in
            // the pool without showing or taking clicks.
            GameObject card = GameObject.Instantiate<GameObject>(DlgUtil.GetCardPrefab());
            card.SetActive(true);
            card.transform.SetParent(parent);
            GameObjectUtil.Normalize(card);
            CanvasGroup cg = card.GetComponent<CanvasGroup>();
            cg.alpha = 0f;
            cg.blocksRaycasts = false;
            return card;
        }

        /// <summary>
        /// 回收一个Card Prefab
        /// </summary>
        void ReleaseCardItem(GameObject cardItem, int cardPlaceArea)
        {
            // Hides the item the same way CreateCardItem does, then clears its card and drop
            // behaviours before pooling it.
            CanvasGroup cg = cardItem.GetComponent<CanvasGroup>();
            cg.alpha = 0f;
            cg.blocksRaycasts = false;

            CardCtrlBhr cardCtrls = cardItem.GetComponent<CardCtrlBhr>();
            if (null != cardCtrls)
            {
                cardCtrls.Clear();
            }

            CardDropCtrlBhr cardDropCtrl = cardItem.GetComponent<CardDropCtrlBhr>();
            if (null != cardDropCtrl)
            {
                cardDropCtrl.Clear();
            }

            // An item must be returned with the same area code it was taken with, or it lands in
            // the wrong pool and grid.
            switch (cardPlaceArea)
            {
                case 1:
                    //装备中
                    equipCardItemPool.AddLast(cardItem);
                    break;
                case 2:
                    //拥有的
                    ownedCardItemPool.AddLast(cardItem);
                    break;
                case 3:
                    //没拥有的
                    otherCardItemPool.AddLast(cardItem);
                    break;
            }
        }

        GameObject GetSelectCardItem()
        {
            // The dragged card lives under selectPanel and is shown only while that panel is
            // active. Its inner toggle, if present, is disabled so clicks reach the card's own
            // handler.
            GameObject card = GameObject.Instantiate<GameObject>(DlgUtil.GetCardPrefab(), selectPanel.transform);
            card.name = "SelectCard";
            GameObjectUtil.Normalize(card);

            var btn = card.GetComponent<UICtrlPair>().GetCtrlComponent<UIToggleBtn>("Panel");
            if (btn != null)
            {
                btn.enabled = false;
            }

            return card;
        }

        GameObject GetCardToEquipItem()
        {
            // Fly card for slot-bound animations, hidden until a flight starts.
            GameObject card = GameObject.Instantiate<GameObject>(DlgUtil.GetCardPrefab(), flyCardParent);
            card.name = "CardToEquip";
            card.SetActive(false);
            GameObjectUtil.Normalize(card);

            return card;
        }

        GameObject GetEquipToCardItem()
        {
            // Fly card for grid-bound animations, hidden until a flight starts.
            GameObject card = GameObject.Instantiate<GameObject>(DlgUtil.GetCardPrefab(), flyCardParent);
            card.name = "EquipToCard";
            card.SetActive(false);
            GameObjectUtil.Normalize(card);

            return card;
        }

        void OnSyncPlayerData(IDirtyObject d, Swift.Lib.Dbase db, Swift.Lib.Dbase dirtyFields)
        {
            // A changed card is refreshed in both places it can appear, the grid and a slot, and
            // then the combat value is tweened to its new amount.
            if (d is CardData)
            {
                CardData cd = (CardData)d;
                if (cd != null)
                {
                    CardCtrlBhr c = null;
                    cardCtrls.TryGetValue(cd.Info.id, out c);
                    if (null != c)
                    {
                        c.RefreshData(false);
                    }

                    CardCtrlBhr cc = null;
                    equipCardCtrls.TryGetValue(cd.Info.id, out cc);
                    if (null != cc)
                    {
                        cc.RefreshData(false);
                    }

                    ShowCombatEffectiveness();
                }
            }

            // Slot locks and unlock limits depend on the profile, so a level or gem change
            // rebuilds the slot row.
            if (d is PlayerProfile && dirtyFields != null)
            {
                if (dirtyFields.ContainsKey("level") ||
                    dirtyFields.ContainsKey("gem"))
                {
                    SetEquipedCards();
                }
            }
        }

        void PlayActiveEffect()
        {
            // Slides the bottom bar in and hides equip mode before the entry tweens.
            bottom.GetComponent<TweenPosition>().PlayForward();

            // The card panel starts transparent, and cardPanelTa below fades it back in.
            cardPanelCanvas.alpha = 0f;
            if (selectPanel.activeInHierarchy)
            {
                selectPanel.SetActive(false);
            }

            CanvasGroup cg = panel.GetComponent<CanvasGroup>();
            cg.alpha = 1;
            cg.blocksRaycasts = true;

            TweenScale ts = panel.GetComponent<TweenScale>();
            ts.ResetToBeginning();
            ts.PlayForward();

            cardPanelTa.RePlay(true);
            backTa.RePlay(true);
            backMaskTa.RePlay(true);
            backTs.RePlay(true);
            // Scrolls the list back to the top on every activation.
            scrollContent.anchoredPosition = Vector2.zero;
        }

        void ShowCombatEffectiveness()
        {
            // Needs currentSelectCardGroup to be a key of cardsByGroupTemp, so it runs only after
            // a group has been chosen.
            int curValue = PlayerUtil.GetCombatEffectiveness(PlayerMgr.Instance.Player, cardsByGroupTemp[currentSelectCardGroup], false);

            // Counts the displayed number from the last shown value to the new one over 0.5 s,
            // truncating each step to an int.
            ItweenUtils.ValueTo(this.gameObject, lastCombatEffectiveness, curValue, 0.5f, (ce) =>
            {
                lastCombatEffectiveness = (int)ce;
                if (null != combatEffectivenessText)
                {
                    combatEffectivenessText.text = lastCombatEffectiveness.ToString();
                }
            }).Start();
        }

        void SetEquipedCards()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            // All previous slot items go back to pool 1 before the row is rebuilt.
            foreach (GameObject card in equipCardItemLst)
            {
                ReleaseCardItem(card, 1);
            }
            equipCardItemLst.Clear();
            equipCardCtrls.Clear();
            equipCardLst.Clear();

            int[] cards = cardsByGroupTemp[currentSelectCardGroup];
            int playerLevel = PlayerMgr.Instance.Player.Profile.Level;
            int playerCardSlotCount = PlayerMgr.Instance.Player.Profile.CardSlotCount;
            // One item per combat slot. Each slot is named "Equip" plus its index, and
            // RefreshEquipOpenInfos and DoSwithCardEffect find slots by that name.
            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; i++)
            {
                GameObject obj = GetCardItemInPool(1);
                obj.name = "Equip" + i;
                obj.transform.localPosition = GetEquipCardPos(i);
                // Missing array entries show as empty slots with card 0.
                int card = 0;
                if (cards != null && cards.Length > i)
                {
                    card = cards[i];
                }

                var ctrl = obj.GetComponent<CardCtrlBhr>();
                // Slots at or past the player's unlocked slot count are locked.
                bool locked = i >= playerCardSlotCount;
                ctrl.SetLock(locked);
                if (locked)
                {
                    // The unlock tables start at the first slot past CardSlotInitCount. With an
                    // initial count of 3, slot 4 reads entry 1.
                    int levelLimit = GlobalConst.CardSlotUnlockLevelRequire[i - GlobalConst.CardSlotInitCount];
                    int gemLimit = GlobalConst.CardSlotUnlockRequireRune[i - GlobalConst.CardSlotInitCount];
                    ctrl.SetLimit(levelLimit, gemLimit, i);
                }
                else
                {
                    // Only unlocked slots scale on hover.
                    ctrl.onPointEnter += () => { OnEquipingCtrlPointEnter(obj); };
                    ctrl.onPointExit += () => { OnEquipingCtrlPointExit(obj); };
                }
                ctrl.SetData(card);

                if (card != 0 && !equipCardCtrls.ContainsKey(card))
                {
                    equipCardLst.Add(obj);
                    equipCardCtrls.Add(card, ctrl);
                }

                // The copy gives each handler its own slot index, because the loop variable is
                // shared across iterations.
                int index = i;
                ctrl.onClick += () => { OnEquipingCtrlClick(index, ctrl); };

                var dropCard = obj.GetComponent<CardDropCtrlBhr>();
                // Dropping the dragged card on a slot takes the same path as clicking it.
                dropCard.onDrop += () => { OnEquipingCtrlClick(index, ctrl); };

                equipCardItemLst.Add(obj);
            }

            // Only slots holding a card are faded in.
            DlgUtil.FadeInEquipCards(equipCardLst, Vector3.one);
        }

        void OnBeginDrag(PointerEventData eventData)
        {
            var go = eventData.pointerDrag;
            if (go == selectCard && (selectCardCG != null))
            {
                // The dragged card stops blocking raycasts, so the slot under the pointer can
                // receive the drop.
                selectCardCG.blocksRaycasts = false;
            }
        }

        void OnDrag(PointerEventData eventData)
        {
            isSelectCardDraging = true;
            ObjFollowMouse(eventData);
        }

        void OnEndDrag(PointerEventData eventData)
        {
            // Unity's input module sends the drop before the end-drag event, so a slot's drop
            // handler still sees equip mode active before it is closed here.
            DisableCardEquipInfo();
        }

        void ObjFollowMouse(PointerEventData eventData)
        {
            GameObject go = eventData.pointerDrag;

            if (go != null)
            {
                RectTransform rt = go.GetComponent<RectTransform>();

                Vector3 worldPos;
                // Converts the pointer's screen point to a world point on the card's plane; the
                // card does not move when the ray misses that plane.
                if (RectTransformUtility.ScreenPointToWorldPointInRectangle(rt, eventData.position, eventData.pressEventCamera, out worldPos))
                {
                    rt.position = worldPos;
                }
            }
        }

        Vector3 GetEquipCardPos(int index)
        {
            // Slots past index 4 have no stored position and are placed at the grid origin.
            switch (index)
            {
                case 0:
                    return this.equipCardPos0;
                case 1:
                    return this.equipCardPos1;
                case 2:
                    return this.equipCardPos2;
                case 3:
                    return this.equipCardPos3;
                case 4:
                    return this.equipCardPos4;
                default:
                    return Vector3.zero;
            }
        }

        void RefreshEquipOpenInfos(int group)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            int playerCardSlotCount = PlayerMgr.Instance.Player.Profile.CardSlotCount;
            foreach (Transform child in equipGridTrans)
            {
                // Recovers the slot index from the "Equip" prefix given in SetEquipedCards.
                int index = int.Parse(child.name.Substring("Equip".Length));

                // Unlocks and refreshes every slot below the player's unlocked slot count.
                if (index < playerCardSlotCount)
                {
                    CardCtrlBhr cardCtrl = child.GetComponent<CardCtrlBhr>();
                    cardCtrl.SetLock(false);
                    cardCtrl.RefreshData(false);
                }
            }
        }

        void OnEquipingCtrlPointEnter(GameObject go)
        {
            // Hover growth only runs while the select card is being dragged.
            if (isSelectCardDraging)
            {
                ItweenUtils.ScaleTo(
                    go,
                    cardEnterScaleOffset,
                    iTween.EaseType.easeInOutQuad,
                    0.15f).Start();
            }
        }

        void OnEquipingCtrlPointExit(GameObject go)
        {
            ItweenUtils.ScaleTo(
                go,
                cardOriginScaleOffset,
                iTween.EaseType.easeInOutQuad,
                0.15f).Start();
        }

        void OnEquipingCtrlClick(int index, CardCtrlBhr ctrl)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            // Locked slots ignore clicks and drops.
            int playerCardSlotCount = PlayerMgr.Instance.Player.Profile.CardSlotCount;
            if (index >= playerCardSlotCount)
            {
                return;
            }

            // In equip mode, with an owned card selected, the selected card goes into this slot.
            // The Dbase records group, slot, new card and the card it replaces, and the working
            // array is written before the animation starts.
            if (currectSelectCardId != -1 && selectPanel.activeInHierarchy &&
                PlayerMgr.Instance.Player.Cards.Query(currectSelectCardId.ToString()) != null)
            {
                Dbase db = new Dbase();
                db.Add("group", currentSelectCardGroup);
                db.Add("index", index);
                db.Add("card", currectSelectCardId);
                db.Add("old", ctrl.CardId);

                canDoSwitchAni = true;
                int[] cards = cardsByGroupTemp[currentSelectCardGroup];
                cards[index] = currectSelectCardId;
                DoSwithCardEffect(db);
            }
            else if (currectSelectCardId == ctrl.CardId && operPanel.activeSelf)
            {
                CloseOperPanel();
                currectSelectCardId = -1;
            }
            else if (ctrl.CardId != 0)
            {
                currectSelectCardId = ctrl.CardId;
                currentSelectEquipIndex = index;
                OpenCardInfo(currectSelectCardId);
            }
        }

        void DoSwithCardEffect(Swift.Lib.Dbase db)
        {
            // Only runs for a switch started by an equip click in the current group.
            if (!canDoSwitchAni)
            {
                return;
            }

            int index = db.QueryInt("index");
            int card = db.QueryInt("card");
            int old = db.QueryInt("old");
            Transform target = null;
            // Finds the slot by the name given in SetEquipedCards; without it no animation plays.
            foreach (Transform child in equipGridTrans)
            {
                if (child.name == "Equip" + index)
                {
                    target = child;
                    break;
                }
            }

            if (null == target)
            {
                return;
            }

            // The frame rate is raised for the flight and restored in the completion callback.
            ApplicationUtil.SetFastFrame();

            CardCtrlBhr equipCtrl = target.GetComponent<CardCtrlBhr>();
            // Once the fly card lands, the slot shows the new card and its equipCardCtrls key
            // moves from the old id to the new one. Both steps are skipped when the new card is
            // already registered to a slot.
            StartCoroutine(_MoveCardToEquiping(target.transform.position, () =>
            {
                cardToEquip.SetActive(false);
                if (null != equipCtrl && !equipCardCtrls.ContainsKey(card))
                {
                    equipCtrl.Show();
                    equipCardCtrls.Remove(equipCtrl.CardId);
                    equipCtrl.SetData(card);
                    equipCardCtrls.Add(card, equipCtrl);
                }
                ShowCombatEffectiveness();
                ApplicationUtil.SetNormalFrame();
            }));
                       
            // Rebuilds the grids from the updated working array, so the new card leaves the grid
            // and any replaced card returns to it.
            SetAllCards();

            // A replaced card flies from the slot to its new grid item, and that grid item stays
            // hidden until the card lands.
            if (old != 0)
            {
                equipCtrl.Hide();
                equipToCard.SetActive(true);
                equipToCard.transform.position = target.transform.position;
                equipToCard.GetComponent<CardCtrlBhr>().SetData(old);
                CardCtrlBhr oldCtrl = GetCardCtrl(old);
                if (null != oldCtrl)
                {
                    oldCtrl.Hide();
                }

                StartCoroutine(_MoveCardToCardGroup(old, () =>
                {
                    if (null != oldCtrl)
                    {
                        oldCtrl.Show();
                    }
                    equipToCard.SetActive(false);
                }));
            }

            DisableCardEquipInfo();
        }

        IEnumerator _MoveCardToEquiping(Vector3 targetPos, Action onComplete)
        {
            // Places the helper rect at the slot's world position so the target can be read as an
            // anchored position.
            selectCardToTargetRt.transform.position = targetPos;
            cardToEquip.transform.position = selectCard.transform.position;

            // Waits one frame before the flight starts.
            yield return 0;

            cardToEquip.SetActive(true);
            cardToEquip.GetComponent<CardCtrlBhr>().SetData(selectCard.GetComponent<CardCtrlBhr>().CardId);

            RectTransform rt = cardToEquip.GetComponent<RectTransform>();

            Vector2 startPos = rt.anchoredPosition;
            Vector2 endPos = selectCardToTargetRt.anchoredPosition;
            // Flight time comes from the straight-line distance. From (0,0) to (300,400) the
            // distance is 500, giving 500 / 3000 ≈ 0.17 s at linear speed.
            float distance = Mathf.Sqrt((endPos.x - startPos.x) * (endPos.x - startPos.x) + (endPos.y - startPos.y) * (endPos.y - startPos.y));
            float time = distance / cardSwitchSpeed;

            ItweenUtils.Value0To1(rt.gameObject, time, (v) =>
            {
                rt.anchoredPosition = (Vector2)Vector3.Lerp(startPos, endPos, v);
            }).EaseType(iTween.EaseType.linear).OnComplete(() =>
            {
                if (null != onComplete)
                {
                    onComplete();
                }
            }).Start();
        }

        IEnumerator _MoveCardToCardGroup(int oldCard, Action onComplete)
        {
            // Waits a frame so the rebuilt grid has been laid out before the target position is
            // read.
            yield return 0;

            // Targets the card's grid item; the target is world zero when the card has no grid
            // item.
            oldCardToTargetRt.transform.position = GetCardCtrlPos(oldCard);

            RectTransform rt = equipToCard.GetComponent<RectTransform>();

            Vector2 startPos = rt.anchoredPosition;
            Vector2 endPos = oldCardToTargetRt.anchoredPosition;
            float distance = Mathf.Sqrt((endPos.x - startPos.x) * (endPos.x - startPos.x) + (endPos.y - startPos.y) * (endPos.y - startPos.y));
            float time = distance / cardSwitchSpeed;

            ItweenUtils.Value0To1(rt.gameObject, time, (v) =>
            {
                rt.anchoredPosition = (Vector2)Vector3.Lerp(startPos, endPos, v);
            }).EaseType(iTween.EaseType.linear).OnComplete(() =>
            {
                if (null != onComplete)
                {
                    onComplete();
                }
            }).Start();
        }

        void ShakeAllEquiping(bool shake)
        {
            // Every child of the slot grid is shaken or stopped, pooled ones included.
            foreach (Transform child in equipGridTrans)
            {
                child.GetComponent<CardCtrlBhr>().Shake(shake);
            }
        }

        void SetAllCards()
        {
            // All grid items go back to their own pools before the grids are rebuilt.
            foreach (GameObject card in ownedCardItemLst)
            {
                ReleaseCardItem(card, 2);
            }
            foreach (GameObject card in otherCardItemLst)
            {
                ReleaseCardItem(card, 3);
            }
            ownedCardItemLst.Clear();
            otherCardItemLst.Clear();
            cardCtrls.Clear();

            ownerCards = 0;

            // With no player the grids stay empty after being cleared.
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            var cards = ConfigMgr.Instance.GetCards();
            List<CardInfo> owned = new List<CardInfo>();
            List<CardInfo> other = new List<CardInfo>();
            // Cards in the current group's slots are left out of both grids.
            foreach (var c in cards)
            {
                CardInfo info = c.Value;
                if (IsInEquipedCards(info.id))
                {
                    continue;
                }

                CardData data = PlayerMgr.Instance.Player.Cards.GetCard(info.id);
                if (data != null)
                    owned.Add(info);
                else
                    other.Add(info);
            }
            // Owned cards are created before not-owned cards, so each grid follows the sort order.
            owned.Sort(CardSortFunc);
            other.Sort(CardSortFunc);

            for (int i = 0; i < owned.Count; i++)
            {
                CreateViewCard(owned[i]);
            }
            for (int i = 0; i < other.Count; i++)
            {
                CreateViewCard(other[i]);
            }

            // Moves pooled items behind the shown ones, then places the lower grid after layout.
            SetGridItemOrder();
            StartCoroutine(SetOtherGridPos());
        }

        int CardSortFunc(CardInfo a, CardInfo b)
        {
            // Sorts by rarity, then unlock stage, then id, each ascending. Rarity 1 comes before
            // rarity 2, and with equal rarity and stage the smaller id comes first.
            if (a.rarity < b.rarity)
                return -1;
            if (a.rarity > b.rarity)
                return 1;
            if (a.unlockStage < b.unlockStage)
                return -1;
            if (a.unlockStage > b.unlockStage)
                return 1;
            if (a.id < b.id)
                return -1;

            return 1;
        }

        void SetGridItemOrder()
        {
            // Pooled items stay active and still take grid cells, so moving them to the end keeps
            // shown items in the first cells.
            foreach (GameObject card in ownedCardItemPool)
            {
                card.transform.SetAsLastSibling();
            }
            foreach (GameObject card in otherCardItemPool)
            {
                card.transform.SetAsLastSibling();
            }
        }

        IEnumerator SetOtherGridPos()
        {
            // Waits for the frame's layout pass so grid children have final anchored positions.
            yield return new WaitForEndOfFrame();

            SetContentHeight();

            ownerCards = ownedCardItemLst.Count;
            divideLine.SetActive(ownerCards > 0);

            // With no owned cards the divider is hidden and the lower grid takes the owned grid's
            // place.
            if (ownerCards == 0)
            {
                otherGridTrans.transform.localPosition = ownedGridTrans.transform.localPosition;
            }
            else
            {
                // Starts from the last shown owned item. With posEnd.y -800, cell height 300,
                // lower-grid height 1200 and gridsSpace 50, the computed y is -800 - 300 - 600 -
                // 50 = -1750. The divider goes to -1700 and the lower grid to -1850.
                Vector2 posEnd = ownedGridTrans.GetChild(ownerCards - 1).GetComponent<RectTransform>().anchoredPosition;
                float cellHeight = ownedGridTrans.GetComponent<GridLayoutGroup>().cellSize.y;
                float otherGridHeight = otherGridTrans.GetComponent<RectTransform>().rect.height;
                float otherGridPosY = posEnd.y - cellHeight - otherGridHeight / 2f - gridsSpace;
                Vector3 divideLinePos = divideLine.transform.localPosition;
                divideLinePos.y = otherGridPosY + divideLineHeight / 2f;
                divideLine.transform.localPosition = divideLinePos;

                Vector3 otherGridPos = new Vector3(otherGridTrans.localPosition.x, otherGridPosY - divideLineHeight, 0f);
                otherGridTrans.transform.localPosition = otherGridPos;
            }
        }

        void SetContentHeight()
        {
            int ownedCount = ownedCardItemLst.Count;
            int otherCount = otherCardItemLst.Count;

            // Rows of four, rounded up: 9 cards give 3 rows and 8 cards give 2.
            int lines = ownedCount % 4 == 0 ? ownedCount / 4 : ownedCount / 4 + 1;
            int otherLines = otherCount % 4 == 0 ? otherCount / 4 : otherCount / 4 + 1;
            float cellHeight = ownedGridTrans.GetComponent<GridLayoutGroup>().cellSize.y;
            float gridSpaceY = ownedGridTrans.GetComponent<GridLayoutGroup>().spacing.y;
            // With cell height 300, spacing 20 and 3 + 2 rows, height is 1600 and the content
            // height is 946 + 1600 + 400 + 100 = 3046.
            float height = (cellHeight + gridSpaceY) * (lines + otherLines);
            scrollContent.sizeDelta = new Vector2(0f, fixedSpace + height + extSpace + divideLineHeight);
        }

        bool IsInEquipedCards(int card)
        {
            // Returns false when no group is chosen or the group has no array.
            if (currentSelectCardGroup == -1)
            {
                return false;
            }
            int[] arr = cardsByGroupTemp[currentSelectCardGroup];
            if (arr == null)
            {
                return false;
            }
            if (arr.Contains(card))
            {
                return true;
            }
            return false;
        }

        void CreateViewCard(CardInfo info)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            // Ownership is looked up by idBridge, while the view and cardCtrls use info.id.
            CardData data = (CardData)PlayerMgr.Instance.Player.Cards.Query(info.idBridge);
            ownerCards += (data == null ? 0 : 1);
            // Owned cards use area 2 and not-owned cards area 3, which must match the list the
            // item is added to below.
            int place = data == null ? 3 : 2;

            GameObject obj = GetCardItemInPool(place);
            obj.transform.name = "Card_" + info.idBridge;

            CardCtrlBhr ctrl = obj.GetComponent<CardCtrlBhr>();
            ctrl.SetData(info.id);
            cardCtrls.Add(info.id, ctrl);
            ctrl.SetLock(false);

            // A second click on the same card closes its open operation panel. Any other click
            // selects the card and opens its info.
            ctrl.onClick += () =>
            {
                if (currectSelectCardId == info.id && operPanel.activeInHierarchy)
                {
                    CloseOperPanel();
                }
                else
                {
                    currectSelectCardId = info.id;
                    OpenCardInfo(currectSelectCardId);
                    // Copies the anchor's world position to staticAnchor to read it in that
                    // parent's coordinates. A y of -150 scrolls the content up by 150 over 0.5 s.
                    staticAnchor.transform.position = anchor.transform.position;
                    if (staticAnchor.anchoredPosition.y < 0f)
                    {
                        Vector2 startPos = scrollContent.anchoredPosition;
                        Vector2 endPos = scrollContent.anchoredPosition + new Vector2(0f, -staticAnchor.anchoredPosition.y);
                        ItweenUtils.Value0To1(scrollContent.gameObject, 0.5f, (v) =>
                        {
                            scrollContent.anchoredPosition = (Vector2)Vector3.Lerp(startPos, endPos, v);
                        }).EaseType(iTween.EaseType.easeInOutCubic).Start();
                    }
                }
            };

            if (data == null)
            {
                otherCardItemLst.Add(obj);
            }
            else
            {
                ownedCardItemLst.Add(obj);
            }
        }

        void CloseOperPanel()
        {
            if (operPanel.activeSelf)
            {
                operPanel.SetActive(false);
            }
        }

        void OpenOperPanel(Vector3 pos, bool enableEquip, bool enableUnEquip)
        {
            if (!operPanel.activeSelf)
            {
                operPanel.SetActive(true);
            }

            equipBtn.SetActive(enableEquip);
            unEquipBtn.SetActive(enableUnEquip);

            operPanel.transform.position = pos;
            // Drops the panel 97 units below the given position before its scale tween replays.
            operTrans.anchoredPosition += new Vector2(0f, -97f);
            TweenScale ts = operTrans.GetComponent<TweenScale>();
            ts.ResetToBeginning();
            ts.PlayForward();
        }

        void OnInfoBtn()
        {
            OpenCardInfo(currectSelectCardId);
        }

        void OnEquipBtn()
        {
            CloseOperPanel();
            // Enters equip mode for the card chosen last.
            EnableCardEquipInfo(currectSelectCardId);
        }

        void OnUnEquipBtn()
        {
            CloseOperPanel();
            // Closes the panel before removing the card from its slot.
            UnEquipCard();
        }

        void OnSelectBackClick(PointerEventData data)
        {
            DisableCardEquipInfo();
        }

        void OnClickBackClick(PointerEventData data)
        {
            CloseOperPanel();
        }

        void OnSelectCardClick()
        {
            DisableCardEquipInfo();
        }

        void OpenCardInfo(int card)
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            // The bottom bar slides away while the info dialog is open, and the close callback
            // slides it back.
            TweenPosition tp = bottom.GetComponent<TweenPosition>();
            if (null != tp)
            {
                tp.PlayReverse();
            }

            GameObject obj = DlgMgr.Instance.OpenDlg("CardInfoDlg", DlgGroup.Normal);
            CardInfoDlg cardInfoDlg = obj.GetComponent<CardInfoDlg>();
            // Equip is offered for an owned card not in the current group, and unequip for an
            // owned card already in it.
            bool isInEquipedCards = IsInEquipedCards(card);
            bool playerHas = PlayerMgr.Instance.Player.Cards.Query(card.ToString()) != null;
            cardInfoDlg.SetData(
                card,
                playerHas,
                !isInEquipedCards && playerHas,
                isInEquipedCards && playerHas,
                () =>
                {
                    TweenPosition t = bottom.GetComponent<TweenPosition>();
                    if (null != t)
                    {
                        t.PlayForward();
                    }
                },
                () =>
                {
                    OnEquipBtn();
                },
                () =>
                {
                    OnUnEquipBtn();
                }
                , false
                );
        }

        void EnableCardEquipInfo(int card)
        {
            // Hides the grid and scrolls to the top so the slot row is in view while a slot is
            // chosen.
            cardPanelCanvas.alpha = 0f;

            selectPanel.SetActive(true);

            Vector2 startPos = scrollContent.anchoredPosition;
            Vector2 endPos = Vector2.zero;
            ItweenUtils.Value0To1(scrollContent.gameObject, 0.5f, (v) =>
            {
                scrollContent.anchoredPosition = (Vector2)Vector3.Lerp(startPos, endPos, v);
            }).EaseType(iTween.EaseType.easeInOutCubic).Start();

            // Scrolling and group toggles are disabled, so the group cannot change while a card is
            // being placed.
            scrollView.enabled = false;
            toggleGroupGr.enabled = false;

            TweenPosition tp = bottom.GetComponent<TweenPosition>();
            if (null != tp)
            {
                tp.PlayReverse();
            }

            CardCtrlBhr selectCtrl = selectCard.GetComponent<CardCtrlBhr>();
            selectCtrl.SetData(card);
            // The select card starts on the card's grid item, or at world zero if it has none, and
            // glides to anchored (0, -177) over 0.5 s.
            selectCtrl.transform.position = GetCardCtrlPos(card);
            StartCoroutine(_TweenRectTransformCtrlPos(selectCtrl.GetComponent<RectTransform>(), 0.5f, new Vector2(0f, -177f)));

            ShakeAllEquiping(true);

            EnableClickToggleBtn(false);
        }

        void UnEquipCard()
        {
            // Needs both a slot index from a slot click and a selected card id.
            if (currentSelectEquipIndex == -1 || currectSelectCardId == -1)
            {
                return;
            }

            CardCtrlBhr card = null;
            // Does nothing unless the selected card is registered to a slot.
            equipCardCtrls.TryGetValue(currectSelectCardId, out card);
            if (null != card)
            {
                equipCardCtrls.Remove(currectSelectCardId);

                card.Hide();

                // Empties the slot and its working-array entry, then rebuilds the grids so the
                // card gets a grid item again.
                card.SetData(0);
                int[] arr = cardsByGroupTemp[currentSelectCardGroup];
                arr[currentSelectEquipIndex] = 0;
                SetAllCards();

                ShowCombatEffectiveness();

                // The fly card leaves from the slot and lands on the card's new grid item, which
                // stays hidden until then.
                equipToCard.SetActive(true);
                equipToCard.transform.position = card.transform.position;
                equipToCard.GetComponent<CardCtrlBhr>().SetData(currectSelectCardId);
                CardCtrlBhr oldCtrl = GetCardCtrl(currectSelectCardId);
                if (null != oldCtrl)
                {
                    oldCtrl.Hide();
                }

                ApplicationUtil.SetFastFrame();
                StartCoroutine(_MoveCardToCardGroup(currectSelectCardId, () =>
                {
                    if (null != oldCtrl)
                    {
                        oldCtrl.Show();
                    }
                    equipToCard.SetActive(false);
                    ApplicationUtil.SetNormalFrame();
                }));
            }
        }

        IEnumerator _TweenRectTransformCtrlPos(RectTransform rt, float time, Vector2 targetPos)
        {
            // Waits one frame before reading the start position, so the position set just before
            // the coroutine started is used.
            yield return 0;

            Vector2 rtStartPos = rt.anchoredPosition;
            Vector2 rtEndPos = targetPos;
            ItweenUtils.Value0To1(rt.gameObject, time, (v) =>
            {
                rt.anchoredPosition = (Vector2)Vector3.Lerp(rtStartPos, rtEndPos, v);
            }).EaseType(iTween.EaseType.easeInOutCubic).Start();
        }

        void DisableCardEquipInfo()
        {
            // Undoes EnableCardEquipInfo: grid visible, scrolling and toggles back on, selection
            // and drag state cleared, slots still.
            cardPanelCanvas.alpha = 1f;

            selectPanel.SetActive(false);
            scrollView.enabled = true;
            toggleGroupGr.enabled = true;

            currectSelectCardId = -1;
            isSelectCardDraging = false;
            if (null != selectCardCG)
            {
                selectCardCG.blocksRaycasts = true;
            }

            ShakeAllEquiping(false);
            TweenPosition tp = bottom.GetComponent<TweenPosition>();
            if (null != tp)
            {
                tp.PlayForward();
            }

            EnableClickToggleBtn(true);
        }

        Vector3 GetCardCtrlPos(int cardId)
        {
            CardCtrlBhr ctrl = null;
            cardCtrls.TryGetValue(cardId, out ctrl);
            if (null != ctrl)
            {
                // Grid items only; cards in slots are not in cardCtrls, so they give world zero.
                return ctrl.transform.position;
            }

            return Vector3.zero;
        }

        CardCtrlBhr GetCardCtrl(int cardId)
        {
            CardCtrlBhr ctrl = null;
            // Returns null for cards without a grid item, which callers check before hiding or
            // showing.
            cardCtrls.TryGetValue(cardId, out ctrl);
            if (null != ctrl)
            {
                return ctrl;
            }

            return null;
        }

        void OnToggleBtn(int group)
        {
            SwithGroup(group);
        }

        void EnableClickToggleBtn(bool enable)
        {
            UIToggleBtn[] tgBtns = toggleGroup.tgs;
            for (int i = 0; i < tgBtns.Length; i++)
            {
                tgBtns[i].EnableClick = enable;
            }
        }

        void SwithGroup(int group)
        {
            // Re-selecting the current group changes nothing.
            if (currentSelectCardGroup == group)
            {
                return;
            }
            currentSelectCardGroup = group;
            // Rebuilds slots and grids for the new group. currentSelectCardGroup is set first
            // because every later step reads it.
            canDoSwitchAni = false;
            SetEquipedCards();
            SetAllCards();
            ShowCombatEffectiveness();
            CloseOperPanel();
        }

        void OnCloseBtn()
        {
            // Sends edits before the close tweens, which read no working state.
            SyncCardsAndGroup2Srv();

            TweenAlpha tp = cardPanel.GetComponent<TweenAlpha>();
            if (null != tp)
            {
                tp.PlayReverse();
            }
            backTa.PlayReverse();
            backTs.PlayReverse();

            CloseOperPanel();

            CanvasGroup cg = panel.GetComponent<CanvasGroup>();
            // The panel is hidden and stops taking input at once while the close tweens play.
            cg.alpha = 0;
            cg.blocksRaycasts = false;

            DlgUtil.PlayCloseDlg("CardDlg", null, null, bottom, true);
        }

        int[] GetCardsByGroup(int group)
        {
            // Always returns a new zero-filled array of Max_Cards_In_Combat entries, so edits to
            // cardsByGroupTemp never write into the player's stored group.
            int[] arr = new int[GlobalConst.Max_Cards_In_Combat];

            if (PlayerMgr.Instance.Player == null)
            {
                return arr;
            }

            // Groups are stored under their number as a string. Missing entries stay 0 and entries
            // past the slot count are dropped.
            EquipingCard ce = PlayerMgr.Instance.Player.EquipingCards.Query(group.ToString()) as Ixvera.Gs.EquipingCard;
            for (int i = 0; i < Ixvera.Common.GlobalConst.Max_Cards_In_Combat; i++)
            {
                int val = 0;
                if (ce != null && ce.Cards != null && ce.Cards.Length > i)
                {
                    val = ce.Cards[i];
                }

                arr[i] = val;
            }

            return arr;
        }

        void SyncCardsAndGroup2Srv()
        {
            Dbase db = new Dbase();
            bool dirty = false;

            int oldGrp = 1;
            if (PlayerMgr.Instance.Player != null)
            {
                oldGrp = PlayerMgr.Instance.Player.Profile.CombatCardIndex;
            }

            // The active group is sent only when it differs from the profile's.
            if (oldGrp != currentSelectCardGroup)
            {
                dirty = true;
                db.Add("group", currentSelectCardGroup);
            }

            // Each working array is compared element by element with freshly read player data, and
            // only changed groups are added under their number.
            for (int i = 1; i <= maxCardGroup; i++)
            {
                int[] cards = GetCardsByGroup(i);
                int[] arr = cardsByGroupTemp[i];
                if (!cards.SequenceEqual(arr))
                {
                    dirty = true;
                    db.Add(i.ToString(), arr);
                }
            }

            // Nothing is sent when no group and no slot changed; the reply callback does no
            // further work on success.
            if (dirty)
            {
                GameSession.Instance.SendAsyn((ushort)CS2MSCmd.CS2MS_ReqCombatCard, db, (response) =>
                {
                    if (false == RpcResponseUtil.IsSuccessAll(response))
                    {
                        return;
                    }
                }, true);
            }
        }

        void OnHelpBtnClick(RectTransform triggerRt)
        {
            int proType = (int)PropertyType.CombatEffectivenessInCard;
            // The group bonus is stored as a percentage, so 20 becomes 1 + 20 / 100 = 1.2 in the
            // help text.
            float combatEffectivenessAmp = (1.0f + GlobalConst.CardPropertyGroupAmp.QueryInt(proType.ToString()) / 100f);
            DlgUtil.OpenHelpDlg(LanguageMgr.Instance.FormatValue("CombatEffectivenessDesc", combatEffectivenessAmp), triggerRt);
        }
    }
}
