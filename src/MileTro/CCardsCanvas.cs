/*
 * Shows up to five skill cards for a combat and drives them from the combat's data and events.
 * Awake collects the five card objects and hides them, Init creates the lookup collections and
 * initialises each card, and SetData subscribes to the combat's energy and round events before
 * binding card data. That makes the call order Awake, then Init, then SetData. A click passes
 * through a confirmation dialog, an optional monster show effect, an optional question dialog and
 * an optional target selection. The card and its collected integer arguments then go to the combat
 * to be played. Energy gains send a particle along a curved path from a map block to each matching
 * card.
 */
using System.Collections.Generic;
using Ixvera.Common;
using System;
using Ixvera.Gs;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class CCardsCanvas : CObject
    {
        /// <summary>
        /// Enabled only while the monster show effect plays in PlaySkill, together with suspending
        /// the combat.
        /// </summary>
        private Image monsterCastSkillMask;

        /// <summary>
        /// Fixed pool of five slots in the order Card1 to Card5; card i of the combat's list is
        /// shown on slot i.
        /// </summary>
        private List<GameObject> cardPrefabs = null;

        /// <summary>
        /// Bound cards keyed by card data Id. The Ids must be unique among the combat's cards,
        /// because Dictionary.Add throws on a repeated key.
        /// </summary>
        private Dictionary<int, CCard> allCards = null;

        /// <summary>
        /// The same bound cards in slot order, walked by the round-end passive check.
        /// </summary>
        private List<CCard> cardList = null;

        void Awake()
        {
            var uiCtrlPair = GetComponent<UICtrlPair>();
            monsterCastSkillMask = uiCtrlPair.GetCtrlComponent<Image>("MonsterCastSkillMask");
            
            cardPrefabs = new List<GameObject>();
            cardPrefabs.Add(uiCtrlPair.GetCtrl("Card1"));
            cardPrefabs.Add(uiCtrlPair.GetCtrl("Card2"));
            cardPrefabs.Add(uiCtrlPair.GetCtrl("Card3"));
            cardPrefabs.Add(uiCtrlPair.GetCtrl("Card4"));
            cardPrefabs.Add(uiCtrlPair.GetCtrl("Card5"));

           
            // Slots stay hidden until SetCards binds data to them.
            for (int i = 0; i < cardPrefabs.Count; i++)
            {
                cardPrefabs[i].SetActive(false);
            }
        }

        public override void Init(CFCombat cfCob)
        {
            base.Init(cfCob);
            // The collections are created here rather than in Awake, so Clean and SetCards need
            // Init to have run first.
            allCards = new Dictionary<int, CCard>();
            cardList = new List<CCard>();
            for (int i = 0; i < cardPrefabs.Count; i++)
            {                
                CCard cCard = cardPrefabs[i].GetComponent<CCard>();
                cCard.Init(CFCob);               
            }
        }

        public override void Clean(){
            base.Clean();

            // Empties the Id map and hides every slot; the next SetCards refills the map and the
            // list.
            allCards.Clear();
            for (int i = 0; i < cardPrefabs.Count; i++)
            {
                cardPrefabs[i].SetActive(false);
            }
        }

        /// <summary>
        /// The handlers are added again on every call of SetData.
        /// </summary>
        private void RegisterCombatEvent()
        {
            Combat cob = CFCob.Cob;
            cob.onAddEnergy += OnAddEnergy;
            cob.onCardEnergyChange += OnCardEnergyChange;
            cob.onRoundEnd += OnRoundEnd;
        }

        public override void SetData()
        {
            RegisterCombatEvent();
            SetCards();
        }

        private void SetCards()
        {

            // Without a combat nothing is rebound and the previous bindings stay as they were.
            if (CFCob.Cob == null)
            {
                return;
            }

            List<CombatCardData> cards = CFCob.Cob.Cards;
            allCards.Clear();
            cardList.Clear();
            // Binds min(cards.Count, 5) cards. For example, 7 combat cards fill all five slots,
            // while 3 fill slots 0 to 2 and leave slots 3 and 4 as they were.
            for (int i = 0; i < cards.Count && i < cardPrefabs.Count; i++)
            {
                var go = cardPrefabs[i];
                go.SetActive(true);

                CCard card = go.GetComponent<CCard>();
                card.SetData(cards[i]);
                allCards.Add(card.Data.Id, card);
                cardList.Add(card);
                // card is declared inside the loop, so each closure reports its own slot; the
                // assignment replaces any earlier click handler.
                card.onClick = ()=>{ OnCardClick(card); } ;
            }
        }

        private void OnCardClick(CCard card)
        {
            //选择卡片
            CombatCardData data = card.Data;

            //空卡片当点击处理
            if (data == null || data.Effect == null)
            {
                // Clicks on a card with no data or no effect are ignored.
                return;
            }

            //提前终止请求战场数据的协议
            if (CFCob.Selector.IsSelecting && !CFCob.Selector.TryCancel())
            {
                // A running target selection must be cancelled first, and the click is dropped if
                // the cancel fails.
                return;
            }

            if (!CFCob.IsCombatEnable())
            {
                return;
            }

            GameObject go = DlgMgr.Instance.OpenDlg("SkillConfirmDlg", DlgGroup.Normal);
            SkillConfirmDlg dlg = go.GetComponent<SkillConfirmDlg>();
            // Stays empty, so the confirm check below tests the card with no arguments.
            List<int> args = new List<int>();
            // Active cards get a confirm callback that checks castability again before playing.
            // Passive cards only open the dialog, with no action attached.
            if (data.Effect.Passive == false)
            {
                dlg.SetData(card, ()=> {
                    string message = string.Empty;
                    if (card.CheckCastSkill(args, out message))
                    {                   
                        PlaySkill(card);
                    }
                    else
                    {
                        WarningMgr.Instance.WarningTip(message);
                    }
                }, null);
            }
            else
            {
                dlg.SetData(card, null, null);
            }

            // Runs for both active and passive cards once the dialog is open.
            StartCoroutine(card.AutoShowHide());


        }


        private void PlaySkill(CCard card)
        {
            //选中卡片，开始释放技能

            CombatCardData data = card.Data;

            // Skips the show effect and casts at once; the return also skips the sound below.
            if (data.Info.hideSkillShow)
            {
                _CastSkill(card);
                return;
            }

            //飘提示词
            CEffect showMon = CFCob.Map.PlayEffect("ShowMonster", new Vector3(0, 66, 0), CFCob.Map.MapEffectScale);
            // When the effect or its object is absent, _CastSkill is not reached from this call
            // and only the sound plays.
            if (null != showMon && null != showMon.EffectOb)
            {
                ShowMonsterBhr sb = showMon.EffectOb.GetComponent<ShowMonsterBhr>();
                if (null != sb)
                {
                    sb.Init(data.Id, data.Info.propertyType);
                }

                
                monsterCastSkillMask.enabled = true;
                // Combat stays suspended and the mask stays on until the effect finishes playing.
                CFCob.Suspend(true);

                //一次性回调函数释放
                Action<CEffect> onPlayEndTemp = null;
                // The handler removes itself after its first run, so a later playback of the same
                // effect does not cast again.
                Action<CEffect> onPlayEnd = (CEffect ef) => {
                    monsterCastSkillMask.enabled = false;
                    CFCob.Suspend(false);
                    _CastSkill(card);
                    showMon.onPlayEnd -= onPlayEndTemp;
                };

                //与onPlayEnd循环引用 由于使用的匿名函数，这里仍然需要使用onPlayEndTemp赋值
                onPlayEndTemp = onPlayEnd;
                showMon.onPlayEnd += onPlayEnd;
            }

            SoundMgr.Instance.PlayShot("useSkill");
        }

        /// <summary>
        /// A question dialog runs first when the effect defines one, and its answer goes first in
        /// args. Without a question, target selection starts with an empty args list.
        /// </summary>
        private void _CastSkill(CCard card)
        {
            //选中卡片
            CombatCardData data = card.Data;
            List<int> args = new List<int>();
            if (data.Effect.Info.question != null)
            {
                GameObject go = DlgMgr.Instance.OpenDlg("SkillQuestionDlg", DlgGroup.Normal);
                SkillQuestionDlg dlg = go.GetComponent<SkillQuestionDlg>();
                //根据技能设置属性值，回调
                dlg.SetData(data.Effect,  (answer)=>{
                    // An answer of -1 ends the cast with no message.
                    if (answer != -1)
                    {
                        args.Add(answer);
                        string message = string.Empty;
                        if (card.CheckCastSkill(args, out message))
                        {
                            SelectTarget(card, args);
                        }
                        else
                        {
                            WarningMgr.Instance.WarningTip(message);
                        }
                    }                    
                });
            }
            else
            {
                SelectTarget(card, args);
            }
        }

        /// <summary>
        /// Target parameters are appended after any answer. For example, answer 2 with selected
        /// targets {5, 7} gives args {2, 5, 7}.
        /// </summary>
        private void SelectTarget(CCard card, List<int> args)
        {
            CombatCardData data = card.Data;
            SelectionInfo selection = data.Effect.SelectTarget();
            if(selection != null)
            {
                //用底层自动摸板选择
                CFCob.Selector.Start(selection, (int[] paras)=>{
                    args.AddRange(paras);
                    CFCob.PlaySkill(card, args);
                });
            }
            else
            {
                //播放技能
                CFCob.PlaySkill(card, args);
            }
        }


        /// <summary>
        /// Builds new card data for the given id and level outside the bound cards, skipping the
        /// CCard cast checks. It also sets QuikWin even while a target selection is still pending,
        /// while the early returns leave QuikWin unchanged.
        /// </summary>
        public void GMPlaySkill(int card, int level)
        {
            CardInfo common = ConfigMgr.Instance.GetCard(card);
            if (common == null)
            {
                return;
            }

            CombatCardData data = new CombatCardData(CFCob.Cob, card, level);
            if (data.Effect == null)
            {
                return;
            }

            SelectionInfo selection = data.Effect.SelectTarget();
            if (selection != null)
            {
                //用底层自动摸板选择
                CFCob.Selector.Start(selection, (int[] paras) => {
                    data.GMManualPlaySkill(paras);
                });
            }
            else
            {
                data.GMManualPlaySkill(null);
            }

            CombatMgr.Instance.QuikWin = true;
        }

        public void ChangeCardEnergy(int cardId, int energy, bool bySkill)
        {
            CCard card = null; 
            // Unknown Ids are ignored.
            if (allCards.TryGetValue(cardId, out card))
            {
                card.ChangeEnergy(energy, bySkill);
            }
        }

        private void OnCardEnergyChange(int cardId, int energy)
        {
            //加能
            if(energy > 0)
            {
                return;
            }

            ChangeCardEnergy(cardId, energy, false);
        }

        /// <summary>
        /// Sends one particle to each non-passive bound card whose property matches the energy's
        /// property.
        /// </summary>
        private void OnAddEnergy(BlockData block, PropertyType property, int energy)
        {
            CBlock cBlock = CFCob.Map.GetCBlock(block);
            if (null == cBlock)
            {
                return;
            }

            Vector3 startPoint = cBlock.transform.position;
           
            foreach (CCard card in allCards.Values)
            {

                if (card.Data.Passive)
                {
                    //被动技能不飞粒子
                    continue;
                }
                if (card.Data.Info.propertyType != property)
                {
                    continue;
                }
                string key = string.Empty;
                switch (property)
                {
                    case PropertyType.Fire:

                        key = "ComposeParticle_fire";
                        break;
                    case PropertyType.Ice:
                        key = "ComposeParticle_ice";
                        break;
                    case PropertyType.None:
                        key = "ComposeParticle_normal";
                        break;
                    default:
                        break;
                }

                // Slots whose pool lookup returns no object get neither a particle nor the energy
                // change.
                GameObject go = CFCob.Pool.GetObject(key);
                //粒子
                if (null == go)
                {
                    continue;
                }
                go.transform.position = startPoint;

                var targetPos = card.EnergyFlyPos.position;
                double dis = Vector3.Distance(startPoint, targetPos);

                // The path's middle point is the midpoint pushed sideways by 15% of the distance,
                // using the direction rotated 90 degrees in the XY plane. For example, a start of
                // (0,0,0) and a target of (10,0,0) take the else branch with direction (-1,0,0),
                // which gives a center of (5,-1.5,0).
                Vector3 center = (startPoint + targetPos) / 2;

                Vector3 direction =  Vector3.Normalize(startPoint - targetPos);
                
                //飞行点偏的方向
                if(targetPos.x < startPoint.x)
                { 
                    center += new Vector3(direction.y, -direction.x, direction.z) * (float)dis * 0.15f;
                }
                else
                {
                    center += new Vector3(-direction.y, direction.x, direction.z) * (float)dis * 0.15f;
                }
                //飞行到橙色能量球
                Vector3[] path = new Vector3[3];
                path[0] = startPoint;
                path[1] = center;
                path[2] = targetPos;

                // Energy is applied when the particle launches. The flash follows 0.15 s after the
                // 1.2 s flight ends.
                card.ChangeEnergy(energy, false);
                ItweenUtils.MoveToPath(go, path, iTween.EaseType.easeInSine, 1.2f).OnComplete(() =>
                {
                    // Stops the follow-up work if the combat reference has been cleared by the
                    // time the flight ends.
                    if (null == CFCob)
                    {
                        return;
                    }

                    sTweenUtil.CallBackLater(go, 0.15f,()=> {
                        // Flashes only if the card is still active in the hierarchy.
                        if (card.gameObject.activeInHierarchy)
                        {
                            card.FlashEnergy();
                        }
                        
                    });

                    // The particle goes back to the pool under the same key 1.5 s after it
                    // arrives.
                    sTweenUtil.CallBackLater(go, 1.5f, () =>
                    {
                        CFCob.Pool.ReleaseObject(key, go);
                    });

                    

                }).IsWorld().Start();



            }
        }

        private void OnRoundEnd()
        {
            CheckPassiveCard();
        }

        public void CheckPassiveCard()
        {

            // Checks the passive cards in slot order and skips slots whose card has no data.
            for (int i = 0; i < cardList.Count; i++)
            {
                CCard card = cardList[i];
                if (card.Data != null && card.Data.Passive)
                {
                    //检查被动技能
                    card.CheckPassiveSkill();
                }
            }
        }

        public void ShowCard(int cardId)
        {
            CCard card = null;
            // Unknown Ids are ignored.
            if (allCards.TryGetValue(cardId, out card))
            {
                StartCoroutine(card.AutoShowHide());
            }
        }



        /// <summary>
        /// Returns null for an Id that is not bound.
        /// </summary>
        public CCard GetCard(int cardId)
        {
            CCard card = null;
            allCards.TryGetValue(cardId, out card);

            return card;
        }
    }
}
