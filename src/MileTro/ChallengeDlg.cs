/*
 * Runs the challenge-stage dialog. It builds one scrollable, center-snapping entry per configured
 * challenge and shows the centered stage's recommended power, reward box and start-button state.
 * Below the stages it shows a row of equipped cards for the chosen card group, rebuilt from a pool
 * whenever the group changes, a slot unlocks or the dialog is enabled. Awake wires controls and
 * subscriptions, Start builds the stages, and OnEnable refreshes everything. If SetData stored a
 * combat record before enabling, OnEnable first plays that stage's clear effect, and a weekly
 * countdown resets the stage view when it runs out.
 */
namespace MileTro
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Ixvera.Common;
    using Ixvera.Gs;
    using Swift;
    using Swift.Lib;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using UnityEngine.UI;

    public class ChallengeDlg : DlgScript
    {
        private Transform stageContent;
        private GameObject stagePrefab;
        private GameObject bottom;
        private Text curAttackTxt;
        private Text recommandAttackTxt;
        private Image rewardIcon;
        private Text rewardNumTxt;
        private UIScrollRect scrollRect;
        /// <summary>
        /// Shown only once at least one challenge stage is cleared (CurrentStageChallenge &gt; 0);
        /// SetCountDown toggles it.
        /// </summary>
        private GameObject countDown = null;
        private CountDownCtrl countDownCtrl = null;
        private Text hourTxt;
        private Text minsTxt;
        private Text secsTxt;
        private Image startBtnImg;
        private UIToggleGroup toggleGroup;
        private Transform cardContent = null;
        private UICenterOnChild centerOnChild;
        /// <summary>
        /// Group tabs at an index at or beyond this value are hidden in Awake and never get a click
        /// handler.
        /// </summary>
        private int maxCardGroup = 0; // 卡片组的上限
        /// <summary>
        /// 1-based card group number, -1 until InitCardsGroup runs; because -1 never equals a real
        /// group, the first SwithGroup call always rebuilds the cards.
        /// </summary>
        private int currentSelectCardGroup = -1;
        /// <summary>
        /// 1-based stage number of the centered entry, set by OnStageCenter; RefreshStageInfo does
        /// nothing while it is still -1.
        /// </summary>
        private int currentSelectStage = -1;
        /// <summary>
        /// Result record handed in through SetData and cleared at the start of PlayCombatResult, so
        /// one result is played at most once.
        /// </summary>
        private Dbase cobRecord = null;
        private Transform cardStartPos;
        /// <summary>
        /// Horizontal step between card slots in local units; slot 3 sits at the start x plus 390.
        /// </summary>
        private int cardSpace = 130;
        private Vector3 cardScale = new Vector3(0.7f, 0.7f, 1);

        /// <summary>
        /// Holds only the slots that show a card (id not 0), which are the ones passed to the
        /// fade-in.
        /// </summary>
        private List<GameObject> equipCardLst = new List<GameObject>();
        private List<ChallengeStageCtrl> allStageCtrls = new List<ChallengeStageCtrl>();

        /// <summary>
        /// Every slot object currently on screen; SetEquipedCards returns all of them to the pool
        /// before rebuilding.
        /// </summary>
        private List<GameObject> allCards = new List<GameObject>();
        /// <summary>
        /// Maps card id to its slot controller so a sync for one card refreshes only that slot; if
        /// an id appears in two slots, the first slot is kept.
        /// </summary>
        private Dictionary<int, CardCtrlBhr> cardCtrls = new Dictionary<int, CardCtrlBhr>();
        /// <summary>
        /// Inactive card objects waiting for reuse, taken from the front and returned at the back.
        /// </summary>
        private LinkedList<GameObject> cardsPool = new LinkedList<GameObject>();
        /// <summary>
        /// Controllers that already carry the click handler; entries are never removed, since
        /// pooled objects keep their handler.
        /// </summary>
        private HashSet<CardCtrlBhr> clickBoundCards = new HashSet<CardCtrlBhr>();

        /// <summary>
        /// Gathers controls by their names in UICtrlPair and hooks the buttons, drag and centering
        /// events. It subscribes to slot unlocks and player sync; OnDestroy removes exactly these
        /// two subscriptions.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();

            UICtrlPair comp = base.GetComponent<UICtrlPair>();
            this.curAttackTxt = comp.GetCtrlComponent<Text>("CurrentAttack");
            this.recommandAttackTxt = comp.GetCtrlComponent<Text>("RecommandAttack");
            this.stageContent = comp.GetCtrlComponent<Transform>("Content");
            this.stagePrefab = comp.GetCtrl("StagePrefab");
            this.bottom = comp.GetCtrl("Bottom");
            this.rewardIcon = comp.GetCtrlComponent<Image>("RewardIcon");
            this.rewardNumTxt = comp.GetCtrlComponent<Text>("RewardNum");
            this.cardContent = comp.GetCtrlComponent<Transform>("Grid");

            this.scrollRect = comp.GetCtrlComponent<UIScrollRect>("ScrollView");
            // Any drag on the scroll view hides the info button of every stage entry.
            this.scrollRect.onBeginDragEvt += new Action<PointerEventData>(OnScrollRectBeginDrag);
            this.countDown = comp.GetCtrl("CountDown");
            this.countDownCtrl = this.countDown.GetComponent<CountDownCtrl>();
            this.hourTxt = comp.GetCtrlComponent<Text>("Hour");
            this.minsTxt = comp.GetCtrlComponent<Text>("Mins");
            this.secsTxt = comp.GetCtrlComponent<Text>("Secs");

            this.toggleGroup = comp.GetCtrlComponent<UIToggleGroup>("Group");

            this.cardStartPos = comp.GetCtrlComponent<Transform>("CardStartPos");
            this.centerOnChild = comp.GetCtrlComponent<UICenterOnChild>("Content");
            this.centerOnChild.onCenter = new Action<GameObject>(OnStageCenter);
            this.startBtnImg = comp.GetCtrlComponent<Image>("StartBtn");
            comp.GetCtrlComponent<Button>("StartBtn").onClick.AddListener(delegate ()
            {
                OnStartBtn();
            });

            comp.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(delegate ()
            {
                OnCloseBtn();
            });

            this.maxCardGroup = GlobalConst.Max_Cards_Group;
            UIToggleBtn[] tabs = this.toggleGroup.tgs;
            for (int i = 0; i < tabs.Length; i++)
            {
                if (i < this.maxCardGroup)
                {
                    // Copied into a local so each tab's lambda captures its own 1-based number;
                    // capturing the shared loop variable i would give every tab the value left
                    // after the loop.
                    int group = i + 1;

                    tabs[i].gameObject.SetActive(true);
                    tabs[i].GetComponent<Button>().onClick.AddListener(() =>
                    {
                        this.OnToggleBtn(group);
                    });
                }
                else
                {
                    tabs[i].gameObject.SetActive(false);
                }
            }

            PlayerMgr.onUnlockCardSlot += this.SetEquipedCards;
            // The key is this component's instance id as a string, and OnDestroy unregisters with
            // the same key.
            IDirtyObject.RegisterSyncRoutine((int)SyncObjType.Player, base.GetInstanceID().ToString(), this.OnSyncPlayerData);
        }

        private void Start()
        {
            // Unity calls OnEnable before Start on first activation, so the first OnEnable finds
            // no stage entries and its MoveToNextStage does nothing; the move happens here
            // instead, after the entries exist.
            this.LoadAllStage();
        }

        /// <summary>
        /// Reacts only to CardData changes. The matching slot is refreshed only if that card is
        /// shown in the current group, but the power total is recomputed whether or not it is
        /// shown.
        /// </summary>
        private void OnSyncPlayerData(IDirtyObject d, Dbase db, Dbase dirtyFields)
        {
            if (d is CardData)
            {
                CardData cardData = (CardData)d;
                if (cardData != null)
                {
                    CardCtrlBhr ctrl = null;
                    this.cardCtrls.TryGetValue(cardData.Info.id, out ctrl);
                    if (null != ctrl)
                    {
                        ctrl.RefreshData(false);
                    }

                    this.ShowCombatEffectiveness();
                }
            }
        }

        /// <summary>
        /// Creates one entry per challenge, numbered 1 up to the number of entries in
        /// GetAllChallenge. As long as every prefab copy has a ChallengeStageCtrl, list index i
        /// therefore holds stage i + 1.
        /// </summary>
        private void LoadAllStage()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            this.allStageCtrls.Clear();
            // Centering stays switched off while entries are added and is turned back on just
            // before scrolling to the next stage.
            this.centerOnChild.enabled = false;

            Dictionary<int, List<StageInfo>> allChallenge = ConfigMgr.Instance.GetAllChallenge();
            int count = allChallenge.Count;
            for (int stageNum = 1; stageNum <= count; stageNum++)
            {
                GameObject tmpObj = UnityEngine.Object.Instantiate<GameObject>(this.stagePrefab);
                tmpObj.SetActive(true);
                Transform tmp = tmpObj.transform;
                tmp.SetParent(this.stageContent);
                GameObjectUtil.Normalize(tmp);

                ChallengeStageCtrl ctrl = tmpObj.GetComponent<ChallengeStageCtrl>();
                if (null != ctrl)
                {
                    ctrl.SetData(stageNum);
                    ctrl.onDragBeginEvt = new Action<PointerEventData>(this.OnStageBeginDrag);
                    ctrl.onDragEvt = new Action<PointerEventData>(this.OnStageDrag);
                    ctrl.onDragEndEvt = new Action<PointerEventData>(this.OnStageEndDrag);
                    this.allStageCtrls.Add(ctrl);
                }
            }

            this.centerOnChild.enabled = true;
            this.MoveToNextStage();
        }

        /// <summary>
        /// Hides the main top dialog, which OnCloseBtn shows again. It then rebuilds cards, stage
        /// info and countdown.
        /// </summary>
        private void OnEnable()
        {
            DlgMgr.Instance.EnableDlg("MainTopDlg", false);

            if (null != this.bottom)
            {
                this.bottom.GetComponent<TweenPosition>().PlayForward();
            }

            this.InitCardsGroup();
            this.SetEquipedCards();
            this.RefreshStageInfo();
            this.SetCountDown();

            // With a pending combat record, refreshing and scrolling are left to PlayCombatResult
            // so the cleared stage's effect plays first.
            if (this.cobRecord != null)
            {
                base.StartCoroutine(this.PlayCombatResult());
            }
            else
            {
                this.RefreshAllStage();
                this.MoveToNextStage();
            }
        }

        private void OnScrollRectBeginDrag(PointerEventData data)
        {
            for (int i = 0; i < this.allStageCtrls.Count; i++)
            {
                ChallengeStageCtrl stageCtrl = this.allStageCtrls[i];
                if (null != stageCtrl)
                {
                    stageCtrl.HideInfoBtn();
                }
            }
        }

        /// <summary>
        /// The three drag forwarders let a drag that starts on a stage entry move the enclosing
        /// scroll view.
        /// </summary>
        private void OnStageBeginDrag(PointerEventData data)
        {
            if (null != this.scrollRect)
            {
                this.scrollRect.OnBeginDrag(data);
            }
        }

        private void OnStageDrag(PointerEventData data)
        {
            if (null != this.scrollRect)
            {
                this.scrollRect.OnDrag(data);
            }
        }

        private void OnStageEndDrag(PointerEventData data)
        {
            if (null != this.scrollRect)
            {
                this.scrollRect.OnEndDrag(data);
            }
        }

        private void RefreshAllStage()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            if (this.allStageCtrls == null)
            {
                return;
            }

            for (int i = 0; i < this.allStageCtrls.Count; i++)
            {
                ChallengeStageCtrl ctrl = this.allStageCtrls[i];
                if (null != ctrl)
                {
                    ctrl.RefreshState();
                }
            }
        }

        /// <summary>
        /// Uses CurrentStageChallenge as a zero-based list index, which with stages numbered from 1
        /// selects the stage after the last one cleared. For example, 3 cleared gives index 3,
        /// which is stage 4. A value past the end, such as 12 with 10 stages, is clamped to index
        /// 9, the last stage.
        /// </summary>
        private void MoveToNextStage()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            if (this.allStageCtrls != null && this.allStageCtrls.Count > 0)
            {
                int nextStageIdx = PlayerMgr.Instance.Player.Profile.CurrentStageChallenge;

                // 主线关卡全部通关 定位到最后一个
                if (nextStageIdx > this.allStageCtrls.Count - 1)
                {
                    nextStageIdx = this.allStageCtrls.Count - 1;
                }

                base.StartCoroutine(this._MoveToStage(this.allStageCtrls[nextStageIdx].Obj));
            }
        }

        /// <summary>
        /// Waits 0.3 seconds before centering on the given entry.
        /// </summary>
        private IEnumerator _MoveToStage(GameObject go)
        {
            yield return new WaitForSeconds(0.3f);
            this.centerOnChild.CenterOn(go.transform);
        }

        private void OnStageCenter(GameObject centerOb)
        {
            ChallengeStageCtrl ctrl = centerOb.GetComponent<ChallengeStageCtrl>();
            if (null == ctrl)
            {
                return;
            }

            // Repeated callbacks for the entry that is already centered stop here, so stage info
            // is refreshed only when the centered stage changes.
            if (ctrl.IsOnCenter)
            {
                return;
            }

            ctrl.IsOnCenter = true;
            for (int i = 0; i < this.allStageCtrls.Count; i++)
            {
                ChallengeStageCtrl stageCtrl = this.allStageCtrls[i];
                if (ctrl != stageCtrl)
                {
                    stageCtrl.IsOnCenter = false;
                }
            }

            this.currentSelectStage = ctrl.Stage;
            this.RefreshStageInfo();
        }

        /// <summary>
        /// The countdown ends five hours into the day seven days after the Monday that
        /// TimeUtil.GetCurMonday returns for the last weekly refresh time. When it ends, the
        /// countdown hides and the stage entries are refreshed and re-centered.
        /// </summary>
        private void SetCountDown()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (player == null)
            {
                return;
            }

            if (player.Profile.CurrentStageChallenge > 0)
            {
                this.countDown.SetActive(true);

                DateTime lastWeeklyRefreshTime = TimeUtil.GetDateTime(player.Profile.LastWeeklyDataRefreshTime);
                DateTime curMonday = TimeUtil.GetCurMonday(lastWeeklyRefreshTime);
                DateTime nextMonday = curMonday.AddDays((double)7f);
                DateTime pointTime = nextMonday.AddHours(5);
                long endTime = TimeUtil.GetTime(pointTime);
                this.countDownCtrl.SetData(endTime, (db) => { }, (leftTime) =>
                {
                    // Hours are not wrapped at 24. For example, 93784 seconds left gives 26 hours,
                    // remainder 184 gives 3 minutes, and 184 % 60 gives 4 seconds, shown as 26,
                    // 03, 04.
                    int Hour = (int)(leftTime / 3600);
                    int Mins = (int)((leftTime % 3600) / 60);
                    int Secs = (int)(leftTime % 60);
                    this.hourTxt.text = Hour.ToString("D2");
                    this.minsTxt.text = Mins.ToString("D2");
                    this.secsTxt.text = Secs.ToString("D2");
                }, () =>
                {
                    this.countDown.SetActive(false);
                    RefreshAllStage();
                    MoveToNextStage();
                });
            }
            else
            {
                this.countDown.SetActive(false);
            }
        }

        /// <summary>
        /// Reads the last entry of the centered stage's config list for recommended power, reward
        /// box and stage number.
        /// </summary>
        private void RefreshStageInfo()
        {
            if (this.currentSelectStage == -1)
            {
                return;
            }

            var lst = ConfigMgr.Instance.GetChallengeStage(this.currentSelectStage);
            if (lst == null || lst.Count == 0)
            {
                return;
            }

            StageInfo orderData = lst[lst.Count - 1];

            // 推荐攻击力
            this.recommandAttackTxt.text = orderData.RecommandCombatEffectiveness.ToString();

            // 宝箱
            Dbase boxDisplay = DlgUtil.GetBoxDisplay(orderData.BoxId);
            this.rewardIcon.sprite = DlgUtil.GetBonusIcon(boxDisplay);
            // The reward count shows the box's "min" value.
            this.rewardNumTxt.text = string.Format("{0}", boxDisplay.QueryInt("min"));

            PlayerData player = PlayerMgr.Instance.Player;
            // The button looks normal only for the stage right after the last cleared one. With 2
            // cleared, only stage 3 is normal; with none cleared, only stage 1 is.
            if (player.Profile.CurrentStageChallenge > 0)
            {
                if (player.Profile.CurrentStageChallenge + 1 != orderData.StageNumber)
                {
                    DlgUtil.SetImageGray(this.startBtnImg);
                }
                else
                {
                    DlgUtil.SetImageNormal(this.startBtnImg);
                }
            }
            else
            {
                if (orderData.StageNumber > 1)
                {
                    DlgUtil.SetImageGray(this.startBtnImg);
                }
                else
                {
                    DlgUtil.SetImageNormal(this.startBtnImg);
                }
            }
        }

        /// <summary>
        /// Starts the challenge with the id of the last config entry for the selected stage. The
        /// callback disables this dialog, and a non-empty return is treated as a language key and
        /// shown as a warning.
        /// </summary>
        private void OnStartBtn()
        {
            List<StageInfo> lst = ConfigMgr.Instance.GetChallengeStage(this.currentSelectStage);
            if (lst == null || lst.Count == 0)
            {
                return;
            }

            int id = lst[lst.Count - 1].id;

            var tips = CombatMgr.Instance.StartChallenge(id, () =>
            {
                DlgMgr.Instance.EnableDlg("ChallengeDlg", false);
            });

            if (!string.IsNullOrEmpty(tips))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(tips));
            }
        }

        private void OnCloseBtn()
        {
            // Closes the dialog and shows the main top dialog that OnEnable hid.
            DlgMgr.Instance.CloseDlgEx("ChallengeDlg", null);
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
        }

        private void OnDestroy()
        {
            PlayerMgr.onUnlockCardSlot -= this.SetEquipedCards;
            IDirtyObject.UnregisterSyncRoutine((int)SyncObjType.Player, base.GetInstanceID().ToString());
        }

        /// <summary>
        /// Falls back to group 1 without a player. It marks the tab whose 1-based position equals
        /// the group, then applies the group.
        /// </summary>
        private void InitCardsGroup()
        {
            int idx = 1;
            if (PlayerMgr.Instance.Player != null)
            {
                idx = PlayerMgr.Instance.Player.Profile.CombatCardIndex;
            }

            UIToggleBtn[] tabs = this.toggleGroup.tgs;
            for (int i = 0; i < tabs.Length; i++)
            {
                tabs[i].IsOn = i + 1 == idx;
            }

            this.SwithGroup(idx);
        }

        private void OnToggleBtn(int group)
        {
            this.SwithGroup(group);
        }

        /// <summary>
        /// Selecting the already active group does nothing. Otherwise the card row is rebuilt
        /// before CombatMgr is told about the switch.
        /// </summary>
        private void SwithGroup(int group)
        {
            if (this.currentSelectCardGroup != group)
            {
                this.currentSelectCardGroup = group;

                this.SetEquipedCards();

                CombatMgr.Instance.SwitchCombatCardGroup(group);
            }
        }

        /// <summary>
        /// Returns every shown slot to the pool and builds Max_Cards_In_Combat slots again, left to
        /// right from cardStartPos. Each slot is locked, empty or holding a card.
        /// </summary>
        private void SetEquipedCards()
        {
            if (PlayerMgr.Instance.Player == null)
            {
                return;
            }

            for (int i = 0; i < this.allCards.Count; i++)
            {
                this.RleaseCard(this.allCards[i]);
            }

            this.allCards.Clear();
            this.cardCtrls.Clear();

            // Equipped groups are looked up by the group number as a string, such as "2".
            EquipingCard card = PlayerMgr.Instance.Player.EquipingCards.Query("" + this.currentSelectCardGroup) as EquipingCard;

            this.ShowCombatEffectiveness();

            int curLevel = PlayerMgr.Instance.Player.Profile.Level;
            int slotCount = PlayerMgr.Instance.Player.Profile.CardSlotCount;
            Vector3 pos = this.cardStartPos.localPosition;
            this.equipCardLst.Clear();
            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; i++)
            {
                GameObject go = this.GetCard();
                go.SetActive(true);
                go.name = "Equip" + i;
                this.allCards.Add(go);
                Transform tmp = go.transform;
                tmp.SetParent(this.cardContent);
                GameObjectUtil.Normalize(tmp);
                tmp.localScale = this.cardScale;
                tmp.localPosition = pos;

                int cardId = 0;
                // A missing group or a card array shorter than the slot count leaves the slot
                // empty with id 0.
                if (card != null && card.Cards != null && card.Cards.Length > i)
                {
                    cardId = card.Cards[i];
                }

                CardCtrlBhr ctrl = go.GetComponent<CardCtrlBhr>();
                // Slots at or beyond the unlocked slot count are locked. The unlock tables are
                // indexed from CardSlotInitCount, so if that count were 4, slot 5 would read entry
                // 1.
                bool bLock = (i >= slotCount);
                ctrl.SetLock(bLock);
                if (bLock)
                {
                    int levelRequire = GlobalConst.CardSlotUnlockLevelRequire[i - GlobalConst.CardSlotInitCount];
                    int runeRequire = GlobalConst.CardSlotUnlockRequireRune[i - GlobalConst.CardSlotInitCount];
                    ctrl.SetLimit(levelRequire, runeRequire, i);
                }
                ctrl.SetData(cardId, false);

                // Only filled slots join the fade-in list and the id lookup.
                if (cardId != 0)
                {
                    this.equipCardLst.Add(go);

                    if (!this.cardCtrls.ContainsKey(cardId))
                    {
                        this.cardCtrls.Add(cardId, ctrl);
                    }
                }

                // A click handler is added once per card; cards that come back from the pool keep
                // the handler they already have.
                if (this.clickBoundCards.Add(ctrl))
                {
                    ctrl.onClick += delegate ()
                    {
                        this.OnCardClick(ctrl);
                    };
                }

                pos.x += this.cardSpace;
            }

            DlgUtil.FadeInEquipCards(this.equipCardLst, this.cardScale);
        }

        /// <summary>
        /// Shows the player's combat power for the current card group.
        /// </summary>
        private void ShowCombatEffectiveness()
        {
            int val = PlayerUtil.GetCombatEffectiveness(PlayerMgr.Instance.Player, this.currentSelectCardGroup, false);
            this.curAttackTxt.text = val.ToString();
        }

        private void OnCardClick(CardCtrlBhr ctrl)
        {
            // Empty slots open nothing; a filled slot opens the card info dialog in the top group.
            if (null == ctrl || ctrl.CardId == 0)
            {
                return;
            }
            GameObject cardInfoGo = DlgMgr.Instance.OpenDlg("CardInfoDlg", DlgGroup.Top);
            CardInfoDlg cardInfo = cardInfoGo.GetComponent<CardInfoDlg>();
            cardInfo.SetData(ctrl.CardId, true, false, false, null, null, null, false);
        }

        /// <summary>
        /// Reuses the oldest pooled object, or instantiates the card prefab when the pool is empty.
        /// The caller activates, names, reparents and positions it.
        /// </summary>
        private GameObject GetCard()
        {
            GameObject go = null;

            if (this.cardsPool.Count == 0)
            {
                go = GameObject.Instantiate(DlgUtil.GetCardPrefab());
            }
            else
            {
                go = this.cardsPool.First.Value;
                this.cardsPool.RemoveFirst();
            }

            return go;
        }

        /// <summary>
        /// The object is only deactivated and queued. It stays under its parent until GetCard hands
        /// it out and SetEquipedCards reparents it.
        /// </summary>
        private void RleaseCard(GameObject go)
        {
            go.SetActive(false);
            this.cardsPool.AddLast(go);
        }

        /// <summary>
        /// Linear search by stage number; returns null when no entry matches.
        /// </summary>
        private ChallengeStageCtrl GetStageCtrl(int stageNumber)
        {
            for (int i = 0; i < this.allStageCtrls.Count; i++)
            {
                if (this.allStageCtrls[i].Stage == stageNumber) return this.allStageCtrls[i];
            }
            return null;
        }

        /// <summary>
        /// Must be called before the dialog is enabled, because OnEnable decides from this record
        /// whether to play a result.
        /// </summary>
        public void SetData(Dbase cobRecord)
        {
            this.cobRecord = cobRecord;
        }

        /// <summary>
        /// Clears the record first, then handles only wins. A loss, or a stage missing from config
        /// or the list, ends without refreshing the stage entries.
        /// </summary>
        private IEnumerator PlayCombatResult()
        {
            if (this.cobRecord != null)
            {
                int stageNum = this.cobRecord.QueryInt("stage");
                bool isWin = this.cobRecord.QueryBoolean("win");

                this.cobRecord = null;

                if (isWin)
                {
                    StageInfo stageInfo = ConfigMgr.Instance.GetStage(stageNum);
                    if (stageInfo == null)
                    {
                        yield break;
                    }

                    var player = PlayerMgr.Instance.Player;
                    if (player == null)
                    {
                        yield break;
                    }

                    var ctrl = this.GetStageCtrl(stageInfo.StageNumber);
                    if (null == ctrl)
                    {
                        yield break;
                    }

                    // Centers the cleared stage and waits for its clear effect to finish before
                    // moving on.
                    yield return StartCoroutine(this._MoveToStage(ctrl.Obj));
                    // 播通关效果
                    yield return StartCoroutine(ctrl.PlayFirstPassEffect());

                    // 跳到下一关卡
                    if (this.currentSelectStage < this.allStageCtrls.Count)
                    {
                        this.MoveToNextStage();
                    }
                    else
                    {
                        this.RefreshStageInfo();
                        this.allStageCtrls[this.currentSelectStage - 1].RefreshState();
                    }
                }
            }
        }
    }
}
