/*
 * Shows one reward entry, either as a card for Card and CardChip rewards or as an icon with a
 * count and source text for every other type. SetData reads type, num, from, shopType and
 * type-specific keys from the Dbase, switches between the two groups, and stores cardId or boxId
 * for the click handlers. Clicking the card group opens CardInfoDlg for the stored card; for type
 * 9 rewards, the icon's Button opens BoxInfoDlg for the stored box id.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Swift.Lib;

namespace MileTro
{
    public class RewardItemCtrlBhr : MonoBehaviour
    {
        private GameObject cardGroup;
        private GameObject coinGroup;

        //武将
        private Image cardQuality;          //卡牌品质
        private Image cardPortrait;       //卡牌贴图
        private Image cardProp;             //卡牌属性
        private Text cardCount;             //数量

        //非武将
        private Image coinIcon;
        private Transform coinIconTrans;
        private Text coinCount;
        private Text coinFrom;

        private GameObject iceDragonLight;
        private GameObject fireDragonLight;

        // 宝箱提示
        GameObject boxInfoOb;

        private int cardId;
        private int boxId;
        private Dbase rewardDb;
        /// <summary>
        /// This scale is applied to the icon only in the box branch; after it, SetNativeSize sizes
        /// the icon to the box sprite.
        /// </summary>
        private Vector3 boxScale = new Vector3(0.6f, 0.6f, 0.6f);

        /// <summary>
        /// Gives read-only access to the last Dbase accepted by SetData. It is null until then, and
        /// a null argument leaves it unchanged.
        /// </summary>
        public Dbase RewardDb
        {
            get { return rewardDb; }
        }

        void Awake()
        {
            UICtrlPair ctrlPair = GetComponent<UICtrlPair>();

            cardGroup = ctrlPair.GetCtrl("Card");
            coinGroup = ctrlPair.GetCtrl("Coin");
            iceDragonLight = ctrlPair.GetCtrl("IceDragonLight");
            fireDragonLight = ctrlPair.GetCtrl("FireDragonLight");

            //武将
            cardQuality = ctrlPair.GetCtrlComponent<Image>("CardQuality");
            cardPortrait = ctrlPair.GetCtrlComponent<Image>("CardPortrait");
            cardProp = ctrlPair.GetCtrlComponent<Image>("CardProp");
            cardCount = ctrlPair.GetCtrlComponent<Text>("CardCount");

            //非武将
            coinIcon = ctrlPair.GetCtrlComponent<Image>("CoinIcon");
            coinIconTrans = coinIcon.GetComponent<Transform>();
            coinCount = ctrlPair.GetCtrlComponent<Text>("CoinCount");
            coinFrom = ctrlPair.GetCtrlComponent<Text>("CoinFrom");

            boxInfoOb = ctrlPair.GetCtrl("BoxInfo");

            // The card click is registered only once, here. It reads cardId at click time, so it
            // opens whatever card the last SetData stored.
            ClickTriggerListener.Get(cardGroup).onPointerClick.AddListener((PointerEventData data) =>
            {
                OnCardClick();
            });
        }

        // 设置显示数据
        public void SetData(Dbase db)
        {
            // A null Dbase leaves every control in its previous state.
            if (null == db)
            {
                return;
            }

            this.rewardDb = db;

            int type = db.QueryInt("type");
            int count = db.QueryInt("num");
            string from = db.QueryString("from");
            string lightShopType = db.QueryString("shopType");

            bool isCard = type == (int)RewardType.Card || (int)RewardType.CardChip == type;

            cardGroup.SetActive(isCard);
            coinGroup.SetActive(!isCard);
            // Both dragon glows are optional. Each one lights only when shopType exactly equals
            // its shop name, so any other or empty value turns both off.
            if (null != iceDragonLight)
            {
                iceDragonLight.SetActive(lightShopType == "IceDragonCard");
            }
            if (null != fireDragonLight)
            {
                fireDragonLight.SetActive(lightShopType == "FireDragonCard");
            }

            // Card chips hide the count. Plain cards show "x" plus num (num 3 gives "x3"), while
            // the coin group shows "+3".
            cardCount.gameObject.SetActive((int)RewardType.CardChip != type);

            cardCount.text = "x" + count;
            coinCount.text = "+" + count;
            // The from value is used as a language key; when it is absent, the source text is
            // cleared so that earlier text does not remain.
            if (!string.IsNullOrEmpty(from))
            {
                coinFrom.text = LanguageMgr.Instance.GetValue(from);
            }
            else
            {
                coinFrom.text = string.Empty;
            }

            if (isCard)
            {
                cardId = db.QueryInt("cardId");
                cardQuality.sprite = DlgUtil.GetCardQualitySprite(cardId);
                cardProp.sprite = DlgUtil.GetCardPropSprite(cardId);
                cardProp.SetNativeSize();
                cardPortrait.sprite = CardsAtlas.Instance.GetSprite(cardId);
            }
            else if (9 == type)
            {
                // Type 9 takes the box path: the icon comes from boxType, the count text is
                // emptied and the box hint is shown.
                int boxType = db.QueryInt("boxType");
                boxId = db.QueryInt("boxId");
                coinIcon.sprite = DlgUtil.GetBoxTypeSprite(boxType);
                coinIconTrans.localScale = boxScale;
                coinIcon.SetNativeSize();

                coinCount.text = string.Empty;
                if (null != boxInfoOb)
                {
                    boxInfoOb.SetActive(true);
                }

                // 打开宝箱信息
                Button btn = coinIcon.GetComponent<Button>();
                // Only on this path is the box Button enabled and the icon made to receive
                // raycasts; OnBoxBtn then opens BoxInfoDlg with boxId.
                if (null != btn)
                {
                    coinIcon.raycastTarget = true;
                    btn.enabled = true;
                    btn.onClick.AddListener(OnBoxBtn);
                }
            }
            else
            {
                coinIcon.sprite = DlgUtil.GetBonusItemSprite(db);
                // Gold, Honor and Exp counts are red, Cup counts are purple, and every other
                // non-card type is yellow.
                if ((int)RewardType.Gold == type || (int)RewardType.Honor == type || (int)RewardType.Exp == type)
                {
                    coinCount.color = Color.red;
                }
                else if ((int)RewardType.Cup == type)
                {
                    coinCount.color = ColorDefine.PurpleColor;
                }
                else
                {
                    coinCount.color = Color.yellow;
                }
            }
        }

        private void OnCardClick()
        {
            GameObject ob = DlgMgr.Instance.OpenDlg("CardInfoDlg", DlgGroup.Top);
            CardInfoDlg dlg = ob.GetComponent<CardInfoDlg>();
            if (null != dlg)
            {
                // Card info opens with the stored cardId and every other option set to false or
                // null.
                dlg.SetData(cardId, false, false, false, null, null, null, false);
            }
        }

        // 宝箱界面
        private void OnBoxBtn()
        {
            GameObject ob = DlgMgr.Instance.OpenDlg("BoxInfoDlg", DlgGroup.Top);
            if (null != ob)
            {
                ob.GetComponent<BoxInfoDlg>().SetData(boxId);
            }
        }
    }
}
