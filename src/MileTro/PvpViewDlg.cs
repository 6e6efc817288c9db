/*
 * Drives the PvP lobby dialog: it shows the player's profile, the card deck for the selected
 * group, the daily reward box and a preview model of the next PvP stage's monster. When the dialog
 * is enabled, the current field and stage are derived from the player's cups and the stored next
 * stage, and the stage's monster prefab is loaded under a UI anchor. Card widgets come from a
 * fixed pool built once in Awake and are rebound whenever the group changes or a slot unlocks.
 * Server sync callbacks refresh only the card widget whose data changed. Refresh, rank, box and
 * start actions go through async requests or the combat manager and update the view in their
 * callbacks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using Swift;
using Swift.Lib;
using Swift.Server;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    public class PvpViewDlg : DlgScript
    {
        /// <summary>
        /// Parent transform that each instantiated monster model is attached to and normalized
        /// under.
        /// </summary>
        Transform monsterPos;
        Image portraitImg;
        Image fieldIcon;
        Text myRankText;

        Text myCupText;
        Text myGemText;

        Text refreshCostText;
        Text stageCupText;

        Text legendLvText;
        Text purpleLvText;
        Text blueLvText;
        Text whiteLvText;

        Text cEffectiveText;
        GameObject bottom;

        UIToggleGroup toggleGroup;
        Transform cardGridParent;

        GameObject boxOb;
        GameObject boxOpenOb;
        GameObject boxCdOb;

        Image boxProgressImg;
        Text boxProgressText;
        CountDownCtrl rewardCountDown;
        Text rewardCountDownText;


        /// <summary>
        /// Field index currently browsed with the left and right arrows. It changes only the card
        /// level limits on display, not stageId, which still follows the player's cups.
        /// </summary>
        int fieldTemp;
        /// <summary>
        /// Stage that the start button fights, built from the field reached by cups and the
        /// profile's next PvP stage.
        /// </summary>
        int stageId;
        StageInfo stageInfo;

        GameObject monsterOb = null;
        MonsterBhr monsterBhr;
        /// <summary>
        /// Load request for the current monster model; it is kept so DestroyMonster can dispose it
        /// together with the instance.
        /// </summary>
        LoadRequest loadRequest;

        int maxCardGroup = 0;
        /// <summary>
        /// -1 means no group has been applied yet, so the first SwithGroup after InitCardsGroup
        /// does not send a group switch to the combat manager.
        /// </summary>
        int currentSelectCardGroup = -1;

        /// <summary>
        /// Fixed set of Max_Cards_In_Combat card widgets, created once in Awake and rebound rather
        /// than recreated on every group change.
        /// </summary>
        GameObject[] cardPool = null;
        List<GameObject> equipCardLst = new List<GameObject>();
        /// <summary>
        /// Maps each equipped non-zero card id to its widget so sync updates can refresh that
        /// single widget.
        /// </summary>
        Dictionary<int, CardCtrlBhr> cardCtrls = new Dictionary<int, CardCtrlBhr>();

        /// <summary>
        /// Hours past the local day boundary at which the daily reward count resets, as used in
        /// ShowBoxRefreshCd.
        /// </summary>
        const int HOUR_OFFSET = 5;

        /// <summary>
        /// Seconds used for the monster fade-out, for the wait before swapping it, and for the
        /// fade-in.
        /// </summary>
        float monsterAppearTime = 0.25f;

        /// <summary>
        /// Non-null while a monster swap is running; OnRefreshBtn ignores clicks until the
        /// coroutine clears it.
        /// </summary>
        public Coroutine switchMonsterCo = null;

        protected override void Awake()
        {
            base.Awake();

            var ctrl = GetComponent<UICtrlPair>();
            rewardCountDown = GetComponent<CountDownCtrl>();
            rewardCountDownText = ctrl.GetCtrlComponent<Text>("BoxCd");

            monsterPos = ctrl.GetCtrlComponent<Transform>("MonsterPos");
            portraitImg = ctrl.GetCtrlComponent<Image>("Portrait");
            fieldIcon = ctrl.GetCtrlComponent<Image>("FieldIcon");
            myRankText = ctrl.GetCtrlComponent<Text>("MyRank");

            myGemText = ctrl.GetCtrlComponent<Text>("MyGem");
            myCupText = ctrl.GetCtrlComponent<Text>("MyCup");

            refreshCostText = ctrl.GetCtrlComponent<Text>("RefreshCost");
            stageCupText = ctrl.GetCtrlComponent<Text>("StageCup");

            legendLvText = ctrl.GetCtrlComponent<Text>("LegendLv");
            purpleLvText = ctrl.GetCtrlComponent<Text>("PurpleLv");
            blueLvText = ctrl.GetCtrlComponent<Text>("BlueLv");
            whiteLvText = ctrl.GetCtrlComponent<Text>("WhiteLv");

            cEffectiveText = ctrl.GetCtrlComponent<Text>("CEffective");

            bottom = ctrl.GetCtrl("Bottom");

            cardGridParent = ctrl.GetCtrlComponent<Transform>("CardGrid");
            toggleGroup = ctrl.GetCtrlComponent<UIToggleGroup>("Group");
            maxCardGroup = GlobalConst.Max_Cards_Group;
            // Only the first maxCardGroup toggles are shown and wired; the rest are hidden.
            UIToggleBtn[] toggleLst = toggleGroup.tgs;
            for (int i = 0; i < toggleLst.Length; ++i)
            {
                if (i < maxCardGroup)
                {
                    // A per-iteration copy is needed because a C# for-loop variable is shared
                    // across iterations, so capturing i would give every listener the final value.
                    // Toggle 0 selects group 1.
                    int group = i + 1;
                    toggleLst[i].gameObject.SetActive(true);
                    toggleLst[i].GetComponent<Button>().onClick.AddListener(() =>
                    {
                        OnToggleBtn(group);
                    });
                }
                else
                {
                    toggleLst[i].gameObject.SetActive(false);
                }
            }

            boxOb = ctrl.GetCtrl("BoxBtn");
            boxOpenOb = ctrl.GetCtrl("BoxOpenBtn");
            boxCdOb = ctrl.GetCtrl("BoxCdBtn");
            boxProgressImg = ctrl.GetCtrlComponent<Image>("ProgressBar");
            boxProgressText = ctrl.GetCtrlComponent<Text>("ProgressText");

            ctrl.GetCtrlComponent<Button>("BoxOpenBtn").onClick.AddListener(OnBoxOpenDlg);

            ctrl.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            ctrl.GetCtrlComponent<Button>("StartBtn").onClick.AddListener(OnStartBtn);
            ctrl.GetCtrlComponent<Button>("RightBtn").onClick.AddListener(OnFieldRightBtn);
            ctrl.GetCtrlComponent<Button>("LeftBtn").onClick.AddListener(OnFiledLeftBtn);

            ClickTriggerListener.Get(ctrl.GetCtrl("Info")).onPointerClick.AddListener((PointerEventData d) =>
            {
                OnMonsterClick();
            });
            ClickTriggerListener.Get(ctrl.GetCtrl("RankBtn")).onPointerClick.AddListener((PointerEventData d) =>
            {
                OnRankBtnClick();
            });
            ClickTriggerListener.Get(ctrl.GetCtrl("RefreshBtn")).onPointerClick.AddListener((PointerEventData d) =>
            {
                OnRefreshBtn();
            });
            ClickTriggerListener.Get(ctrl.GetCtrl("CardLvLimitBtn")).onPointerClick.AddListener((PointerEventData d) =>
            {
                OnCardLvLimitBtn();
            });
            ClickTriggerListener.Get(ctrl.GetCtrl("MonsterClickArea")).onPointerClick.AddListener((PointerEventData d) =>
            {
                OnMonsterClick();
            });
            BuildCardPool();

            // Both subscriptions are removed in OnDestroy with the same instance-id key, so a
            // destroyed dialog no longer receives callbacks.
            PlayerMgr.onUnlockCardSlot += SetCardInfo;
            IDirtyObject.RegisterSyncRoutine(0, GetInstanceID().ToString(), OnSyncPlayerData);
        }

        void OnDestroy()
        {
            PlayerMgr.onUnlockCardSlot -= SetCardInfo;
            IDirtyObject.UnregisterSyncRoutine(0, GetInstanceID().ToString());

            DestroyMonster();
            switchMonsterCo = null;
            currentSelectCardGroup = -1;
            ReleaseCardItemInPool();
        }

        /// <summary>
        /// Sync callback for dirty player objects. Card changes refresh only that card's widget, if
        /// it is in the shown deck, plus the combat power. Profile changes redraw the header.
        /// </summary>
        void OnSyncPlayerData(IDirtyObject source, Dbase db, Dbase dirtyFields)
        {
            if (source is CardData)
            {
                CardData cardData = (CardData)source;
                if (null != cardData)
                {
                    CardCtrlBhr cardCtrlBhr = null;
                    cardCtrls.TryGetValue(cardData.Info.id, out cardCtrlBhr);
                    if (null != cardCtrlBhr)
                    {
                        cardCtrlBhr.RefreshData();
                    }

                    ShowCEffective();
                }
            }
            else if (source is PlayerProfile)
            {
                ShowBasicInfo();
            }
        }

        void OnEnable()
        {
            // The main top bar is hidden while this dialog is active and shown again by
            // OnCloseBtn.
            DlgMgr.Instance.EnableDlg("MainTopDlg", false);

            PlayerData playerData = PlayerMgr.Instance.Player;
            if (null == playerData)
            { return; }

            // InitCardsGroup runs first so currentSelectCardGroup is set before the combat power
            // in ShowBasicInfo is computed.
            InitCardsGroup();
            ShowBasicInfo();
            ShowBox();

            // The field is chosen from the player's cup count. The stage within it comes from the
            // profile's next PvP stage, and the browsed field starts at that same field.
            PvpCombatFieldInfo fieldInfo = ConfigMgr.Instance.GetPvpCombatFieldByCup(playerData.Profile.Cup);
            if (fieldInfo != null)
            {
                stageId = GlobalConst.GetPvpStageId(fieldInfo.fieldId, playerData.Profile.NextPvpStage);
                stageInfo = ConfigMgr.Instance.GetStage(stageId);
                fieldTemp = fieldInfo.fieldId;
                ShowCardLvLimit(fieldTemp);
                ShowMonsterModel();
            }
        }

        /// <summary>
        /// Slides the bottom panel out by playing its position tween in reverse, or back in by
        /// replaying it. Nothing happens if the panel or tween is missing.
        /// </summary>
        public void SetBottomState(bool hide)
        {
            if (null != bottom)
            {
                TweenPosition tweenPosition = bottom.GetComponent<TweenPosition>();
                if (null != tweenPosition)
                {
                    if (hide)
                    {
                        tweenPosition.PlayReverse();
                    }
                    else
                    {
                        tweenPosition.RePlay();
                    }
                }
            }
        }

        /// <summary>
        /// Marks the toggle of the profile's stored combat group, falling back to 1 without a
        /// player. It then applies the group with the -1 sentinel set so no switch request is sent.
        /// </summary>
        void InitCardsGroup()
        {
            currentSelectCardGroup = -1;
            int group = 1;
            if (PlayerMgr.Instance.Player != null)
            { 
                group = PlayerMgr.Instance.Player.Profile.CombatCardIndex; 
            }

            UIToggleBtn[] toggleLst = toggleGroup.tgs;
            for (int i = 0; i < toggleLst.Length; ++i)
            {
                // Toggle i is on only when i + 1 equals the group; with group 2, only the second
                // toggle is on.
                toggleLst[i].IsOn = ((i + 1) == group);
            }

            SwithGroup(group);
        }
        
        void ShowBasicInfo()
        {
            PlayerData playerData = PlayerMgr.Instance.Player;
            if (null == playerData)
            { return; }

            ShowCEffective();
            portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(playerData.Profile.Portrait);
            myRankText.text = playerData.Profile.Name;
            myCupText.text = playerData.Profile.Cup.ToString();
            myGemText.text = playerData.Profile.GemTotal.ToString();
            refreshCostText.text = GlobalConst.PvpStageRefreshCost.ToString();
        }

        void ShowCEffective()
        {
            // Combat power is computed for the selected group, so it must run after
            // currentSelectCardGroup changes.
            cEffectiveText.text = PlayerUtil.GetCombatEffectiveness(PlayerMgr.Instance.Player, currentSelectCardGroup).ToString();
        }

        /// <summary>
        /// The cup threshold shown is the previous field's maxCup followed by "+". If that field
        /// has no config, as happens when looking up field 0 for field 1, it shows "0+". For field
        /// 3, the text is field 2's maxCup plus "+".
        /// </summary>
        void ShowCardLvLimit(int fieldId)
        {
            PvpCombatFieldInfo fieldInfoTemp = ConfigMgr.Instance.GetPvpCombatField(fieldId - 1);
            if (fieldInfoTemp == null)
            {
                stageCupText.text = "0+";
            }
            else
            {
                stageCupText.text = fieldInfoTemp.maxCup + "+";
            }

            PvpCombatFieldInfo fieldInfo = ConfigMgr.Instance.GetPvpCombatField(fieldId);
            if (fieldInfo != null)
            {
                // cardLimits is read in the order white, blue, purple, legend, at indices 0 to 3,
                // so the config needs at least four entries.
                whiteLvText.text = fieldInfo.cardLimits[0].ToString();
                blueLvText.text = fieldInfo.cardLimits[1].ToString();
                purpleLvText.text = fieldInfo.cardLimits[2].ToString();
                legendLvText.text = fieldInfo.cardLimits[3].ToString();
                fieldIcon.sprite = PvpAtlas.Instance.GetSprite(fieldInfo.icon);
            }
        }

        /// <summary>
        /// Chooses one of three box states: cooldown once the daily reward count reaches its
        /// maximum, progress while today's cups are below the reward threshold, or openable
        /// otherwise. The max-count check comes first, so the cooldown state wins even when enough
        /// cups are earned.
        /// </summary>
        void ShowBox()
        {
            PlayerData playerData = PlayerMgr.Instance.Player;
            if (null == playerData)
            { return; }

            int todayCup = playerData.Profile.TodayCup;
            int rewardCup = GlobalConst.PvpRewardCup;
            int pvpRewardTimes = playerData.Profile.PvpRewardTimes;
            int pvpMaxRewardTimes = GlobalConst.PvpMaxRewardTimes;
            if (pvpRewardTimes >= pvpMaxRewardTimes)
            {
                boxOb.SetActive(false);
                boxOpenOb.SetActive(false);
                boxCdOb.SetActive(true);
                ShowBoxRefreshCd();
            }
            else if (todayCup < rewardCup)
            {
                boxOpenOb.SetActive(false);
                boxCdOb.SetActive(false);
                boxOb.SetActive(true);
                // With 30 cups today and a threshold of 100, the bar is 0.3 full and the text
                // reads "30/100"; the float multiply avoids integer division to 0.
                boxProgressImg.fillAmount = playerData.Profile.TodayCup * 1.0f / GlobalConst.PvpRewardCup;
                boxProgressText.text = playerData.Profile.TodayCup + "/" + GlobalConst.PvpRewardCup;
            }
            else if (todayCup >= rewardCup)
            {
                boxOb.SetActive(false);
                boxCdOb.SetActive(false);
                boxOpenOb.SetActive(true);
            }
        }

        /// <summary>
        /// Replaces the monster at once with no fade-out. It is used on enable; refreshes use
        /// SwitchMonsterModel instead.
        /// </summary>
        void ShowMonsterModel()
        {
            if (null == stageInfo)
            {
                return;
            }

            // Disposing the previous request and instance before loading keeps only one model
            // under monsterPos.
            DestroyMonster();
            LoadResSync(stageInfo.Icon);
            // AppearMonster does nothing unless the load callback has already set monsterBhr.
            AppearMonster(monsterAppearTime);
        }

        /// <summary>
        /// Fades out the current model, waits the same duration, then swaps in the model for the
        /// updated stageInfo and fades it in.
        /// </summary>
        IEnumerator SwitchMonsterModel()
        {
            FadeOutMonster(monsterAppearTime);
            yield return new WaitForSeconds(monsterAppearTime);

            DestroyMonster();
            LoadResSync(stageInfo.Icon);
            AppearMonster(monsterAppearTime);

            // Clearing the handle re-enables the refresh button.
            switchMonsterCo = null;
        }

        void LoadResSync(int monsterId)
        {
            // The resource name is "m_" plus the id zero-padded to four digits, so id 37 gives
            // "m_0037".
            string path = string.Format("m_{0:D4}", monsterId);
            ResourceMgr.Instance.CreateRequestSyn(path, (LoadRequest req) =>
            {
                // The first callback stores the request. The second instantiates from that stored
                // request, so it depends on the first having run.
                loadRequest = req;
            }, (LoadRequest req) =>
            {
                UnityEngine.Object obj = loadRequest.Load();
                monsterOb = GameObject.Instantiate(obj) as GameObject;
                Transform trans = monsterOb.transform;
                trans.SetParent(monsterPos);
                GameObjectUtil.Normalize(trans);

                monsterBhr = monsterOb.GetComponent<MonsterBhr>();
                if (null != monsterBhr)
                {
                    // Children are moved to the UI layer and the sorting order is set so the model
                    // renders with the dialog. This happens only when the prefab has a MonsterBhr.
                    monsterBhr.SetSortingOrder(2);
                    foreach (Transform child in trans)
                    {
                        child.gameObject.layer = LayerMask.NameToLayer("UI");
                    }
                }
            }, null);
        }

        void AppearMonster(float time)
        {
            if (null != monsterBhr)
            { monsterBhr.Appear(time); }
        }

        void FadeOutMonster(float time)
        {
            if (null != monsterBhr)
            { monsterBhr.FadeOut(time); }
        }

        /// <summary>
        /// Clears the request, the instance and the behaviour reference together, so later Appear
        /// and FadeOut calls become no-ops until a new load completes.
        /// </summary>
        void DestroyMonster()
        {
            if (null != loadRequest)
            {
                loadRequest.Dispose();
                loadRequest = null;
            }

            if (null != monsterOb)
            {
                GameObject.Destroy(monsterOb);
                monsterOb = null;
            }

            monsterBhr = null;
        }

        /// <summary>
        /// Must run after cardGridParent is assigned in Awake, because each item is parented to it.
        /// </summary>
        void BuildCardPool()
        {
            cardPool = new GameObject[GlobalConst.Max_Cards_In_Combat];
            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; ++i)
            {
                cardPool[i] = CreateCardItem();
            }
        }

        GameObject CreateCardItem()
        {
            GameObject cardOb = GameObject.Instantiate<GameObject>(DlgUtil.GetCardPrefab());
            cardOb.SetActive(true);
            cardOb.transform.SetParent(cardGridParent);
            GameObjectUtil.Normalize(cardOb);
            CardCtrlBhr ctrl = cardOb.GetComponent<CardCtrlBhr>();
            // The lambda reads ctrl.CardId at click time, so a pooled widget reports whichever
            // card it is currently bound to.
            ctrl.onClick += new Action(()=> 
            {
                OnCardClick(ctrl.CardId);
            });
            return cardOb;
        }

        /// <summary>
        /// Returns null for indices outside the pool, and SetCardInfo skips those.
        /// </summary>
        GameObject GetCardItemInPool(int index)
        {
            if (index < 0 || index >= GlobalConst.Max_Cards_In_Combat)
            {
                return null;
            }

            return cardPool[index];
        }

        /// <summary>
        /// Clears the binding on every pooled widget; the GameObjects themselves are left in place.
        /// </summary>
        void ReleaseCardItemInPool()
        {
            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; ++i)
            {
                cardPool[i].GetComponent<CardCtrlBhr>().Clear();
            }
        }

        /// <summary>
        /// Rebinds every pooled widget to the selected group's equipped cards. A slot with no
        /// equipped entry gets id 0. Slots at or beyond the profile's slot count are locked with
        /// their unlock requirements. Only the widgets holding a card fade in.
        /// </summary>
        void SetCardInfo()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }

            cardCtrls.Clear();
            equipCardLst.Clear();

            // The equipped group is looked up by the group number as a string key; a missing group
            // leaves every slot with id 0.
            EquipingCard equipingCard = PlayerMgr.Instance.Player.EquipingCards.Query(currentSelectCardGroup.ToString()) as EquipingCard;
            int slotCount = PlayerMgr.Instance.Player.Profile.CardSlotCount;
            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; ++i)
            {
                GameObject cardOb = GetCardItemInPool(i);
                if (null == cardOb)
                {
                    continue;
                }

                int cardId = 0;
                if (equipingCard != null && equipingCard.Cards != null && equipingCard.Cards.Length > i)
                {
                    cardId = equipingCard.Cards[i];
                }

                CardCtrlBhr cardCtrlBhr = cardOb.GetComponent<CardCtrlBhr>();

                bool isLock = i >= slotCount;
                cardCtrlBhr.SetLock(isLock);
                if (isLock)
                {
                    // The unlock tables start at the first locked slot. With CardSlotInitCount 4,
                    // slot 5 reads element 1, so the slot count must not be below
                    // CardSlotInitCount or the index goes negative.
                    int lvRequire = GlobalConst.CardSlotUnlockLevelRequire[i - GlobalConst.CardSlotInitCount];
                    int runeRequire = GlobalConst.CardSlotUnlockRequireRune[i - GlobalConst.CardSlotInitCount];
                    cardCtrlBhr.SetLimit(lvRequire, runeRequire, i);
                }

                cardCtrlBhr.SetData(cardId);

                // Zero ids and repeated ids are left out, so cardCtrls keeps the first widget for
                // each card and no empty slot fades in.
                if (cardId != 0 && !cardCtrls.ContainsKey(cardId))
                {
                    equipCardLst.Add(cardOb);
                    cardCtrls.Add(cardId, cardCtrlBhr);
                }
            }

            DlgUtil.FadeInEquipCards(equipCardLst, Vector3.one);
        }

        /// <summary>
        /// Ignores ids the player does not own, including 0 from empty slots. Otherwise it opens
        /// the card info dialog and hides the bottom panel until that dialog's callback shows it
        /// again.
        /// </summary>
        void OnCardClick(int cardId)
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }

            if (null == PlayerMgr.Instance.Player.Cards.Query(cardId.ToString()))
            {
                return;
            }

            var dlg = DlgMgr.Instance.OpenDlg("CardInfoDlg", DlgGroup.Normal);
            var script = dlg.GetComponent<CardInfoDlg>();
            script.SetData(cardId, true, false, false, () =>
            {
                SetBottomState(false);
            });
            SetBottomState(true);
        }

        void OnToggleBtn(int group)
        {
            SwithGroup(group);
        }

        /// <summary>
        /// Repeat selections of the same group are ignored. The combat manager is told about the
        /// switch only when a group was already active, so the initial load from the profile sends
        /// nothing.
        /// </summary>
        void SwithGroup(int group)
        {
            if (currentSelectCardGroup == group)
            {
                return;
            }
            if (currentSelectCardGroup != -1)
            {
                CombatMgr.Instance.SwitchCombatCardGroup(group);
            }

            currentSelectCardGroup = group;
            SetCardInfo();
            ShowCEffective();
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlgEx("PvpViewDlg");
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
        }

        void OnStartBtn()
        {
            // Starts the fight with the stage derived from cups, not with the browsed fieldTemp.
            CombatMgr.Instance.StartPvp(stageId, () => 
            {
            });
        }

        /// <summary>
        /// Ignored while a swap is running. The gem check happens on the client before the request.
        /// On success, the header is redrawn, which updates the gem count, and the stage is
        /// re-derived from the profile's new next stage before the fading swap starts.
        /// </summary>
        void OnRefreshBtn()
        {
            if(null != switchMonsterCo)
            {
                return;
            }

            int refreshCost = GlobalConst.PvpStageRefreshCost;
            if (PlayerMgr.Instance.Player.Profile.GemTotal < refreshCost)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("GemNotEnough"));
                return;
            }

            GameSession.Instance.SendAsyn((Int32)RequestType.PVP_REFRESH_STAGE, new Dbase(), (Dbase response) =>
            {
                if (RpcResponseUtil.IsSuccessAll(response))
                {
                    PlayerData playerData = PlayerMgr.Instance.Player;
                    ShowBasicInfo();

                    PvpCombatFieldInfo fieldInfo = ConfigMgr.Instance.GetPvpCombatFieldByCup(playerData.Profile.Cup);
                    if (fieldInfo != null)
                    {
                        stageId = GlobalConst.GetPvpStageId(fieldInfo.fieldId, playerData.Profile.NextPvpStage);
                        stageInfo = ConfigMgr.Instance.GetStage(stageId);
                        switchMonsterCo = StartCoroutine(SwitchMonsterModel());
                    }
                }
            });
        }

        /// <summary>
        /// Both the info control and the monster area open the same effect description. Nothing
        /// opens without a stage or when no effect info is built.
        /// </summary>
        void OnMonsterClick()
        {
            if (null == stageInfo)
            {
                return;
            }

            Dictionary<string, string> infoDict = CCombatUtil.BuildMonsterEffectInfo(stageInfo);
            if (null == infoDict)
            { return; }

            GameObject obj = DlgMgr.Instance.OpenDlg("EffectDescDlg", DlgGroup.Top);
            EffectDescDlg dlg = obj.GetComponent<EffectDescDlg>();
            dlg.SetData(infoDict, stageInfo);
        }

        void OnRankBtnClick()
        {
            GameSession.Instance.SendAsyn((Int32)RequestType.PVP_RANK_LIST, null, (Dbase resp) =>
            {
                if (RpcResponseUtil.IsSuccessAll(resp))
                {
                    // The rank array from the response goes straight to the rank dialog, and the
                    // bottom panel is hidden while it is shown.
                    Dbase[] rankListDb = (Dbase[])(resp.QueryDbaseArray("rankList"));

                    GameObject obOut = DlgMgr.Instance.OpenDlg("PvpRankDlg", DlgGroup.Top);
                    PvpRankDlg pvpRankDlg = obOut.GetComponent<PvpRankDlg>();
                    pvpRankDlg.SetData(rankListDb);
                    SetBottomState(true);
                }
            });
        }

        void OnFieldRightBtn()
        {
            int totalPvpMapId = GlobalConst.MaxPvpCombatField;
            // Moves to the next field, clamped at MaxPvpCombatField; at the last field, the click
            // leaves it unchanged.
            if (++fieldTemp > totalPvpMapId)
            {
                fieldTemp = totalPvpMapId;
            }

            ShowCardLvLimit(fieldTemp);
        }

        void OnFiledLeftBtn()
        {
            // Moves to the previous field, clamped at 1, the lowest field index this dialog uses.
            if (--fieldTemp < 1)
            {
                fieldTemp = 1;
            }

            ShowCardLvLimit(fieldTemp);
        }

        void OnCardLvLimitBtn()
        {
            GameObject go = DlgMgr.Instance.OpenDlg("PvpCardLvLimitDlg", DlgGroup.Top);
            if (null != go)
            {
                PvpCardLvLimitDlg dlg = go.GetComponent<PvpCardLvLimitDlg>();
                if (null != dlg)
                {
                    // The limit dialog gets the browsed field, which may differ from the field the
                    // player's cups place them in.
                    dlg.SetData(fieldTemp);
                }
            }
        }

        void OnBoxOpenDlg()
        {
            GameSession.Instance.SendAsyn((int)RequestType.PVP_DAILY_REWARD, new Dbase(), (Dbase response) =>
            {
                if (RpcResponseUtil.IsSuccessAll(response))
                {
                    // Box type 1 is the fallback when the returned boxId has no config.
                    int boxType = 1;
                    BoxInfo boxInfo = ConfigMgr.Instance.GetBox(response.QueryInt("boxId"));
                    if (boxInfo != null)
                    {
                        boxType = boxInfo.type;
                    }

                    Dbase[] bonus = response.QueryArray<Dbase>("bonus");
                    // Rewards are applied to the local player before the box dialog opens. ShowBox
                    // then redraws from the profile. With an empty or missing bonus array, nothing
                    // changes on screen.
                    if (bonus != null && bonus.Length > 0)
                    {
                        BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, bonus);
                        DlgUtil.OpenBoxDlg(bonus, boxType);
                        ShowBox();
                    }
                }
            });
        }

        /// <summary>
        /// Sets the cooldown to the next daily reset: one day after the last refresh, moved back by
        /// the offset to find the day, then pushed to that day's time plus the offset. Nothing
        /// starts without a player or a countdown component.
        /// </summary>
        void ShowBoxRefreshCd()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }

            if (null == rewardCountDown)
            {
                return;
            }

            // The offset and the day are kept in milliseconds as long values; the 1000L factor
            // forces long arithmetic.
            long hourOffset = HOUR_OFFSET * 3600 * 1000L;
            long startTime = PlayerMgr.Instance.Player.Profile.LastDailyDataRefreshTime;
            int day = TimeUtil.GetLocalDay(startTime + 24 * 3600 * 1000L - hourOffset);
            long nextRefreshTime = TimeUtil.GetLocalTimeByDay(day) + hourOffset;

            rewardCountDown.SetData(nextRefreshTime, null, delta =>
            {
                // delta is split into whole hours and leftover minutes, so 5430 gives hour 1 and
                // minute 30; seconds are dropped.
                int hour = (int)(delta / 3600);
                int minute = (int)(delta % 3600 / 60);
                string nowStr = LanguageMgr.Instance.FormatValue("PvpCountDown", hour, minute);
                // The label is written only when the formatted text changes, so it is not
                // reassigned on every tick within the same minute.
                if (!rewardCountDownText.text.Equals(nowStr))
                {
                    rewardCountDownText.text = nowStr;
                }

            });
        }
    }
}
