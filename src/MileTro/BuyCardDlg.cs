/*
 * Special-offer dialog for buying one card: SetData reads cost, cost type, card id and count from
 * a ShoppingData entry, shows the card through the RewardItemCtrlBhr on the Item control, and sets
 * the name, price and cost icon. When BuyTimes is at least 1 the Purchased marker shows and the
 * buy button stops taking clicks. A successful purchase runs the caller's onBuySuccess, then
 * ShowBuyEffect fades the buy button out and the success object in.
 */
using System.Collections;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class BuyCardDlg : MonoBehaviour
    {
        GameObject back;
        Text nameText;
        Text costText;
        Image costIcon;
        GameObject buyMark;
        GameObject rewardItem;

        GameObject buyBtn;
        GameObject successOb;
        GameObject purchasedOb;
        CanvasAlphaAni buyBtnCanvas;
        CanvasAlphaAni successObCanvas;

        ShoppingData data;
        System.Action onBuySuccess;

        void Awake()
        {
            var ctrlPair = GetComponent<UICtrlPair>();

            nameText = ctrlPair.GetCtrlComponent<Text>("Name");
            costText = ctrlPair.GetCtrlComponent<Text>("Cost");
            costIcon = ctrlPair.GetCtrlComponent<Image>("CostIcon");
            buyMark = ctrlPair.GetCtrl("Mark");

            rewardItem = ctrlPair.GetCtrl("Item");

            buyBtn = ctrlPair.GetCtrl("BuyBtn");
            successOb = ctrlPair.GetCtrl("SuccessOb");
            purchasedOb = ctrlPair.GetCtrl("Purchased");

            buyBtnCanvas = buyBtn.GetComponent<CanvasAlphaAni>();
            successObCanvas = successOb.GetComponent<CanvasAlphaAni>();

            back = ctrlPair.GetCtrl("Back");
            ClickTriggerListener.Get(back).onPointerClick.AddListener((d) =>
            {
                OnCloseBtn();
            });

            var closeButton = ctrlPair.GetCtrlComponent<Button>("CloseBtn");
            closeButton.onClick.AddListener(OnCloseBtn);

            var buyButton = ctrlPair.GetCtrlComponent<Button>("BuyBtn");
            buyButton.onClick.AddListener(OnBuyBtn);
        }

        /// <summary>
        /// A null entry returns before anything is stored, so the dialog keeps its previous entry
        /// and callback.
        /// </summary>
        public void SetData(ShoppingData data, System.Action onBuySuccess)
        {
            if (data == null)
            {
                return;
            }

            this.data = data;
            this.onBuySuccess = onBuySuccess;

            int cost = data.Get<int>("cost");
            int costType = data.Get<int>("costType");
            int cardId = data.Get<int>("cardId");
            int chargeNum = data.Get<int>("num");

            //show rewarditems
            var cardInfo = new Dbase();
            // The reward item receives a hand-built Dbase with keys cardId, type, num and from,
            // where type is the constant 6.
            cardInfo.Add("cardId", cardId);
            cardInfo.Add("type", 6);
            cardInfo.Add("num", chargeNum);
            cardInfo.Add("from", string.Empty);
            var cardData = ConfigMgr.Instance.GetCard(cardId);
            var rr = rewardItem.GetComponent<RewardItemCtrlBhr>();
            if (null != rr)
            {
                rr.SetData(cardInfo);
            }

            nameText.text = LanguageMgr.Instance.GetValue(cardData.name);
            costText.text = cost.ToString();
            costIcon.sprite = DlgUtil.GetShopBuyCostIconSprite(costType);

            bool hasBuy = data.BuyTimes >= 1;
            purchasedOb.SetActive(hasBuy);
            buyBtnCanvas.EnableRaycast(!hasBuy);
            if (!hasBuy)
            {
                buyBtnCanvas.Show(0);
            }
        }

        /// <summary>
        /// All follow-up runs inside the BuySpecailOffer callback, sent with constant 9 and Index
        /// parsed by int.Parse, so nothing changes on screen until ShopMgr invokes it.
        /// </summary>
        void OnBuyBtn()
        {
            ShopMgr.Instance.BuySpecailOffer(9, int.Parse(data.Index), () =>
            {
                if (null != onBuySuccess)
                {
                    onBuySuccess();
                }

                StartCoroutine(ShowBuyEffect());
            });
        }

        /// <summary>
        /// Turns off raycasts and hides the buy button over 0.3 seconds so it cannot be clicked
        /// again, shows the success object, then after 0.5 seconds enables the bought mark.
        /// </summary>
        IEnumerator ShowBuyEffect()
        {
            buyBtnCanvas.EnableRaycast(false);
            buyBtnCanvas.Hide(0.3f);

            successObCanvas.Show(0.3f, 0.2f);

            yield return new WaitForSeconds(0.5f);
            buyMark.SetActive(true);
        }

        void OnCloseBtn()
        {
            DlgMgr.Instance.CloseDlg("BuyCardDlg");
        }
    }
}
