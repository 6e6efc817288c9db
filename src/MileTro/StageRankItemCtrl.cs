/*
 * Renders one row of a stage leaderboard from a Dbase record. SetData writes fight power, name,
 * max damage, formatted use time, portrait, rank badge and score. It picks the moves or time icon
 * from the stage's CheckType and rebuilds the row's card grid. Each nonzero card id becomes a
 * fresh, scaled instance of the shared card prefab, stripped down to quality, portrait and energy
 * art. ExtraCards shows or hides the expanded part and resizes the row between the two Inspector
 * heights. The watch button requests the stored record's replay and reports operation 2 until the
 * profile marks it complete.
 */
using System;
using Ixvera.Common;
using UnityEngine;
using UnityEngine.UI;
using Swift.Lib;
using XLua;

namespace MileTro
{
    /// <summary>
    /// The XLua Hotfix attribute lets this class's methods be replaced from Lua at runtime.
    /// </summary>
    [Hotfix]
    public class StageRankItemCtrl : MonoBehaviour
    {
        /// <summary>
        /// Row heights written into the RectTransform's sizeDelta.y by ExtraCards for the collapsed
        /// and expanded states.
        /// </summary>
        public int ExtraCloseHeight;
        public int ExtraOpenHeight;
        public Action onSizeChange;

        private Text attackText;
        private Text roundText;
        private Text nameText;
        private Image rankImg;
        private Text rankText;
        private Image portraitImg;
        private Image limitImg;
        private Text limitTip;
        private Text maxDmgText;
        private Text useTimeText;
        private GameObject portraitBack;
        private GameObject watchBtn;
        private Transform cardGrid;
        private RectTransform rtTrans;
        private bool isExtra;
        /// <summary>
        /// Record from the last SetData call; OnWatchBtn reads its cGUID and does nothing while it
        /// is null.
        /// </summary>
        private Dbase data;

        private void Awake()
        {
            UICtrlPair pair = GetComponent<UICtrlPair>();
            this.rtTrans = GetComponent<RectTransform>();
            attackText = pair.GetCtrlComponent<Text>("Attack");
            roundText = pair.GetCtrlComponent<Text>("Round");
            nameText = pair.GetCtrlComponent<Text>("Name");
            rankImg = pair.GetCtrlComponent<Image>("RankImg");
            rankText = pair.GetCtrlComponent<Text>("Rank");
            portraitImg = pair.GetCtrlComponent<Image>("Portrait");
            portraitBack = pair.GetCtrl("PortraitBack");
            cardGrid = pair.GetCtrlComponent<Transform>("CardGrid");
            limitImg = pair.GetCtrlComponent<Image>("LimitImg");
            limitTip = pair.GetCtrlComponent<Text>("LimitTip");
            maxDmgText = pair.GetCtrlComponent<Text>("Damage");
            useTimeText = pair.GetCtrlComponent<Text>("Time");
            watchBtn = pair.GetCtrl("WatchBtn");
            watchBtn.GetComponent<Button>().onClick.AddListener(OnWatchBtn);
        }

        public void SetData(int stage, int rank, Dbase db)
        {
            data = db;

            int seconds = db.QueryInt("useTime");
            // Splits seconds into an unpadded hour count plus two-digit minutes and seconds: 3725
            // gives 1, 2 and 5, displayed as "1:02:05", and 36000 gives "10:00:00".
            int hh = seconds / 3600;
            int mm = (seconds % 3600) / 60;
            int ss = (seconds % 3600) % 60;
            useTimeText.text =  string.Format("{0}:{1:D2}:{2:D2}", hh, mm, ss);

            attackText.text = db.QueryInt("fight").ToString();
            nameText.text = db.QueryString("name");
            maxDmgText.text = db.QueryLong("maxDamage").ToString();
            portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(db.QueryInt("portrait"));

            rankImg.sprite = GetRankSprite(rank);
            // Badge sprites are resized to their own native size, since each rank can use a
            // different sprite.
            rankImg.SetNativeSize();
            rankText.text = rank.ToString();

            var stageInfo = ConfigMgr.Instance.GetStage(stage);
            if(null != stageInfo)
            {
                // Score and limit label are only set when the stage config exists; otherwise
                // roundText, limitImg and limitTip keep their previous content.
                roundText.text = db.QueryInt("score").ToString();
                // CheckType 1 selects the moves icon and label; every other value selects the time
                // ones.
                if(1 == stageInfo.CheckType)
                {// 回合数
                    limitImg.sprite = UIPublicAtlas.Instance.GetSprite("回合数图标"); 
                    limitImg.SetNativeSize();
                    limitTip.text = LanguageMgr.Instance.GetValue("MOVES");
                }
                else
                {// 时间
                    limitImg.sprite = UIPublicAtlas.Instance.GetSprite("沙漏小");
                    limitImg.SetNativeSize();
                    limitTip.text = LanguageMgr.Instance.GetValue("TIME");
                }
            }
            SetCardList(db);
        }

