/*
 * Runs the survive-mode dialog: one scrollable entry per configured survive stage of type 1 in
 * stage order, plus the equipped cards of the selected card group. Awake binds the controls and
 * subscribes to card-slot unlocks and player-data sync. Start builds the stage entries. OnEnable
 * lays out the cards, starts the daily countdown and then either plays a pending battle result or
 * refreshes the stages and re-centres. Centering a stage sets currentSelectStage, which
 * RefreshStageInfo and OnStartBtn use as a 1-based index into the sorted stage list. Card objects
 * are recycled through a pool rather than destroyed.
 */
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    /// <summary>
    /// Lives on the dialog object. Its UICtrlPair provides every control by name, so renaming a
    /// control in the prefab breaks the lookups in Awake.
    /// </summary>
    public class SurviveDlg : DlgScript
    {
        private Transform stageContent;
        private GameObject stagePrefab;
        private GameObject bottom;
        private Text curAttackTxt;
        private Image rewardIcon;
        private Text rewardNumTxt;
        private UIScrollRect scrollRect;
        private GameObject countDown;
        private CountDownCtrl countDownCtrl;
        private Text hourTxt;
        private Text minsTxt;
        private Text secsTxt;
        private Image startBtnImg;
        private UIToggleGroup toggleGroup;
        private Transform cardContent;
        private UICenterOnChild centerOnChild;
        private int maxCardGroup;
        /// <summary>
        /// -1 means no group is selected yet, so the first SwithGroup call always applies a group
        /// and lays out its cards.
        /// </summary>
        private int currentSelectCardGroup = -1;
        /// <summary>
        /// Stays -1 until a stage entry is centred; RefreshStageInfo does nothing while it is -1.
        /// </summary>
        private int currentSelectStage = -1;
        /// <summary>
        /// Battle result handed over by SetData. PlayCombatResult sets it back to null so a result
        /// is played only once.
        /// </summary>
        private Dbase cobResult;
        private Transform cardStartPos;
        /// <summary>
        /// Horizontal step between card slots: with 130, slot i sits at CardStartPos.x + 130 * i,
        /// so slot 3 is 390 units to the right.
        /// </summary>
        private int cardSpace = 130;
        private Vector3 cardScale = new Vector3(0.7f, 0.7f, 1f);
        private List<GameObject> equipCardLst = new List<GameObject>();

        private List<SurviveStageInfo> list = new List<SurviveStageInfo>();

        private List<GameObject> allCards = new List<GameObject>();
        /// <summary>
        /// Maps card id to the controller showing it, so a sync update can refresh one card. A card
        /// equipped in two slots keeps only the first slot's controller.
        /// </summary>
        private Dictionary<int, CardCtrlBhr> cardCtrls = new Dictionary<int, CardCtrlBhr>();
        /// <summary>
        /// Inactive card objects ready for reuse; GetCard takes from the front and RleaseCard adds
        /// to the back.
        /// </summary>
        private LinkedList<GameObject> cardsPool = new LinkedList<GameObject>();
        private HashSet<CardCtrlBhr> clickBoundCards = new HashSet<CardCtrlBhr>();

        protected override void Awake()
        {
            base.Awake();
            var tf = GetComponent<UICtrlPair>();

            curAttackTxt = tf.GetCtrlComponent<Text>("CurrentAttack");
            stageContent = tf.GetCtrlComponent<Transform>("Content");
            stagePrefab = tf.GetCtrl("StagePrefab");
            bottom = tf.GetCtrl("Bottom");
            rewardIcon = tf.GetCtrlComponent<Image>("RewardIcon");
            rewardNumTxt = tf.GetCtrlComponent<Text>("RewardNum");
            cardContent = tf.GetCtrlComponent<Transform>("Grid");

            scrollRect = tf.GetCtrlComponent<UIScrollRect>("ScrollView");
            countDown = tf.GetCtrl("CountDown");
            countDownCtrl = countDown.GetComponent<CountDownCtrl>();
            hourTxt = tf.GetCtrlComponent<Text>("Hour");
            minsTxt = tf.GetCtrlComponent<Text>("Mins");
            secsTxt = tf.GetCtrlComponent<Text>("Secs");
            toggleGroup = tf.GetCtrlComponent<UIToggleGroup>("Group");
            cardStartPos = tf.GetCtrlComponent<Transform>("CardStartPos");
            centerOnChild = tf.GetCtrlComponent<UICenterOnChild>("Content");
            // Fires when the scroll view settles on an entry; OnStageCenter turns that into the
            // selected stage.
            centerOnChild.onCenter = OnStageCenter;
            startBtnImg = tf.GetCtrlComponent<Image>("StartBtn");
            tf.GetCtrlComponent<Button>("StartBtn").onClick.AddListener(OnStartBtn);
            tf.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            maxCardGroup = GlobalConst.Max_Cards_Group;
            UIToggleBtn[] groupBtns = toggleGroup.tgs;
            for (int i = 0; i < groupBtns.Length; i++)
            {
                if (i < maxCardGroup)
                {
                    // Copies the index into a local so each lambda keeps its own group number. A
                    // C# for-loop variable is shared across iterations, so capturing i directly
                    // would give every button the final value.
                    int group = i + 1;
                    groupBtns[i].gameObject.SetActive(true);
                    groupBtns[i].GetComponent<Button>().onClick.AddListener(() => OnToggleBtn(group));
                }
                else
                {
                    groupBtns[i].gameObject.SetActive(false);
                }
            }
            // Both subscriptions are undone in OnDestroy using the same instance-id key.
            PlayerMgr.onUnlockCardSlot += SetEquipedCards;
            IDirtyObject.RegisterSyncRoutine(0, GetInstanceID().ToString(), OnSyncPlayerData);
        }

        /// <summary>
        /// Must be called before the dialog is enabled, because OnEnable is where a non-null result
        /// starts PlayCombatResult.
        /// </summary>
        public void SetData(Dbase cobRecord)
        {
            cobResult = cobRecord;
        }

        /// <summary>
        /// Unity runs Start after the first OnEnable. On the first opening, the stage refresh in
        /// OnEnable finds no entries; the entries and the first centering come from here.
        /// </summary>
        void Start()
        {
            LoadAllStage();
        }

        /// <summary>
        /// Handles only CardData changes: it redraws the matching card if it is on screen, then
        /// recomputes the power total for the current group.
        /// </summary>
        void OnSyncPlayerData(IDirtyObject d, Dbase db, Dbase dirtyFields)
        {
            if (d is CardData)
            {
                CardData card = (CardData)d;
                if (null != card)
                {
                    CardCtrlBhr ctrl = null;
                    cardCtrls.TryGetValue(card.Info.id, out ctrl);
                    if (null != ctrl)
                    {
                        ctrl.RefreshData(false);
                    }

                    ShowCombatEffectiveness();
                }
            }
        }

        List<SurviveStageCtrl> allStageCtrls = new List<SurviveStageCtrl>();
        /// <summary>
        /// Stage entries are created once and reused on later openings. Only type-1 stages are
        /// shown, and centering is switched off while the entries are added.
        /// </summary>
        void LoadAllStage()
        {
            if (null == PlayerMgr.Instance.Player) return;

            allStageCtrls.Clear();
            list.Clear();

            centerOnChild.enabled = false;
            Dictionary<int, SurviveStageInfo> infos = ConfigMgr.Instance.GetSurviveStages();
            foreach (SurviveStageInfo si in infos.Values)
            {
                if (si.type == 1)
                {
                    list.Add(si);
                }
            }

            // Sorts by ascending stage number, for example 3, 1, 2 becomes 1, 2, 3. For stages
            // numbered from 1 without gaps, list index i then holds stage i+1, which
            // RefreshStageInfo relies on.
            list.Sort((a, b) => a.stage < b.stage ? -1 : 1);
            for (int i = 0; i < list.Count; i++)
            {
                SurviveStageInfo cur = list[i];

                GameObject stageGO = Instantiate(stagePrefab);
                stageGO.SetActive(true);
                Transform stageTF = stageGO.transform;
                stageTF.SetParent(stageContent);
                GameObjectUtil.Normalize(stageTF);

                SurviveStageCtrl stageCtrl = stageGO.GetComponent<SurviveStageCtrl>();
                if (null != stageCtrl)
                {
                    stageCtrl.SetData(cur);
                    // The entries forward their drag events to the scroll view, so a drag that
                    // starts on an entry still scrolls the list.
                    stageCtrl.onDragBeginEvt = OnStageBeginDrag;
                    stageCtrl.onDragEvt = OnStageDrag;
                    stageCtrl.onDragEndEvt = OnStageEndDrag;
                    allStageCtrls.Add(stageCtrl);
                }
            }

            centerOnChild.enabled = true;
            MoveToNextStage();
        }

        /// <summary>
        /// The countdown is shown only after at least one survive stage is cleared. It counts down
        /// to 05:00 on the day after the last daily refresh.
        /// </summary>
        void SetCountDown()
        {
            if (null == PlayerMgr.Instance.Player) return;
            PlayerData player = PlayerMgr.Instance.Player;
            if (player.Profile.CurrentStageSurvive > 0)
            {
                countDown.SetActive(true);
                DateTime now = TimeUtil.GetDateTime(player.Profile.LastDailyDataRefreshTime);
                DateTime nextDay = now.AddDays(1);
                DateTime refreshDate = new DateTime(nextDay.Year, nextDay.Month, nextDay.Day, 5, 0, 0);
                long totalTime = TimeUtil.GetTime(refreshDate);
                // The per-tick callback splits the remaining seconds: 3725 gives 1 hour, 125 %
                // 3600 / 60 = 2 minutes and 5 seconds, shown as 01:02:05. When the countdown
                // finishes, it hides itself, refreshes every stage and re-centres on the next one.
                countDownCtrl.SetData(totalTime, (Dbase db) => { }, (long leftTime) =>
                {
                    int hour = (int)(leftTime / 3600);
                    int mins = (int)(leftTime % 3600 / 60);
                    int secs = (int)(leftTime % 60);
                    hourTxt.text = hour.ToString("D2");
                    minsTxt.text = mins.ToString("D2");
                    secsTxt.text = secs.ToString("D2");
                },
                () =>
                {
                    countDown.SetActive(false);
                    RefreshAllStage();
                    MoveToNextStage();
                });
            }
            else
            {
                countDown.SetActive(false);
            }
        }

        /// <summary>
        /// Runs on every opening. Cards and the countdown are refreshed first, then a pending
        /// battle result takes over the stage movement; without one, the stages are refreshed and
        /// the view moves straight to the next stage.
        /// </summary>
        void OnEnable()
        {
            DlgMgr.Instance.EnableDlg("MainTopDlg", false);
            if (null != bottom)
            {
                bottom.GetComponent<TweenPosition>().PlayForward();
            }
            InitCardsGroup();
            SetEquipedCards();

            SetCountDown();
            RefreshStageInfo();
            if (null != cobResult)
            {
                StartCoroutine(PlayCombatResult());
            }
            else
            {
                RefreshAllStage();
                MoveToNextStage();
            }
        }

        void OnScrollRectBeginDrag(PointerEventData data)
        {
            for (int i = 0; i < allStageCtrls.Count; i++)
            {
                SurviveStageCtrl ctrl = allStageCtrls[i];
                if (null != ctrl)
                {
                    ctrl.HideInfoBtn();
                }
            }
        }

        void OnStageBeginDrag(PointerEventData data)
        {
            if (null != scrollRect)
            {
                scrollRect.OnBeginDrag(data);
            }
        }

        void OnStageDrag(PointerEventData data)
        {
            if (null != scrollRect)
            {
                scrollRect.OnDrag(data);
            }
        }

        void OnStageEndDrag(PointerEventData data)
        {
            if (null != scrollRect)
            {
                scrollRect.OnEndDrag(data);
            }
        }

        void RefreshAllStage()
        {
            if (null == PlayerMgr.Instance.Player) return;
            if (null == allStageCtrls) return;
            for (int i = 0; i < allStageCtrls.Count; i++)
            {
                SurviveStageCtrl stageCtrl = allStageCtrls[i];
                if (null != stageCtrl)
                {
                    stageCtrl.RefreshState();
                }
            }
        }

        /// <summary>
        /// Looks up the config entry for CurrentStageSurvive and uses its stage number as a
        /// position in allStageCtrls, limited to the last entry. With 5 entries and stage 7 it
        /// centres index 4; with no config entry it centres index 0.
        /// </summary>
        void MoveToNextStage()
        {
            if (null == PlayerMgr.Instance.Player) return;
            if (null != allStageCtrls && allStageCtrls.Count > 0)
            {
                int nextStage = PlayerMgr.Instance.Player.Profile.CurrentStageSurvive;
                SurviveStageInfo si = ConfigMgr.Instance.GetSurviveStage(nextStage);
                int stage = 0;
                if (null != si)
                {
                    stage = si.stage;
                }

                if (stage > allStageCtrls.Count - 1)
                {
                    stage = allStageCtrls.Count - 1;
                }
                StartCoroutine(_MoveToStage(allStageCtrls[stage].Obj));
            }
        }

        /// <summary>
        /// Waits 0.3 s before centering the given entry.
        /// </summary>
        IEnumerator _MoveToStage(GameObject go)
        {
            yield return new WaitForSeconds(0.3f);
            centerOnChild.CenterOn(go.transform);
        }

        /// <summary>
        /// Ignores an entry that is already flagged as centred, so repeated callbacks for the same
        /// entry do not refresh again. Otherwise it clears the flag on every other entry, then
        /// records and shows the new selection.
        /// </summary>
        void OnStageCenter(GameObject centerOb)
        {
            SurviveStageCtrl ctrl = centerOb.GetComponent<SurviveStageCtrl>();
            if (null == ctrl)
            {
                return;
            }
            if (ctrl.IsOnCenter)
            {
                return;
            }
            ctrl.IsOnCenter = true;
            for (int i = 0; i < allStageCtrls.Count; i++)
            {
                SurviveStageCtrl stageCtrl = allStageCtrls[i];
                if (ctrl != stageCtrl)
                {
                    stageCtrl.IsOnCenter = false;
                }
            }
            currentSelectStage = ctrl.Stage;
            RefreshStageInfo();
        }

        /// <summary>
        /// Shows the reward for the selected stage and greys the start button when that stage
        /// cannot be played yet.
        /// </summary>
        void RefreshStageInfo()
        {
            if (currentSelectStage == -1) return;
            if (null == list || list.Count == 0) return;
            if (null == PlayerMgr.Instance.Player) return;
            SurviveStageInfo cur = list[currentSelectStage - 1];
            if (null == cur) return;
            Dbase bonus = ConfigMgr.Instance.GetBonusPool(cur.bonus);
            if (null != bonus)
            {
                SurviveProgressInfo progress = null;
                List<SurviveProgressInfo> progressList = ConfigMgr.Instance.GetSurviveProgressList();
                // Picks the first progress row whose threshold is above CurrentStage - 1000. With
                // CurrentStage 1012 and thresholds 10, 20, 30, the row for 20 is used; if none
                // qualifies, the multiplier is 1.
                for (int i = 0; i < progressList.Count; i++)
                {
                    if (PlayerMgr.Instance.Player.Profile.CurrentStage - 1000 < progressList[i].progress)
                    {
                        progress = progressList[i];
                        break;
                    }
                }
                int multiple = progress != null ? progress.bonusCount : 1;
                Dbase rewardData = null;
                // Only the first entry of the bonus pool is shown. Its "min" amount is multiplied,
                // so min 50 with bonusCount 2 displays 100.
                foreach (KeyValuePair<string, object> kv in bonus)
                {
                    rewardData = bonus.QueryDbase(kv.Key);
                    break;
                }
                if (null != rewardData)
                {
                    rewardIcon.sprite = DlgUtil.GetBonusIcon(rewardData);
                    rewardNumTxt.text = string.Format("{0}", rewardData.QueryInt("min") * multiple);
                }
            }

            // now check if we can start... 
            PlayerData player = PlayerMgr.Instance.Player;
            if (player.Profile.CurrentStageSurvive > 0)
            {
                // After the first clear, only the stage whose id is one past CurrentStageSurvive
                // is playable; for example, after stage id 4 only id 5 keeps a normal button.
                if (player.Profile.CurrentStageSurvive + 1 != cur.id)
                {
                    DlgUtil.SetImageGray(startBtnImg);
                }
                else
                {
                    DlgUtil.SetImageNormal(startBtnImg);
                }
            }
            else// for first time to play, only select stage1 is availiable
            {
                if (cur.stage > 1)
                {
                    DlgUtil.SetImageGray(startBtnImg);
                }
                else
                {
                    DlgUtil.SetImageNormal(startBtnImg);
                }
            }
        }

        /// <summary>
        /// Asks CombatMgr to start the selected stage. A non-empty return is a language key for the
        /// reason it could not start. The callback hides this dialog.
        /// </summary>
        void OnStartBtn()
        {
            SurviveStageInfo si = list[currentSelectStage - 1];            
            string msg = CombatMgr.Instance.StartSurvive(si.id, () =>
            {
                DlgMgr.Instance.EnableDlg("SurviveDlg", false);
            });
            if (!string.IsNullOrEmpty(msg))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(msg));
            }
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlgEx("SurviveDlg", null);
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
        }

        /// <summary>
        /// Removes the handlers added in Awake so a destroyed dialog is no longer called.
        /// </summary>
        void OnDestroy()
        {
            PlayerMgr.onUnlockCardSlot -= SetEquipedCards;
            IDirtyObject.UnregisterSyncRoutine(0, GetInstanceID().ToString());
        }


        #region Cards

        /// <summary>
        /// Selects the toggle for the profile's 1-based CombatCardIndex, or group 1 when there is
        /// no player, then applies that group.
        /// </summary>
        void InitCardsGroup()
        {
            int group = 1;
            if (null != PlayerMgr.Instance.Player)
            {
                group = PlayerMgr.Instance.Player.Profile.CombatCardIndex;
            }
            UIToggleBtn[] groupBtns = toggleGroup.tgs;
            for (int i = 0; i < groupBtns.Length; i++)
            {
                groupBtns[i].IsOn = (i + 1 == group);
            }
            SwithGroup(group);
        }

        void OnToggleBtn(int group)
        {
            SwithGroup(group);
        }

        /// <summary>
        /// Does nothing when the group is unchanged. Otherwise it redraws the cards and tells
        /// CombatMgr which group is used in combat.
        /// </summary>
        void SwithGroup(int group)
        {
            if (currentSelectCardGroup != group)
            {
                currentSelectCardGroup = group;
                SetEquipedCards();
                CombatMgr.Instance.SwitchCombatCardGroup(group);
            }
        }

        // show equiped card assigned to currentCardGroup
        void SetEquipedCards()
        {
            // Every card object goes back to the pool and the lookup tables are emptied before the
            // slots are rebuilt from the player's data.
            if (null == PlayerMgr.Instance.Player) return;
            for (int i = 0; i < allCards.Count; i++)
            {
                RleaseCard(allCards[i]);
            }
            allCards.Clear();
            cardCtrls.Clear();

            // Equipped cards are stored per group under the group number as text, for example "2".
            EquipingCard card = PlayerMgr.Instance.Player.EquipingCards.Query(currentSelectCardGroup.ToString()) as EquipingCard;
            ShowCombatEffectiveness();
            int playerLevel = PlayerMgr.Instance.Player.Profile.Level;
            int slotCount = PlayerMgr.Instance.Player.Profile.CardSlotCount;
            Vector3 cardPos = cardStartPos.localPosition;
            equipCardLst.Clear();
            // Builds Max_Cards_In_Combat slots whether or not they hold a card. Slots at or beyond
            // CardSlotCount are locked.
            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; i++)
            {
                GameObject go = GetCard();
                go.SetActive(true);
                go.name = "Equip" + i;
                allCards.Add(go);

                Transform tf = go.transform;
                tf.SetParent(cardContent);
                GameObjectUtil.Normalize(tf);
                tf.localScale = cardScale;
                tf.localPosition = cardPos;
                int cardId = 0;
                if (null != card && null != card.Cards && card.Cards.Length > i)
                {
                    cardId = card.Cards[i];
                }
                CardCtrlBhr ctrl = go.GetComponent<CardCtrlBhr>();
                bool lockState = i >= slotCount;
                ctrl.SetLock(lockState);
                if (lockState)
                {
                    // Unlock tables start at the first slot after the initial ones: with
                    // CardSlotInitCount 3, slot i = 4 reads index 1.
                    int levelRequire = GlobalConst.CardSlotUnlockLevelRequire[i - GlobalConst.CardSlotInitCount];
                    int runeRequire = GlobalConst.CardSlotUnlockRequireRune[i - GlobalConst.CardSlotInitCount];
                    ctrl.SetLimit(levelRequire, runeRequire, i);
                }
                // Card id 0 marks an empty slot. Empty slots are not faded in, not added to
                // cardCtrls and open no info dialog when clicked.
                ctrl.SetData(cardId, false);
                if (cardId != 0)
                {
                    equipCardLst.Add(go);
                    if (!cardCtrls.ContainsKey(cardId))
                    {
                        cardCtrls.Add(cardId, ctrl);
                    }
                }
                // The handler is added once per card. Pooled objects keep any handlers added to
                // them earlier.
                if (clickBoundCards.Add(ctrl))
                {
                    ctrl.onClick += () => OnCardClick(ctrl);
                }

                cardPos.x += cardSpace;
            }

            DlgUtil.FadeInEquipCards(equipCardLst, cardScale);
        }

        void ShowCombatEffectiveness()
        {
            int power = PlayerUtil.GetCombatEffectiveness(PlayerMgr.Instance.Player, currentSelectCardGroup, false);
            curAttackTxt.text = power.ToString();
        }

        void OnCardClick(CardCtrlBhr ctrl)
        {
            if (null == ctrl || ctrl.CardId == 0) return;
            var go = DlgMgr.Instance.OpenDlg("CardInfoDlg", DlgGroup.Top);
            var dlgScript = go.GetComponent<CardInfoDlg>();
            dlgScript.SetData(ctrl.CardId, true);
        }

        /// <summary>
        /// Reuses the oldest pooled card object if one exists; otherwise it creates a new one from
        /// the shared card prefab.
        /// </summary>
        GameObject GetCard()
        {
            GameObject go = null;
            if (cardsPool.Count == 0)
            {
                go = Instantiate(DlgUtil.GetCardPrefab());
            }
            else
            {
                go = cardsPool.First.Value;
                cardsPool.RemoveFirst();
            }
            return go;
        }

        /// <summary>
        /// Hides the object and queues it at the back of the pool instead of destroying it.
        /// </summary>
        void RleaseCard(GameObject go)
        {
            go.SetActive(false);
            cardsPool.AddLast(go);
        }
        #endregion

        /// <summary>
        /// Matches on StageId, not on list position, because the battle result reports the stage
        /// that way.
        /// </summary>
        SurviveStageCtrl GetStageCtrl(int stage)
        {
            for (int i = 0; i < allStageCtrls.Count; i++)
            {
                if (allStageCtrls[i].StageId == stage)
                {
                    return allStageCtrls[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Consumes the pending result. On a win it centres the cleared stage, waits for its
        /// first-pass effect, then moves on. A loss only clears the result.
        /// </summary>
        IEnumerator PlayCombatResult()
        {
            if (null != cobResult)
            {
                // when we played a battle
                bool win = cobResult.QueryBoolean("win");
                int curStage = cobResult.QueryInt("stage");
                cobResult = null;
                if (win)
                {
                    PlayerData player = PlayerMgr.Instance.Player;
                    if (null == player) yield break;
                    SurviveStageCtrl ctrl = GetStageCtrl(curStage);
                    if (null == ctrl) yield break;
                    yield return StartCoroutine(_MoveToStage(ctrl.Obj));
                    yield return StartCoroutine(ctrl.PlayFirstPassEffect());
                    // currentSelectStage equal to the entry count means the last stage was
                    // cleared, for example 5 of 5. In that case nothing follows, so that entry is
                    // refreshed in place instead.
                    if (currentSelectStage < allStageCtrls.Count)
                    {
                        MoveToNextStage();
                    }
                    else
                    {
                        // if it is last stage
                        RefreshStageInfo();
                        allStageCtrls[currentSelectStage - 1].RefreshState();
                    }
                }
            }
        }
    }
}
