/*
 * Shows the month card offer: gem tips from global constants, the value and store price from the
 * shop config and IAPMgr, and either a buy button or the days left. OnEnable subscribes to
 * IAPMgr.onChargeFinish and redraws, and OnDisable unsubscribes, so purchase results update the
 * panel only while it is active. A purchase starts through ShopMgr. When a finished charge is a
 * month-card product, UpdateState runs again.
 */
using Ixvera.Common;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.UI;

namespace MileTro
{
    public class MonthCardCtrl : MonoBehaviour
    {
        private Text tip2Txt;
        private Text tip3Txt;
        private Text tip5Txt;

        private Text priceTxt;
        private Text valueTxt;
        private Text daysTxt;

        private GameObject buyBtn;
        private GameObject buyedBtn;

        void Awake()
        {
            var ctrl = GetComponent<UICtrlPair>();

            tip2Txt = ctrl.GetCtrlComponent<Text>("Tip2");
            tip3Txt = ctrl.GetCtrlComponent<Text>("Tip3");
            tip5Txt = ctrl.GetCtrlComponent<Text>("Tip5");

            priceTxt = ctrl.GetCtrlComponent<Text>("Price");
            valueTxt = ctrl.GetCtrlComponent<Text>("Value");
            daysTxt = ctrl.GetCtrlComponent<Text>("Days");

            buyBtn = ctrl.GetCtrl("MonthCardBtn");
            buyedBtn = ctrl.GetCtrl("MonthCardBuyed");

            buyBtn.GetComponent<Button>().onClick.AddListener(OnBuyBtn);
        }

        void OnEnable()
        {
            IAPMgr.onChargeFinish += OnPurchaseResult;
            this.ShowInfo();
        }

        private void ShowInfo()
        {
            int firstGems = GlobalConst.MonthCardFirstRewardGemNum;
            int leftGems = GlobalConst.MonthCardRewardGemNum;
            int days = GlobalConst.MonthCardExpiredDays;
            // Total gems equal the first reward plus the daily reward times the days. Example: 100
            // + 10 × 30 = 400.
            int totalGems = firstGems + leftGems * days;
            tip2Txt.text = LanguageMgr.Instance.FormatValue("MonthCardTip2", firstGems, days, leftGems);
            tip3Txt.text = LanguageMgr.Instance.FormatValue("MonthCardTip3", totalGems);
            tip5Txt.text = LanguageMgr.Instance.FormatValue("MonthCardTip5", leftGems);

            var shopInfo = ConfigMgr.Instance.GetShopInfo(GlobalConst.MonthCardShopId);
            if (null != shopInfo)
            {
                valueTxt.text = "x" + shopInfo.excessValue;
                var product = IAPMgr.Instance.QueryProduct(shopInfo.productId);
                if (null != product)
                {
                    // The price string comes from the store product's localized metadata. If
                    // IAPMgr does not return the product, the price is left empty.
                    priceTxt.text = product.metadata.localizedPriceString;
                }
                else
                {
                    priceTxt.text = string.Empty;
                }
            }

            this.UpdateState();
        }
        void OnDisable()
        {
            IAPMgr.onChargeFinish -= OnPurchaseResult;
        }

        public void UpdateState()
        {
            var playerData = PlayerMgr.Instance.Player;
            if (null == playerData)
            {
                return;
            }

            long serverTime = CommonLayer.GetServerTime();
            // An expiry of 0 means no card. An expiry at or before server time means the card has
            // expired. Either case offers the buy button.
            if (playerData.Profile.MonthCardExpiredTime == 0
                || serverTime >= playerData.Profile.MonthCardExpiredTime)
            {
                buyBtn.SetActive(true);
                buyedBtn.SetActive(false);
            }
            else
            {
                // Times are in milliseconds, and 86400000 ms is one day. Integer division drops
                // partial days, so 1.5 days left shows as 1.
                int leftDayCount = (int)((playerData.Profile.MonthCardExpiredTime - serverTime) / 86400000L);
                buyBtn.SetActive(false);
                buyedBtn.SetActive(true);
                daysTxt.text = LanguageMgr.Instance.FormatValue("MonthCardLeftDays", leftDayCount);
            }
        }

        private void OnBuyBtn()
        {
            ShopMgr.Instance.PurchaseProduct(GlobalConst.MonthCardShopId);
        }

        /// <summary>
        /// Every finished charge comes through here. The panel redraws only for products whose
        /// config type is the month card.
        /// </summary>
        private void OnPurchaseResult(Swift.Lib.Dbase result)
        {
            string productId = result.QueryString("productId");
            var shopInfo = ConfigMgr.Instance.GetProductInfo(productId);
            if (null != shopInfo)
            {
                if (shopInfo.type == (int)ChargeType.CHARGE_MONTH_CARD)
                {
                    this.UpdateState();
                }
            }
        }
    }
}
