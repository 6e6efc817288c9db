/*
 * Shows one side of a PVP match: the player's name, cups, portrait, lineup and up to three round
 * records. SetData reads a Dbase, spawns a PvpCardCtrlBhr for each nonzero card id under the card
 * grid, and keeps those views by id. ShowRoundResult then shows one round's damage, cup change and
 * cards, and replays that record row's slide tween. Clean is meant to run between matches: it
 * empties the grid and the id map and moves the record rows back to the start of their tweens.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Swift.Lib;
using Ixvera.Common;
using Ixvera.Gs;

namespace MileTro
{
    public class PvpPlayerCtrl : MonoBehaviour
    {
        private Text nameTxt;
        private Text cupTxt;
        private Text attackText;
        private Image portraitImg;
        private Transform cardList;
        private GameObject cardPrefab;

        /// <summary>
        /// These three arrays have matching indexes, one entry for each record row, and round N
        /// uses index N-1.
        /// </summary>
        private GameObject[] recordObjs;
        private TweenPosition[] recordTps;
        private UICtrlPair[] recordCtrls;
        /// <summary>
        /// Maps card id to its spawned card view. SetData fills it, and ShowRoundResult uses it to
        /// reveal cards by id.
        /// </summary>
        private Dictionary<int, PvpCardCtrlBhr> cardCtrls;

        private Dbase[] records;
        private Dbase cardsInfo;
        private bool isMe;

        private string winCupStr;
        private string lostCupStr;
        private string zeroCupStr;

        void Awake()
        {
            UICtrlPair ctrlPair = GetComponent<UICtrlPair>();

            nameTxt = ctrlPair.GetCtrlComponent<Text>("Name");
            cupTxt = ctrlPair.GetCtrlComponent<Text>("Cup");
            attackText = ctrlPair.GetCtrlComponent<Text>("Attack");
            portraitImg = ctrlPair.GetCtrlComponent<Image>("Portrait");
            cardPrefab = ctrlPair.GetCtrl("CardPrefab");

            cardList = ctrlPair.GetCtrlComponent<Transform>("CardGrid");
            recordObjs = new GameObject[3];
            recordObjs[0] = ctrlPair.GetCtrl("Record1");
            recordObjs[1] = ctrlPair.GetCtrl("Record2");
            recordObjs[2] = ctrlPair.GetCtrl("Record3");
            recordTps = new TweenPosition[recordObjs.Length];
            recordCtrls = new UICtrlPair[recordObjs.Length];
            // Each record row is expected to carry both a TweenPosition and a UICtrlPair, because
            // Clean and ShowRoundResult read them by the same index.
            for (int i = 0; i < recordObjs.Length; i++)
            {
                recordTps[i] = recordObjs[i].GetComponent<TweenPosition>();
                recordCtrls[i] = recordObjs[i].GetComponent<UICtrlPair>();
            }
            cardCtrls = new Dictionary<int, PvpCardCtrlBhr>();

            winCupStr = "+" + GlobalConst.PvpWinCup;
            lostCupStr = "-" + GlobalConst.PvpLostCup;
            zeroCupStr = "+0";
        }

        // 设置玩家数据
        public void SetData(Dbase data, bool isMe)
        {
            this.isMe = isMe;
            nameTxt.text = data.QueryString("name");
            cupTxt.text = data.QueryInt("cup").ToString();
            portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(data.QueryInt("portrait"));

            // 战斗记录
            records = data.QueryDbaseArray("records");
            // 阵容信息
            cardsInfo = data.QueryDbase("cardsInfo");
            if (null != cardsInfo)
            {
                // cards and levels are parallel arrays: levels[i] is the level of cards[i].
                int[] cards = cardsInfo.QueryIntArray("cards");
                int[] levels = cardsInfo.QueryIntArray("levels");
                if (cards != null)
                {
                    for (int i = 0; i < cards.Length; i++)
                    {
                        int cardId = cards[i];
                        int cardLv = levels[i];
                        // Slots with card id 0 are skipped, so they get no view and no map entry.
                        if (cardId == 0)
                        {
                            continue;
                        }
                        GameObject obj = GameObject.Instantiate(cardPrefab);
                        obj.SetActive(true);
                        obj.transform.SetParent(cardList);
                        GameObjectUtil.Normalize(obj);

                        PvpCardCtrlBhr ctrl = obj.GetComponent<PvpCardCtrlBhr>();
                        if (null != ctrl)
                        {
                            ctrl.SetData(cardId, cardLv, isMe);
                            // Dictionary.Add throws on a repeated key, so each card id may appear
                            // only once in a lineup between Clean calls.
                            cardCtrls.Add(cardId, ctrl);
                        }
                    }
                }
                attackText.text = CardUtil.GetCardsTotalAttack(cards, levels).ToString();
            }
        }

        // 清理战斗记录
        public void Clean()
        {
            records = null;
            cardsInfo = null;
            // The grid and the id map are cleared together so they stay in step; an id left over
            // from a previous match would make SetData's Add throw.
            GameObjectUtil.ClearChildren(cardList);
            cardCtrls.Clear();

            // 重置动画
            for (int i = 0; i < recordObjs.Length; i++)
            {
                // Putting each row back at its tween's from position makes the next
                // ShowRoundResult replay the slide from its start.
                recordObjs[i].transform.localPosition = recordTps[i].from;
            }
        }

        // 显示1关战斗记录
        public void ShowRoundResult(int round, int winCup)
        {
            // Rounds are numbered 1 to 3 to match the three record rows; any other value does
            // nothing.
            if (round < 1 || round > 3)
            {
                return;
            }

            Dbase rd = records[round - 1];
            UICtrlPair record = recordCtrls[round - 1];
            // records must already be set by SetData; a null entry for this round leaves the row
            // unchanged.
            if (null == rd || null == record)
            {
                return;
            }
            long damage = rd.QueryLong("damage");
            int[] cards = rd.QueryIntArray("cards");
            Text damageTxt = record.GetCtrlComponent<Text>("Damage");
            Text cupTxt = record.GetCtrlComponent<Text>("Cup");

            damageTxt.text = damage.ToString();
            // On the player's own side, a positive winCup shows winCupStr in green, a negative one
            // shows lostCupStr in red with red damage, and 0 shows "+0" in white. For example,
            // winCup = -1 gives red damage and the "-" cup string.
            if (isMe)
            {
                damageTxt.color = winCup >= 0 ? Color.white : Color.red;
                cupTxt.color = winCup > 0 ? Color.green : (winCup < 0 ? Color.red : Color.white);
                cupTxt.text = winCup > 0 ? winCupStr : (winCup < 0 ? lostCupStr : zeroCupStr);
            }
            else
            {
                // On the opponent's side only the damage is colored: red when winCup is positive,
                // otherwise white.
                damageTxt.color = winCup > 0 ? Color.red : Color.white;
            }

            // 进度条动画
            TweenPosition position = recordTps[round - 1];
            if (null != position)
            {
                position.RePlay(true);
            }

            // 卡牌伤害
            if (cards != null)
            {
                for (int i = 0; i < cards.Length; i++)
                {
                    PvpCardCtrlBhr cardCtrl = null;
                    // The cards in this round's record are revealed by id; ids with no spawned
                    // view, such as empty slots, are ignored.
                    if (cardCtrls.TryGetValue(cards[i], out cardCtrl))
                    {
                        cardCtrl.SetVisiable(true);
                    }
                }
            }
        }
    }
}
