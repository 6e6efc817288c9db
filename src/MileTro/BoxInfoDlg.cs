/*
 * Shows a card box's icon, name, chapter, total card count and one row per rarity slot the box can
 * drop, with that rarity's minimum count. Three SetData overloads choose the mode: a regular shop
 * entry (ShopInfo, buyable, optional daily discount), a special offer (ShoppingData, bought by its
 * index) or a bare box id (view only). Each overload looks up the BoxInfo, returns early if config
 * has none, and calls its own refresh method, which ends in ShowContent. OnBuyBtn picks the
 * purchase path from whichever of shopInfo or shopData is set.
 */
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace MileTro
{
    public class BoxInfoDlg : DlgScript
    {
        Text boxNameTxt;
        Text chapterNameTxt;
        Image boxIconImg;
        Text totalNumTxt;
        Text needCoinTxt;
        Text buyTxt;

        GameObject itemPrefab;
        Transform grid;
        TweenScale tweenScale;

        Text discountTxt;
        GameObject discountOb;

        GameObject buyBtnOb;

        /// <summary>
        /// These record the active mode: the ShopInfo and ShoppingData overloads set one and null
        /// the other, while the box-id overload leaves both as they were.
        /// </summary>
        BoxInfo boxInfo;
        ShopInfo shopInfo;
        ShoppingData shopData;

        protected override void Awake()
        {
            base.Awake();

            var ctrlPair = GetComponent<UICtrlPair>();

            boxNameTxt = ctrlPair.GetCtrlComponent<Text>("BoxName");
            chapterNameTxt = ctrlPair.GetCtrlComponent<Text>("ChapterName");
            totalNumTxt = ctrlPair.GetCtrlComponent<Text>("Num");
            needCoinTxt = ctrlPair.GetCtrlComponent<Text>("NeedCoin");
            buyTxt = ctrlPair.GetCtrlComponent<Text>("BuyText");
            boxIconImg = ctrlPair.GetCtrlComponent<Image>("BoxIcon");
            grid = ctrlPair.GetCtrlComponent<Transform>("Grid");
            itemPrefab = ctrlPair.GetCtrl("ItemPrefab");
            tweenScale = ctrlPair.GetCtrlComponent<TweenScale>("Back");

            discountOb = ctrlPair.GetCtrl("Discount");
            discountTxt = ctrlPair.GetCtrlComponent<Text>("DiscountText");

            buyBtnOb = ctrlPair.GetCtrl("BuyBtn");


            var closeButton = ctrlPair.GetCtrlComponent<Button>("CloseBtn");
            closeButton.onClick.AddListener(Close);

            var buyButton = ctrlPair.GetCtrlComponent<Button>("BuyBtn");
            buyButton.onClick.AddListener(OnBuyBtn);

            var backTrigger = ctrlPair.GetCtrl("ImgBack");
            EventTriggerListener.Get(backTrigger).onPointerClick.AddListener((d) =>
            {
                Close();
            });
        }

        public void SetData(ShopInfo shopInfo, bool showDiscount)
        {
            this.shopInfo = shopInfo;
            this.shopData = null;

            boxInfo = ConfigMgr.Instance.GetBox(shopInfo.para);
            if (boxInfo == null)
            {
                return;
            }

            RefresByInfo(showDiscount);
        }

        public void SetData(ShoppingData data)
        {
            this.shopInfo = null;
            this.shopData = data;

            int boxId = shopData.Get<int>("boxId");
            boxInfo = ConfigMgr.Instance.GetBox(boxId);
            if (boxInfo == null)
            {
                return;
            }

            RefreshByData(data);
        }

        /// <summary>
        /// View-only mode: RefresByBoxId hides the buy button, so OnBuyBtn is not reachable through
        /// it while stale shopInfo or shopData may remain.
        /// </summary>
        public void SetData(int boxId)
        {
            boxInfo = ConfigMgr.Instance.GetBox(boxId);
            if (boxInfo == null)
            {
                return;
            }

            RefresByBoxId();
        }

        /// <summary>
        /// Restarts the scale tween on Back every time the dialog object is enabled, so a reused
        /// dialog animates on each open.
        /// </summary>
        void OnEnable()
        {
            if (null != tweenScale)
            {
                tweenScale.RePlay(true);
            }
        }

        void RefresByBoxId()
        {
            if (boxInfo == null)
            {
                return;
            }

            boxIconImg.sprite = DlgUtil.GetBoxTypeSprite(boxInfo.type);
            boxIconImg.SetNativeSize();

            boxNameTxt.text = LanguageMgr.Instance.GetValue(boxInfo.name);

            // The stored index is shown plus one as the chapter number.
            var chapter = PlayerMgr.Instance.Player.Profile.CurChapterShopIndex + 1;
            chapterNameTxt.text = LanguageMgr.Instance.FormatValue("Chapter", chapter);

            totalNumTxt.text = "x " + boxInfo.total;

            buyBtnOb.SetActive(false);

            discountOb.SetActive(false);

            ShowContent();
        }

        void RefresByInfo(bool showDiscount)
        {
            if (boxInfo == null || shopInfo == null)
            {
                return;
            }

            boxIconImg.sprite = UIPublicAtlas.Instance.GetSprite(shopInfo.icon);
            boxIconImg.SetNativeSize();

            boxNameTxt.text = LanguageMgr.Instance.GetValue(boxInfo.name);

            chapterNameTxt.text = LanguageMgr.Instance.FormatValue("Chapter", shopInfo.chapter);

            totalNumTxt.text = "x " + boxInfo.total;

            needCoinTxt.text = shopInfo.cost.ToString();

            buyTxt.text = LanguageMgr.Instance.GetValue("Buy");

            buyBtnOb.SetActive(true);

            // The badge is switched off first so it shows only when SetDiscount enables it;
            // SetDiscount may also overwrite the price set above.
            discountOb.SetActive(false);
            if (showDiscount)
            {
                SetDiscount();
            }

            ShowContent();
        }

        void RefreshByData(ShoppingData data)
        {
            if (boxInfo == null)
            {
                return;
            }

            boxIconImg.sprite = UIPublicAtlas.Instance.GetSprite(DlgUtil.GetBoxIconName(boxInfo.type));
            boxIconImg.SetNativeSize();

            boxNameTxt.text = LanguageMgr.Instance.GetValue(boxInfo.name);

            chapterNameTxt.text = string.Empty;

            totalNumTxt.text = "x " + boxInfo.total;

            needCoinTxt.text = data.Get<int>("cost").ToString();

            buyTxt.text = LanguageMgr.Instance.GetValue("Buy");
            buyBtnOb.SetActive(true);

            ShowContent();
        }

        /// <summary>
        /// dailyDiscount/100 is clamped to 0..1 and the price rounds up, e.g. cost 200 with
        /// dailyDiscount 50 gives 0.5 and 100 coins, labelled 50 in English and 5 otherwise. A
        /// value of 0 gives price 0 and the Free label; 100 or more gives factor 1, so the badge
        /// stays hidden and the full cost shows. With no player, or once DiscountBuyTimes reaches
        /// GlobalConst.MaxDiscountBuyTimesInDay, it returns before touching the texts.
        /// </summary>
        void SetDiscount()
        {
            var player = PlayerMgr.Instance.Player;
            if (player == null)
            {
                return;
            }

            var data = player.Shopping.GetData(shopInfo.id);
            if (data.DiscountBuyTimes >= GlobalConst.MaxDiscountBuyTimesInDay)
            {
                return;
            }

            var disacount = Mathf.Clamp01(shopInfo.dailyDiscount / 100f);
            int needCoin = Mathf.CeilToInt(shopInfo.cost * disacount);

            if (disacount < 1f)
            {
                discountOb.SetActive(true);
                if (needCoin > 0)
                {
                    if ("en" == LanguageMgr.Instance.Language)
                    {
                        discountTxt.text = LanguageMgr.Instance.FormatValue("Discount", disacount * 100);
                    }
                    else
                    {
                        discountTxt.text = LanguageMgr.Instance.FormatValue("Discount", disacount * 10);
                    }
                }
                else
                {
                    discountTxt.text = LanguageMgr.Instance.GetValue("Free");
                }
            }

            needCoinTxt.text = needCoin.ToString();
        }

        /// <summary>
        /// Rebuilds the grid from scratch, reading indices 0 to 3 of the '#'-separated weight and
        /// min strings and skipping any slot where either is 0; slot i shows as rarity i+1, so
        /// weight 10#0#5#0 with min 3#2#1#0 gives rows rarity 1 x 3 and rarity 3 x 1.
        /// </summary>
        void ShowContent()
        {
            if (boxInfo == null)
            {
                return;
            }

            GameObjectUtil.ClearChildren(grid);

            var weights = StringUtil.SplitToIntArray(boxInfo.weight, '#', 4);
            var mins = StringUtil.SplitToIntArray(boxInfo.min, '#', 4);
            for (int i = 0; i < 4; ++i)
            {
                if (weights[i] == 0 || mins[i] == 0)
                {
                    continue;
                }

                var go = UnityEngine.Object.Instantiate<GameObject>(itemPrefab);
                go.SetActive(true);
                go.transform.SetParent(grid);
                GameObjectUtil.Normalize(go);

                SetItemInfo(go, i + 1, mins[i]);
            }
        }

        void SetItemInfo(GameObject item, int rarity, int min)
        {
            var ctrlPair = item.GetComponent<UICtrlPair>();
            var minTxt = ctrlPair.GetCtrlComponent<Text>("MinNum");

            minTxt.text = "x " + min;
            minTxt.color = DlgUtil.GetCardRarityColor(rarity);

            var iconImg = ctrlPair.GetCtrlComponent<Image>("Icon");
            iconImg.sprite = DlgUtil.GetCardIconSprite(rarity);
        }

        /// <summary>
        /// A shop entry is checked with CheckBuy, and a non-empty reason becomes a warning with the
        /// dialog left open; otherwise the purchase is requested with no callback and the dialog
        /// closes at once. For a special offer, overTime 0 counts as already bought; otherwise
        /// Index is parsed with int.Parse, which throws on a non-integer string, and sent with the
        /// constant 8.
        /// </summary>
        void OnBuyBtn()
        {
            if (shopInfo != null)
            {
                var noBuyReason = ShopMgr.Instance.CheckBuy(shopInfo.id);
                if (!string.IsNullOrEmpty(noBuyReason))
                {
                    WarningMgr.Instance.WarningTip(noBuyReason);
                    return;
                }

                ShopMgr.Instance.BuyProduction(shopInfo.id, null);
                Close();
            }
            else if (shopData != null)
            {
                if (shopData.Get<long>("overTime") == 0)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("IsBuyed"));
                    return;
                }

                ShopMgr.Instance.BuySpecailOffer(8, int.Parse(shopData.Index), null);
                Close();
            }
            else
            {
                Close();
            }
        }

        void Close()
        {
            DlgMgr.Instance.CloseDlg("BoxInfoDlg");
        }
    }
}
