/*
 * Shows another player's PvP profile from a server record. SetData writes the portrait, name,
 * level, cup and win counts, then picks the arena icon from the cup count. It then builds one card
 * item per non-empty card slot from the record's "cardsInfo" sub-record, along with the combined
 * attack value. Awake must have run first, because SetData writes into the controls that Awake
 * looks up.
 */
using Swift;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class PvpPlayerInfoDlg : MonoBehaviour
    {
        Image portraitImg;
        Image fieldIcon;
        Text nameText;
        Text levelText;
        Text cupCountText;
        Text fullWinText;
        Text winCountText;
        Text cEffectiveText;
        Transform cardGrid;
        /// <summary>
        /// The card prefab is a template control inside the dialog. Each card item is a clone of
        /// it.
        /// </summary>
        GameObject cardPrefab;

        Dbase data;

        void Awake()
        {
            var uiPair = this.GetComponent<UICtrlPair>();
            this.portraitImg = uiPair.GetCtrlComponent<Image>("Portrait");
            this.fieldIcon = uiPair.GetCtrlComponent<Image>("FieldIcon");
            this.nameText = uiPair.GetCtrlComponent<Text>("NameText");
            this.levelText = uiPair.GetCtrlComponent<Text>("LevelText");
            this.cupCountText = uiPair.GetCtrlComponent<Text>("CupCount");
            this.fullWinText = uiPair.GetCtrlComponent<Text>("ThreeWins");
            this.winCountText = uiPair.GetCtrlComponent<Text>("CareerWins");
            this.cEffectiveText = uiPair.GetCtrlComponent<Text>("CEffective");

            this.cardGrid = uiPair.GetCtrlComponent<Transform>("CardGrid");
            this.cardPrefab = uiPair.GetCtrl("CardPrefab");

            uiPair.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
        }

        public void SetData(Dbase db)
        {
            this.data = db;

            int portrait = db.QueryInt("portrait");
            string name = db.QueryString("name");
            int level = db.QueryInt("level");
            int cup = db.QueryInt("cup");
            int winCount = db.QueryInt("winCount");
            int fullWinCount = db.QueryInt("fullWinCount");

            this.portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(portrait);
            this.nameText.text = name.ToString();
            this.levelText.text = level.ToString();
            this.cupCountText.text = cup.ToString();
            this.fullWinText.text = fullWinCount.ToString();
            this.winCountText.text = winCount.ToString();

            // The arena is chosen by cup count rather than by id. If no arena matches, the icon
            // keeps its previous sprite.
            var pvpCombatFieldInfo = ConfigMgr.Instance.GetPvpCombatFieldByCup(cup);
            if (pvpCombatFieldInfo != null)
            {
                this.fieldIcon.sprite = PvpAtlas.Instance.GetSprite(pvpCombatFieldInfo.icon);
            }

            SetCardInfo();
        }

        /// <summary>
        /// Clones the template, activates the clone and parents it under the card grid.
        /// GameObjectUtil.Normalize is then applied to the reparented clone.
        /// </summary>
        GameObject CreateCardItem()
        {
            GameObject cardCtrl = GameObject.Instantiate(this.cardPrefab);
            cardCtrl.SetActive(true);
            cardCtrl.transform.SetParent(this.cardGrid);
            GameObjectUtil.Normalize(cardCtrl);

            return cardCtrl;
        }

        void SetCardInfo()
        {
            Dbase cardInfoDbase = data.QueryDbase("cardsInfo");

            // Without "cardsInfo", neither the attack text nor the card grid is touched.
            if (cardInfoDbase != null)
            {
                int[] cards = cardInfoDbase.QueryIntArray("cards");
                int[] levels = cardInfoDbase.QueryIntArray("levels");

                // The total attack is computed before the null check on cards, from the full
                // arrays including empty slots.
                cEffectiveText.text = Ixvera.Gs.CardUtil.GetCardsTotalAttack(cards, levels).ToString();

                if (cards != null)
                {
                    // "cards" and "levels" are parallel arrays matched by index. Each slot reads
                    // levels[i], so levels must be at least as long as cards.
                    for (int i = 0; i < cards.Length; i++)
                    {
                        var cardID = cards[i];
                        var level = levels[i];

                        // Slots with card id 0 get no item. For example, cards {7, 0, 9} produce
                        // two items, using levels[0] and levels[2].
                        if (cardID == 0)
                        {
                            continue;
                        }
                        GameObject cardItem = CreateCardItem();
                        PvpCardCtrlBhr cardCtrl = cardItem.GetComponent<PvpCardCtrlBhr>();
                        // An item whose clone lacks PvpCardCtrlBhr stays in the grid without data.
                        if (null != cardCtrl)
                        {
                            cardCtrl.SetData(cardID, level, true);
                        }
                    }
                }
            }
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("PvpPlayerInfoDlg");
        }
    }

}
