/*
 * Runs a Unity dialog where the player scrolls through select-card stages, sees the reward and
 * start-button state of the centered stage, and views the current selecting cards in a row of
 * pooled slots. Awake wires the named controls once. Each OnEnable hides MainTopDlg, lays out the
 * card row and rebuilds the stage list. If SetData stored a combat record before enabling,
 * PlayCombatResult animates that result; otherwise the list is refreshed and scrolled to the
 * player's progress stage. Centering a stage sets currentSelectStage, which the start button,
 * reward display and start coroutine all read, and OnDisable clears it together with the record.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    public class SelectCardCombatDlg : MonoBehaviour
    {
        /// <summary>
        /// Overlay that is shown only during the delay in _StartSelectCard and hidden again on
        /// every enable.
        /// </summary>
        private GameObject maskBackOb;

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

        private Transform cardContent;
        private UICenterOnChild centerOnChild;

        /// <summary>
        /// Stage value of the stage the list is centered on, set by OnStageCenter; -1 means nothing
        /// has been centered since the last disable.
        /// </summary>
        private int currentSelectStage = -1;

        /// <summary>
        /// Combat result handed in through SetData; PlayCombatResult reads it once and nulls it,
        /// and OnDisable clears it too.
        /// </summary>
        private Dbase cobRecord;

        private Transform cardStartPos;
        /// <summary>
        /// Horizontal step between card slots in local units: with a start x of 0, slot 3
        /// (zero-based) sits at x = 390.
        /// </summary>
        private int cardSpace = 130;
        private Vector3 cardScale = new Vector3(0.7f, 0.7f, 1f);

        /// <summary>
        /// Holds only the slots with a nonzero card id; it is the list passed to the fade-in.
        /// </summary>
        private List<GameObject> equipCardLst = new List<GameObject>();
        private List<SelectCardStageCtrl> allStageCtrls = new List<SelectCardStageCtrl>();
        /// <summary>
        /// Every slot laid out by the last SetSelectingCards; the next call returns them all to the
        /// pool before building again.
        /// </summary>
        private List<GameObject> allCards = new List<GameObject>();
        private Dictionary<int, CardCtrlBhr> cardCtrls = new Dictionary<int, CardCtrlBhr>();

        // pool && recycle
        private LinkedList<GameObject> cardsPool = new LinkedList<GameObject>();
        /// <summary>
        /// Controllers whose onClick already carries this dialog's handler; pooled objects come
        /// back with their handler attached, so this set keeps it from being added twice.
        /// </summary>
        private HashSet<SelectCardCtrlBhr> clickBoundCards = new HashSet<SelectCardCtrlBhr>();

        /// <summary>
        /// Looks up every control by name through UICtrlPair and hooks the button, scroll and
        /// centering callbacks; these hooks are made once per component, not on each enable.
        /// </summary>
        private void Awake()
        {
            UICtrlPair pair = base.GetComponent<UICtrlPair>();

            maskBackOb = pair.GetCtrl("MaskBack");

            curAttackTxt = pair.GetCtrlComponent<Text>("CurrentAttack");

            stageContent = pair.GetCtrlComponent<Transform>("Content");
            stagePrefab = pair.GetCtrl("StagePrefab");

            bottom = pair.GetCtrl("Bottom");
            rewardIcon = pair.GetCtrlComponent<Image>("RewardIcon");
            rewardNumTxt = pair.GetCtrlComponent<Text>("RewardNum");
            cardContent = pair.GetCtrlComponent<Transform>("Grid");
            scrollRect = pair.GetCtrlComponent<UIScrollRect>("ScrollView");
            // Any scroll drag hides the info button on every stage.
            scrollRect.onBeginDragEvt += OnScrollRectBeginDrag;

            countDown = pair.GetCtrl("CountDown");
            countDownCtrl = countDown.GetComponent<CountDownCtrl>();
            hourTxt = pair.GetCtrlComponent<Text>("Hour");
            minsTxt = pair.GetCtrlComponent<Text>("Mins");
            secsTxt = pair.GetCtrlComponent<Text>("Secs");

            cardStartPos = pair.GetCtrlComponent<Transform>("CardStartPos");
            centerOnChild = pair.GetCtrlComponent<UICenterOnChild>("Content");
            centerOnChild.onCenter = OnStageCenter;
            startBtnImg = pair.GetCtrlComponent<Image>("StartBtn");
            pair.GetCtrlComponent<Button>("StartBtn").onClick.AddListener(OnStartBtn);
            pair.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
        }

        /// <summary>
        /// Cards are laid out before the stages are built, and LoadAllStage then chooses between
        /// playing back a result and a plain scroll to the current stage.
        /// </summary>
        private void OnEnable()
        {
            DlgMgr.Instance.EnableDlg("MainTopDlg", false);
            maskBackOb.SetActive(false);
            if (null != bottom)
            {
                bottom.GetComponent<TweenPosition>().PlayForward();
            }

            SetSelectingCards();

            countDown.SetActive(false);

            LoadAllStage();
        }

        /// <summary>
        /// Destroys and recreates one stage object per entry of the select-card config, numbering
        /// them 1 to Count, so index k of allStageCtrls holds stage k+1 when every instance has a
        /// SelectCardStageCtrl.
        /// </summary>
        private void LoadAllStage()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }

            allStageCtrls.Clear();
            GameObjectUtil.ClearChildren(stageContent);

            centerOnChild.enabled = false;

            Dictionary<int, List<StageInfo>> stageDic = ConfigMgr.Instance.GetAllSelectCard();
            int len = stageDic.Count;
            for (int i = 1; i <= len; i++)
            {
                GameObject obj = Instantiate(stagePrefab);
                obj.SetActive(true);
                Transform t = obj.transform;
                t.SetParent(stageContent);
                GameObjectUtil.Normalize(t);

                SelectCardStageCtrl ctrl = obj.GetComponent<SelectCardStageCtrl>();
                if (null != ctrl)
                {
                    ctrl.SetData(i);
                    // Stage items pass their drag events on to the scroll rect, so dragging on an
                    // item still scrolls the list.
                    ctrl.onDragBeginEvt = OnStageBeginDrag;
                    ctrl.onDragEvt = OnStageDrag;
                    ctrl.onDragEndEvt = OnStageEndDrag;
                    allStageCtrls.Add(ctrl);
                }
            }

            centerOnChild.enabled = true;

            // A pending result takes over the refresh and the scroll, because PlayCombatResult
            // chooses where to move.
            if (null != cobRecord)
            {
                StartCoroutine(PlayCombatResult());
            }
            else
            {
                RefreshAllStage();
                MoveToNextStage();
            }
        }

        /// <summary>
        /// Ensures the next opening starts with no stage centered and no stale result.
        /// </summary>
        private void OnDisable()
        {
            currentSelectStage = -1;
            cobRecord = null;
        }

        private void OnScrollRectBeginDrag(UnityEngine.EventSystems.PointerEventData data)
        {
            for (int i = 0; i < allStageCtrls.Count; i++)
            {
                SelectCardStageCtrl tmpCtrl = allStageCtrls[i];
                if (null != tmpCtrl)
                {
                    tmpCtrl.HideInfoBtn();
                }
            }
        }

        /// <summary>
        /// Forwards to the scroll rect; the other two drag handlers below do the same for drag and
        /// end of drag.
        /// </summary>
        private void OnStageBeginDrag(UnityEngine.EventSystems.PointerEventData data)
        {
            if (null != scrollRect)
            {
                scrollRect.OnBeginDrag(data);
            }
        }

        private void OnStageDrag(UnityEngine.EventSystems.PointerEventData data)
        {
            if (null != scrollRect)
            {
                scrollRect.OnDrag(data);
            }
        }

        private void OnStageEndDrag(UnityEngine.EventSystems.PointerEventData data)
        {
            if (null != scrollRect)
            {
                scrollRect.OnEndDrag(data);
            }
        }

        /// <summary>
        /// Asks each stage item to redraw its own state, skipping null entries.
        /// </summary>
        private void RefreshAllStage()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }

            if (null == allStageCtrls)
            {
                return;
            }

            for (int i = 0; i < allStageCtrls.Count; i++)
            {
                SelectCardStageCtrl tmpStageCtrl = allStageCtrls[i];
                if (null != tmpStageCtrl)
                {
                    tmpStageCtrl.RefreshState();
                }
            }
        }

        /// <summary>
        /// Uses the profile's CurrentStageSelectCard as a zero-based list index, clamped to the
        /// last item: with 5 stages, progress 7 gives index 4, and progress 2 gives index 2, which
        /// is stage 3.
        /// </summary>
        private void MoveToNextStage()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }

            if (null != allStageCtrls && allStageCtrls.Count > 0)
            {
                int currentStageIndex = PlayerMgr.Instance.Player.Profile.CurrentStageSelectCard;
                if (currentStageIndex > allStageCtrls.Count - 1)
                {
                    currentStageIndex = allStageCtrls.Count - 1;
                }
                StartCoroutine(_MoveToStage(allStageCtrls[currentStageIndex].Obj));
            }
        }

        /// <summary>
        /// Waits 0.3 seconds of scaled time, then asks UICenterOnChild to center on the object; the
        /// resulting OnStageCenter callback is what updates currentSelectStage.
        /// </summary>
        IEnumerator _MoveToStage(GameObject go)
        {
            yield return new WaitForSeconds(0.3f);
            centerOnChild.CenterOn(go.transform);
        }

        /// <summary>
        /// A stage that is already centered is ignored; otherwise it becomes the only item flagged
        /// as centered, and the reward and start button are redrawn for it.
        /// </summary>
        private void OnStageCenter(GameObject centerOb)
        {
            SelectCardStageCtrl stageCtrl = centerOb.GetComponent<SelectCardStageCtrl>();
            if (null == stageCtrl)
            {
                return;
            }
            if (stageCtrl.IsOnCenter)
            {
                return;
            }
            stageCtrl.IsOnCenter = true;
            for (int i = 0; i < allStageCtrls.Count; i++)
            {
                SelectCardStageCtrl tmpStageCtrl = allStageCtrls[i];
                if (stageCtrl != tmpStageCtrl)
                {
                    tmpStageCtrl.IsOnCenter = false;
                }
            }
            currentSelectStage = stageCtrl.Stage;
            RefreshStageInfo();
        }

        /// <summary>
        /// Uses the last StageInfo of the stage as its representative for the reward box and
        /// StageNumber, and quits without change when no stage is centered or the stage has no
        /// entries.
        /// </summary>
        private void RefreshStageInfo()
        {
            if (currentSelectStage == -1)
            {
                return;
            }
            List<StageInfo> stageInfos = ConfigMgr.Instance.GetSelectCardStage(currentSelectStage);
            if (null == stageInfos || stageInfos.Count == 0)
            {
                return;
            }
            StageInfo stageInfo = stageInfos[stageInfos.Count - 1];
            // 奖励
            var boxRecord = DlgUtil.GetBoxDisplay(stageInfo.BoxId);
            rewardIcon.sprite = DlgUtil.GetBonusIcon(boxRecord);
            // The number shown is the box record's "min" field.
            rewardNumTxt.text = string.Format("{0}", boxRecord.QueryInt("min"));
            var data = PlayerMgr.Instance.Player;
            // The button looks active only for the next stage to play: with progress 2, only
            // StageNumber 3 is normal; with progress 0, only stage numbers up to 1 are normal.
            if (data.Profile.CurrentStageSelectCard > 0)
            {
                if (data.Profile.CurrentStageSelectCard + 1 != stageInfo.StageNumber)
                {
                    DlgUtil.SetImageGray(startBtnImg);
                }
                else
                {
                    DlgUtil.SetImageNormal(startBtnImg);
                }
            }
            else
            {
                if (stageInfo.StageNumber > 1)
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
        /// Graying is only visual, so the click still goes through CheckSelectCard, and a non-empty
        /// key is shown as a localized warning.
        /// </summary>
        private void OnStartBtn()
        {
            List<StageInfo> stageInfos = ConfigMgr.Instance.GetSelectCardStage(currentSelectStage);
            if (null == stageInfos || stageInfos.Count == 0)
            {
                return;
            }
            int stageID = stageInfos[stageInfos.Count - 1].id;
            var errorMsg = CombatMgr.Instance.CheckSelectCard(stageID);
            if (!string.IsNullOrEmpty(errorMsg))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(errorMsg));
                return;
            }

            // Stage numbers 1 through Max_Cards_In_Combat map to card slots and lead to a card
            // choice; any other stage number starts combat straight away and closes the dialog
            // when the callback runs.
            int index = (currentSelectStage - 1);
            if (index < 0 || index >= GlobalConst.Max_Cards_In_Combat)
            {
                // 增益关卡
                string errorKey = CombatMgr.Instance.StartSelectCard(stageID, () => {
                    DlgMgr.Instance.EnableDlg("SelectCardCombatDlg", false);
                });
            }
            else
            {
                // 竞选关卡
                var cardList = SelectCard();
                // Opens SelectCardDlg only when two ids were drawn; with fewer, the click does
                // nothing further.
                if (null != cardList && cardList.Count == 2)
                {
                    var selectCardObj = DlgMgr.Instance.OpenDlg("SelectCardDlg", DlgGroup.Top);
                    if (null != selectCardObj)
                    {
                        var ctrl = selectCardObj.GetComponent<SelectCardDlg>();
                        if (null != ctrl)
                        {
                            ctrl.SetData(cardList[0], cardList[1], currentSelectStage);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the candidate pool from every configured card except the stage's excluded ids and
        /// the ids already held, then draws one card at random, then draws others until one passes
        /// the conflict check; the result holds one or two ids, and the first draw needs a
        /// non-empty pool.
        /// </summary>
        private List<int> SelectCard()
        {
            var selectInfo = ConfigMgr.Instance.GetSelectCardInfo(currentSelectStage);
            var cardDic = ConfigMgr.Instance.GetCards();

            List<CardInfo> allowCards = new List<CardInfo>();
            var exceptCard = new HashSet<int>(selectInfo.exceptCardsList);

            var cardData = PlayerMgr.Instance.Player.SelectingCards.GetSelectingCards();
            if(cardData != null)
            {
                foreach (var cardId in cardData.Cards)
                {
                    // A 0 id marks an empty slot and is not treated as a held card.
                    if (cardId == 0)
                        continue;
                    if(!exceptCard.Contains(cardId))
                    {
                        exceptCard.Add(cardId);
                    }
                }
            }

            foreach (var tmpInfo in cardDic.Values)
            {
                if (exceptCard.Contains(tmpInfo.id))
                {
                    continue;
                }
                allowCards.Add(tmpInfo);
            }

            List<int> arryList = new List<int>();
            CardInfo firInfo = allowCards[RandomUtil.Instance.Random(allowCards.Count)];
            arryList.Add(firInfo.id);

            allowCards.Remove(firInfo);

            while (allowCards.Count > 0 && arryList.Count < 2)
            {
                var rdCard = allowCards[RandomUtil.Instance.Random(allowCards.Count)];
                // A true result counts as a conflict with the first card; that candidate is
                // removed for good and another is drawn.
                var isGood = ConfigMgr.Instance.CheckSelectCardConflict(firInfo.id, rdCard.id);
                if (isGood)
                {
                    allowCards.Remove(rdCard);
                    continue;
                }

                arryList.Add(rdCard.id);
                allowCards.Remove(rdCard);
            }
            return arryList;
        }

        /// <summary>
        /// Reverses OnEnable's hiding of MainTopDlg.
        /// </summary>
        private void OnCloseBtn()
        {
            DlgMgr.Instance.EnableDlg("SelectCardCombatDlg", false);
            DlgMgr.Instance.EnableDlg("MainTopDlg", true);
        }

        /// <summary>
        /// Returns the previous slots to the pool, then lays out Max_Cards_In_Combat slots left to
        /// right from cardStartPos; a slot gets its card id by index from the selecting cards, or 0
        /// when that data is missing or shorter.
        /// </summary>
        public void SetSelectingCards()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }

            for(int i = 0; i < allCards.Count; i++)
            {
                RleaseCard(allCards[i]);
            }
            allCards.Clear();

            var selectingCards = PlayerMgr.Instance.Player.SelectingCards.GetSelectingCards();
            ShowCombatEffectiveness();

            Vector3 loaclPos = cardStartPos.localPosition;
            equipCardLst.Clear();
            for (int i = 0; i < GlobalConst.Max_Cards_In_Combat; i++)
            {
                GameObject obj = GetCard();
                obj.SetActive(true);
                obj.name = "Equip" + i;
                allCards.Add(obj);
                var t = obj.transform;
                t.SetParent(cardContent);
                GameObjectUtil.Normalize(t);
                t.localScale = cardScale;
                t.localPosition = loaclPos;

                int cardId = 0;
                if(null != selectingCards && selectingCards.Cards != null && selectingCards.Cards.Length > i)
                {
                    cardId = selectingCards.Cards[i];
                }
                SelectCardCtrlBhr ctrl = obj.GetComponent<SelectCardCtrlBhr>();
                ctrl.SetLock(false);
                ctrl.SetData(cardId);
                if(cardId != 0)
                {
                    equipCardLst.Add(obj);
                }

                // A click handler is added once per card; cards that come back from the pool keep
                // the handler they already have.
                if (clickBoundCards.Add(ctrl))
                {
                    ctrl.onClick += () =>
                    {
                        OnCardClick(ctrl);
                    };
                }

                loaclPos.x += cardSpace;
            }
            DlgUtil.FadeInEquipCards(equipCardLst, cardScale);
        }

        /// <summary>
        /// Shows the attack total that CardUtil computes for the player's selecting cards.
        /// </summary>
        private void ShowCombatEffectiveness()
        {
            int attack = CardUtil.GetSelectCardsAttack(PlayerMgr.Instance.Player);
            curAttackTxt.text = attack.ToString();
        }

        public void StartSelectCard()
        {
            StartCoroutine(_StartSelectCard());
        }

        /// <summary>
        /// Shows the mask for currentSelectStage × 0.5 seconds (stage 4 waits 2 seconds), then
        /// starts combat with the id of the stage's last StageInfo; the callback closes the dialog,
        /// and a returned error key becomes a localized warning.
        /// </summary>
        private IEnumerator _StartSelectCard()
        {
            maskBackOb.SetActive(true);
            yield return new WaitForSeconds(currentSelectStage * 0.5f);
            maskBackOb.SetActive(false);

            List<StageInfo> stageInfos = ConfigMgr.Instance.GetSelectCardStage(currentSelectStage);
            if(null == stageInfos || stageInfos.Count == 0)
            {
                yield break;
            }
            int stageID = stageInfos[stageInfos.Count - 1].id;

            string errorMsg = CombatMgr.Instance.StartSelectCard(stageID, () => {
                DlgMgr.Instance.EnableDlg("SelectCardCombatDlg", false);
            });
            if (!string.IsNullOrEmpty(errorMsg))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue(errorMsg));
            }
        }

        /// <summary>
        /// Empty slots ignore clicks; otherwise the card id goes to SelectCardInfoDlg with true as
        /// its second argument.
        /// </summary>
        private void OnCardClick(SelectCardCtrlBhr ctrl)
        {
            if (null == ctrl || ctrl.CardId == 0)
            {
                return;
            }
            var obj = DlgMgr.Instance.OpenDlg("SelectCardInfoDlg", DlgGroup.Top);
            var dlg = obj.GetComponent<SelectCardInfoDlg>();
            dlg.SetData(ctrl.CardId, true);
        }

        #region pool && recycle

        /// <summary>
        /// Takes from the front of the pool, or clones the shared card prefab and swaps its
        /// CardCtrlBhr for a SelectCardCtrlBhr; Object.Destroy takes effect at the end of the
        /// frame, so both components are briefly present on a new clone.
        /// </summary>
        private GameObject GetCard()
        {
            GameObject cardOb = null;
            if (cardsPool.Count == 0)
            {
                cardOb = GameObject.Instantiate(DlgUtil.GetCardPrefab());
                Object.Destroy(cardOb.GetComponent<CardCtrlBhr>());
                cardOb.AddComponent<SelectCardCtrlBhr>();
            }
            else
            {
                cardOb = cardsPool.First.Value;
                cardsPool.RemoveFirst();
            }
            return cardOb;
        }

        /// <summary>
        /// Only deactivates and queues the object; its parent, scale and position are set again
        /// when it is reused.
        /// </summary>
        private void RleaseCard(GameObject go)
        {
            go.SetActive(false);
            cardsPool.AddLast(go);
        }
        #endregion

        /// <summary>
        /// Linear search by Stage value, returning null when no item matches.
        /// </summary>
        private SelectCardStageCtrl GetStageCtrl(int stageNumber)
        {
            for (int i = 0; i < allStageCtrls.Count; i++)
            {
                if (allStageCtrls[i].Stage == stageNumber)
                {
                    return allStageCtrls[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Must be called before the dialog is enabled, because OnEnable reads the record through
        /// LoadAllStage and OnDisable erases it.
        /// </summary>
        public void SetData(Dbase cobRecord)
        {
            this.cobRecord = cobRecord;
        }

        /// <summary>
        /// Reads "stage" and "win" from the record and clears it so it plays once. A loss just
        /// scrolls to the progress stage. A win centers on the won stage, waits for its first-pass
        /// effect, and then moves on, or, on the last stage, redraws that stage in place; a missing
        /// config, player or item ends it quietly.
        /// </summary>
        IEnumerator PlayCombatResult()
        {
            if (null != cobRecord)
            {
                int stageNumber = cobRecord.QueryInt("stage");
                bool win = cobRecord.QueryBoolean("win");
                cobRecord = null;

                if (!win)
                {
                    MoveToNextStage();
                }
                else
                {
                    var selectCardStage = ConfigMgr.Instance.GetStage(stageNumber);
                    if (null == selectCardStage)
                    {
                        yield break;
                    }
                    var data = PlayerMgr.Instance.Player;
                    if (null == data)
                    {
                        yield break;
                    }

                    SelectCardStageCtrl stageCtrl = GetStageCtrl(selectCardStage.StageNumber);
                    if (null == stageCtrl)
                    {
                        yield break;
                    }

                    // Yielding on these nested coroutines makes the effect wait for the 0.3 second
                    // delay and the centering request.
                    yield return StartCoroutine(_MoveToStage(stageCtrl.Obj));
                    yield return StartCoroutine(stageCtrl.PlayFirstPassEffect());

                    if(currentSelectStage < allStageCtrls.Count)
                    {
                        MoveToNextStage();
                    }
                    else
                    {
                        RefreshStageInfo();

                         // Converts the one-based stage number into an index into allStageCtrls.
                         allStageCtrls[currentSelectStage -1].RefreshState();
                    }
                }
            }
        }
    }
}