        void SetCardList(Dbase db)
        {
            // Clearing first means each SetData replaces the previous row's cards, even when the
            // record has no cards array.
            GameObjectUtil.ClearChildren(cardGrid);
            int[] cardArr = db.QueryIntArray("cards");
            if(null == cardArr)
            {
                return;
            }

            for (int i = 0; i < cardArr.Length; i++)
            {
                // Zero entries are skipped, so [101, 0, 205] creates two cards.
                if (0 == cardArr[i])
                {
                    continue;
                }

                CreateViewCard(cardArr[i]);
            }
        }

        void CreateViewCard(int card)
        {
            GameObject go = UnityEngine.Object.Instantiate(DlgUtil.GetCardPrefab()) as GameObject;
            // A clone keeps the prefab's active state, so it is switched on explicitly.
            go.SetActive(true);
            go.name = "Card_" + card;
            Transform trans = go.transform;
            trans.SetParent(cardGrid);
            GameObjectUtil.Normalize(trans);
            CardCtrlBhr ctrl = go.GetComponent<CardCtrlBhr>();
            // For an id missing from the card config, SetCardInfo returns early and the clone
            // keeps the prefab's own art, but it is still scaled.
            SetCardInfo(card, go);
            ctrl.ForceScale(new Vector3(0.4768212f, 0.4568528f, 1.0f));
        }

        void SetCardInfo(int card, GameObject go)
        {
            CardInfo cardInfo = ConfigMgr.Instance.GetCard(card);
            if(null == cardInfo)
            {
                return;
            }

            UICtrlPair pair = go.GetComponent<UICtrlPair>();
            pair.GetCtrlComponent<Image>("Quality").sprite = DlgUtil.GetCardQualitySprite(cardInfo.id);
            pair.GetCtrlComponent<Image>("Portrait").sprite = CardsAtlas.Instance.GetSprite(cardInfo.id);
            pair.GetCtrlComponent<Image>("EnergyImg").sprite = DlgUtil.GetCardPropSprite(cardInfo.id);
            pair.GetCtrl("Back").SetActive(false);
            pair.GetCtrl("Attack").SetActive(false);
            pair.GetCtrl("AttackText").SetActive(false);
            // LevelBack and ProgressFull are hidden through their parent objects, which hides each
            // whole container rather than just the child.
            pair.GetCtrl("LevelBack").transform.parent.gameObject.SetActive(false);
            pair.GetCtrl("ProgressFull").transform.parent.gameObject.SetActive(false);
            pair.GetCtrl("ProgressText").SetActive(false);
            pair.GetCtrl("Level").SetActive(false);
            pair.GetCtrl("UnlockLevel").SetActive(false);
        }

        void ExtraCards(bool extra)
        {
            this.isExtra = extra;
            int height = 0;
            if (isExtra)
            {
                height = this.ExtraOpenHeight;
            }
            else
            {
                height = this.ExtraCloseHeight;
            }
            // Portrait background, watch button and card grid are visible only in the expanded
            // state.
            portraitBack.SetActive(isExtra);
            watchBtn.SetActive(isExtra);
            cardGrid.gameObject.SetActive(isExtra);
            // sizeDelta is a struct property, so it is copied, changed and assigned back for the
            // new height to take effect.
            Vector2 v = this.rtTrans.sizeDelta;
            v.y = height;
            this.rtTrans.sizeDelta = v;
        }

        void OnWatchBtn()
        {
            if(null!=data)
            {
                StageRankMgr.Intance.QueryCombatReplay(data.QueryString("cGUID"));
                // Operation 2 is posted as message 4014 with the current stage as p1. The profile
                // flag is set right after posting, with no reply callback, so later presses skip
                // the report.
                if(null!=PlayerMgr.Instance.Player && false == PlayerMgr.Instance.Player.Profile.IsOperationComplete(2))
                {
                    Dbase prm = new Dbase();
                    prm["oper"] = 2;
                    prm["p1"] = PlayerMgr.Instance.Player.Profile.CurrentStage.ToString();
                    GameSession.Instance.Post(4014, prm, null, 8000);
                    PlayerMgr.Instance.Player.Profile.SetOperationComplete(2);
                }
            }
        }

        Sprite GetRankSprite(int rank)
        {
            // Ranks 1 to 3 get their own badges; any other rank, including 0 or negative values,
            // shares the default sprite.
            switch (rank)
            {
                case 1:
                    return UIPublicAtlas.Instance.GetSprite("排名_金");
                case 2:
                    return UIPublicAtlas.Instance.GetSprite("排名_银");
                case 3:
                    return UIPublicAtlas.Instance.GetSprite("排名_铜");
                default:
                    return UIPublicAtlas.Instance.GetSprite("排名_无");
            }
        }
    }
}
