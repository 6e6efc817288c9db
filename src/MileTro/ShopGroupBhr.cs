/*
 * Builds one section of the shop panel for a single shop type, then keeps its tiles, prices and
 * countdowns up to date. After Awake caches every named control, SetGroup sets the caption and
 * hands off by type: 8 is the activity offer, 9 is the daily card list, 7 is the chapter offer,
 * and every other type is a list of config-driven items. Each builder clones prefabs under the
 * items container and fills them through the Refresh methods. It also attaches click handlers that
 * check with ShopMgr, ask for confirmation and buy, then redraw the affected tile in a callback. A
 * single CountDownCtrl serves either the daily-card refresh countdown or the chapter-offer
 * countdown.
 */
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;

namespace MileTro
{
    /// <summary>
    /// The owning shop panel drives this through IShopGroup: it positions the group, reads its
    /// height, plays the open tween and asks whether the type currently has anything to show.
    /// </summary>
    public class ShopGroupBhr : MonoBehaviour, IShopGroup
    {
        /// <summary>
        /// 大部分商店，按时间刷新的商店总在凌晨5点刷新
        /// </summary>
        private const int HOUR_OFFSET = 5;
        /// <summary>
        /// The caption strip; its height is one of the terms in GetGroupHeight.
        /// </summary>
        private RectTransform captionBackRt = null;
        private Text captionText = null;
        private Text countDwonText = null;
        /// <summary>
        /// Parent for every cloned tile and spacer. Its height, after layout, is the other term in
        /// GetGroupHeight.
        /// </summary>
        private RectTransform itemsRt = null;
        /// <summary>
        /// Template for reward and shop tiles. Each clone is activated explicitly, so the
        /// template's own active state does not matter.
        /// </summary>
        private GameObject itemPrefab = null;
        private GameObject addPrefab = null;
        private GameObject cardItemPrefab = null;
        private TweenScale panelTs = null;

        /// <summary>
        /// Two caption backings; at most one is shown, chosen by the index from
        /// DlgUtil.GetShopCaptionBackIndex.
        /// </summary>
        private GameObject captionBack1 = null;
        private GameObject captionBack2 = null;

        /// <summary>
        /// Controls of the single offer panel shared by the chapter offer (type 7) and the activity
        /// offer (type 8).
        /// </summary>
        private Text chapterOutTimeText = null;
        private Text chapterPriceText = null;
        private Text chapterExcessText = null;
        private Text chapterNumText = null;
        private Text excessBagText = null;
        private Image chapterBack = null;

        /// <summary>
        /// Background variants for the offer panel. The chapter offer picks one by dragon card id,
        /// while the activity offer always shows the gold one.
        /// </summary>
        private GameObject fireDragonBack;
        private GameObject iceDragonBack;
        private GameObject goldBack;
        private Button infoBtn;

        /// <summary>
        /// One countdown per group. It ends at the daily refresh time for type 9 and at the chapter
        /// offer deadline for type 7.
        /// </summary>
        private CountDownCtrl panelCountDown = null;

        private RectTransform rectTrans;

        /// <summary>
        /// Set by SetGroup and read by CheckAvailable, so CheckAvailable only gives a meaningful
        /// answer after SetGroup.
        /// </summary>
        private int type;
        /// <summary>
        /// Resolves every control by name through UICtrlPair. All later methods use these cached
        /// references, so SetGroup must not run before Awake.
        /// </summary>
        private void Awake()
        {
            rectTrans = GetComponent<RectTransform>();
            UICtrlPair pair = GetComponent<UICtrlPair>();
            captionBackRt = pair.GetCtrlComponent<RectTransform>("CaptionBackLeft");
            captionText = pair.GetCtrlComponent<Text>("Caption");
            countDwonText = pair.GetCtrlComponent<Text>("CountDown");
            itemPrefab = pair.GetCtrl("Item");
            addPrefab = pair.GetCtrl("AddOb");
            cardItemPrefab = pair.GetCtrl("CardItem");
            itemsRt = pair.GetCtrlComponent<RectTransform>("Items");
            panelTs = pair.GetCtrlComponent<TweenScale>("Panel");

            captionBack1 = pair.GetCtrl("CaptionBack1");
            captionBack2 = pair.GetCtrl("CaptionBack2");

            chapterOutTimeText = pair.GetCtrlComponent<Text>("ChapterOutTime");
            chapterPriceText = pair.GetCtrlComponent<Text>("ChapterPrice");
            chapterExcessText = pair.GetCtrlComponent<Text>("ExcessValue");
            chapterNumText = pair.GetCtrlComponent<Text>("ChapterNum");
            excessBagText = pair.GetCtrlComponent<Text>("ExcessBag");
            chapterBack = pair.GetCtrlComponent<Image>("ChapterBack");
           
            fireDragonBack = pair.GetCtrl("FireDragon");
            iceDragonBack = pair.GetCtrl("IceDragon");
            goldBack = pair.GetCtrl("GoldBack");
            infoBtn = pair.GetCtrlComponent<Button>("InfoBtn");

            panelCountDown = GetComponent<CountDownCtrl>();
            // The countdown callbacks only display hours and minutes, and the interval is set to
            // 60 to match.
            panelCountDown.interval = 60;
        }

        /// <summary>
        /// Example: a caption strip 60 high and items 300 high give 60 + 300 + 40 = 400, the extra
        /// 40 being fixed spacing. The result is only right once itemsRt has been sized for the
        /// tiles it holds.
        /// </summary>
        public float GetGroupHeight()
        {
            return this.captionBackRt.sizeDelta.y + itemsRt.sizeDelta.y + 40;
        }

        public void Play()
        {
            // Restarts the panel's scale tween so the group animates in again.
            this.panelTs.RePlay(true);
        }

        public void SetAnchoredPos(Vector2 pos)
        {
            rectTrans.anchoredPosition = pos;
        }

        public void SetGroup(int type)
        {
            this.type = type;
            // Renames the object after its type, e.g. "Group6", so groups can be told apart in the
            // hierarchy.
            name = "Group" + type;
            //标题
            captionText.text = DlgUtil.GetShopCaption(type);
            // Only the card-draw group (type 6) shows the info button, and only if the prefab has
            // one; clicking it opens the draw-rate dialog.
            if (null != infoBtn && 6 == type)
            {
                infoBtn.gameObject.SetActive(true);
                infoBtn.onClick.AddListener(() =>
                {
                    DlgMgr.Instance.OpenDlg("CardDrawRateDlg", DlgGroup.Normal);
                });
            }
            //标题背景
            int index = DlgUtil.GetShopCaptionBackIndex(type);
            // An index of 1 or 2 shows the matching backing; any other index leaves both hidden.
            captionBack1.SetActive(1 == index);
            captionBack2.SetActive(2 == index);

            switch (type)
            {
                case 8:
                    CreateActivityShopGroup();
                    break;
                case 9:
                    CreateDailyShopGroup();
                    break;
                case 7:
                    // For the chapter offer the profile's current chapter-shop index, not the
                    // player's chapter, selects the config entry.
                    CreateChapterShopGroup(type, PlayerMgr.Instance.Player.Profile.CurChapterShopIndex);
                    break;
                default:
                    // Every other type lists config items for the player's current chapter, with
                    // daily discounts enabled.
                    CreateNomalShopGroup(type, CommonLayerExtra.GetCurChapter(PlayerMgr.Instance.Player), true);
                    break;
            }
        }

        public bool Refresh()
        {
            // Returns false without doing any work; the group is not rebuilt in place.
            return false;
        }

        public bool CheckAvailable()
        {
            // Types 7, 9 and 8 are available only while the player has a chapter offer, daily
            // cards or activity entries respectively. All other types are always available.
            if (type == 7)
            {
                return CommonLayerExtra.HaveChapterSpecailOffer(PlayerMgr.Instance.Player);
            }
            else if (type == 9)
            {
                return PlayerMgr.Instance.Player.ShoppingDaily.Count > 0;
            }
            else if (type == 8)
            {
                return PlayerMgr.Instance.Player.ShoppingActivity.Count > 0;
            }
            return true;
        }

        public void Destroy()
        {
            GameObject.Destroy(gameObject);
        }

        #region Create Group

        /// <summary>
        /// Starts the refresh countdown, then adds one card tile per daily entry. Each click
        /// handler captures its own tile and data, so a purchase redraws only that card.
        /// </summary>
        private void CreateDailyShopGroup()
        {
            ShowCardRefreshLeftTime();
            foreach (Entity e in PlayerMgr.Instance.Player.ShoppingDaily.Values)
            {
                ShoppingData data = (ShoppingData)e;
                GameObject go = CreateCardItem();
                go.name = "Daily_Item" + data.Index;
                RefreshCardItem(go, data);
                go.GetComponent<Button>().onClick.AddListener(() => OnCardClick(go, data));
            }
        }

        /// <summary>
        /// Every activity entry writes into the one shared offer panel and adds a listener to the
        /// chapterBack button. Its reward tiles are appended to itemsRt.
        /// </summary>
        private void CreateActivityShopGroup()
        {
            foreach (Entity e in PlayerMgr.Instance.Player.ShoppingActivity.Values)
            {
                ShoppingData data = (ShoppingData)e;
                RefreshActivityInfo(data);
                chapterBack.GetComponent<Button>().onClick.AddListener(() => OnActivityClick(data));
            }
        }

        private void CreateChapterShopGroup(int type, int curChapter)
        {
            ShopInfo info = DlgUtil.GetChapterShop(curChapter);
            // With no config entry for the index, the offer panel keeps its prefab defaults and
            // gets no click handler.
            if (null == info)
            {
                return;
            }
            RefreshChapterItemInfo(info);
            ShowChapterLeftTime();
            // For offers sold through the app store, the IAP product's localized price string is
            // used. If the product cannot be queried, the cost with a yuan sign is used instead.
            if (!string.IsNullOrEmpty(info.productId))
            {
                Product pro = IAPMgr.Instance.QueryProduct(info.productId);
                if (null != pro)
                {
                    chapterPriceText.text = pro.metadata.localizedPriceString;
                }
                else
                {
                    chapterPriceText.text = "￥" + info.cost;
                }
            }
            chapterPriceText.text = info.cost.ToString();
            chapterExcessText.text = "X" + info.excessValue;
            chapterBack.GetComponent<Button>().onClick.AddListener(() => OnChapterClick(info));
        }

        /// <summary>
        /// GetList already keeps only visible items of this type. Chapter 0 means the item is
        /// listed in every chapter; otherwise it is listed only in its own chapter. For example, an
        /// item of chapter 3 is skipped while the player is in chapter 2.
        /// </summary>
        private void CreateNomalShopGroup(int type, int curChapter, bool showDiscount)
        {
            List<ShopInfo> list = GetList(type);
            for (int i = 0; i < list.Count; i++)
            {
                ShopInfo info = list[i];
                //hard code 非普通商店
                if ((info.chapter != 0 && curChapter != info.chapter))
                {
                    continue;
                }
                GameObject go = CreateItem();
                go.name = "Item" + info.id;
                RefreshItemInfo(go, info, showDiscount);
                // The handler captures this tile and its config, so the tile itself is redrawn
                // after a purchase.
                go.GetComponent<Button>().onClick.AddListener(() => OnItemClick(go, info, showDiscount));               
            }
        }
        #endregion
        #region Refresh 
        /// <summary>
        /// Returns with no change if the tile has no UICtrlPair. Icon, quality frame, attribute
        /// badge and cost all come from the entry's fields.
        /// </summary>
        private void RefreshCardItem(GameObject go, ShoppingData data)
        {
            UICtrlPair pair = go.GetComponent<UICtrlPair>();
            if (null == pair)
            {
                return;
            }
            int cardId = data.Get<int>("cardId");
            pair.GetCtrlComponent<Image>("Icon").sprite = CardsAtlas.Instance.GetSprite(cardId);
            pair.GetCtrlComponent<Image>("Quality").sprite = DlgUtil.GetCardQualitySprite(cardId);
            pair.GetCtrlComponent<Image>("Prop").sprite = DlgUtil.GetCardPropSprite(cardId);
            int costType = data.Get<int>("costType");
            Image costIcon = pair.GetCtrlComponent<Image>("CostIcon");
            costIcon.sprite = DlgUtil.GetShopBuyCostIconSprite(costType);
            // Native size keeps each currency icon at its own pixel dimensions rather than the
            // slot's size.
            costIcon.SetNativeSize();
            pair.GetCtrlComponent<Text>("Cost").text = data.Get<int>("cost").ToString();
            // Once a card has been bought at least once, the bought mark shows and the count is
            // cleared. Otherwise the count reads like "x5" for num = 5.
            if (data.BuyTimes >= 1)
            {
                pair.GetCtrl("Buyed").SetActive(true);
                pair.GetCtrlComponent<Text>("Count").text = string.Empty;
            }
            else
            {
                pair.GetCtrl("Buyed").SetActive(false);
                pair.GetCtrlComponent<Text>("Count").text = "x" + data.Get<int>("num");
            }
        }

        /// <summary>
        /// Fills the shared offer panel from one activity entry. The entry's shopId selects the
        /// config item, and its content is a language key for the label. It returns before touching
        /// any control if the config entry is missing.
        /// </summary>
        private void RefreshActivityInfo(ShoppingData data)
        {
            int shopId = data.Get<int>("shopId");
            long overTimeStamp = data.Get<long>("overTime");
            string text = data.Get<string>("content");
            ShopInfo info = ConfigMgr.Instance.GetShopInfo(shopId);
            if (null == info)
            {
                return;
            }
            List<Dbase> display = DlgUtil.GetChapterBoxDisplay(info.para);
            iceDragonBack.SetActive(false);
            fireDragonBack.SetActive(false);
            goldBack.SetActive(true);
            excessBagText.gameObject.SetActive(true);
            chapterNumText.gameObject.SetActive(true);
            chapterPriceText.text = info.cost.ToString();
            chapterExcessText.text = "X" + info.excessValue;
            chapterNumText.text = LanguageMgr.Instance.GetValue(text);
            // Each reward gets an item tile; a type-9 reward also gets a spacer with its image
            // hidden. A visible add tile follows every reward except the last. Three ordinary
            // rewards therefore produce item, add, item, add, item.
            for (int i = 0; i < display.Count; i++)
            {
                Dbase rewardInfo = display[i];
                int type = rewardInfo.QueryInt("type");
                GameObject rewardItemOb = CreateItem();
                rewardItemOb.name = "Item" + i;
                if (type == 9)
                {
                    GameObject addOb = CreateAddItem();
                    if (null != addOb)
                    {
                        addOb.GetComponent<Image>().enabled = false;
                    }
                }
                if (i != display.Count - 1)
                {
                    CreateAddItem();
                }
                RewardItemCtrlBhr itemCtrl = rewardItemOb.GetComponent<RewardItemCtrlBhr>();
                itemCtrl.SetData(rewardInfo);
            }
            Text outTimeText = chapterOutTimeText;
            // An overTime of 0 marks the offer as already bought. A time before the server time
            // means it has expired; otherwise the remaining time is formatted into the text.
            if (0 == overTimeStamp)
            {
                outTimeText.text = LanguageMgr.Instance.GetValue("IsBuyed");
            }
            else if (overTimeStamp < CommonLayer.GetServerTime())
            {
                outTimeText.text = LanguageMgr.Instance.GetValue("BuyOutTime");
            }
            else
            {
                string timeStr = DlgUtil.GetTimeDesc(overTimeStamp - CommonLayer.GetServerTime());
                outTimeText.text = LanguageMgr.Instance.FormatValue("OutTime", timeStr);
            }
        }

        /// <summary>
        /// Builds the chapter offer's reward tiles and picks the background. A type-6 reward with
        /// card 4001 selects the ice back, 4002 the fire back, and any other card the gold back. It
        /// is also the refresh callback after a chapter purchase.
        /// </summary>
        private void RefreshChapterItemInfo(ShopInfo info)
        {
            List<Dbase> reward = DlgUtil.GetChapterBoxDisplay(info.para);
            string shopType = string.Empty;
            for (int i = 0; i < reward.Count; i++)
            {
                Dbase rewardInfo = reward[i];
                int type = rewardInfo.QueryInt("type");
                if (type == 6)
                {
                    int cardId = rewardInfo.QueryInt("cardId");
                    iceDragonBack.SetActive(cardId == 4001);
                    fireDragonBack.SetActive(cardId == 4002);
                    goldBack.SetActive(cardId != 4001 && cardId != 4002);
                    // shopType is taken from the first dragon card only; later reward cards cannot
                    // change it.
                    if (shopType == string.Empty)
                    {
                        if (cardId == 4001)
                        {
                            shopType = "IceDragonCard";
                        }
                        else if (cardId == 4002)
                        {
                            shopType = "FireDragonCard";
                        }
                    }
                }
                // Each reward is tagged with shopType as it stands at this point, so rewards
                // listed before the first dragon card carry an empty string.
                rewardInfo.Set("shopType", shopType);
                GameObject rewardItemOb = CreateItem();
                rewardItemOb.name = "Item" + info.id;
                if (type == 9)
                {
                    GameObject addOb = CreateAddItem();
                    if (null != addOb)
                    {
                        addOb.GetComponent<Image>().enabled = false;
                    }
                }
                if (i != reward.Count - 1)
                {
                    CreateAddItem();
                }
                RewardItemCtrlBhr itemCtrl = rewardItemOb.GetComponent<RewardItemCtrlBhr>();
                itemCtrl.SetData(rewardInfo);
            }
            // Without a dragon card, the bag label and chapter number are shown. The number is
            // info.chapter + 1, so chapter 0 displays as 1.
            if (shopType == string.Empty)
            {
                excessBagText.gameObject.SetActive(true);
                chapterNumText.gameObject.SetActive(true);
                this.chapterNumText.text = LanguageMgr.Instance.FormatValue("ChapterShopNum", info.chapter + 1);
            }
        }
        /// <summary>
        /// Draws one shop tile: icon, price or currency cost, amount, deadline and discount badge.
        /// It is also the refresh callback after a purchase, so every field is written on each
        /// call.
        /// </summary>
        private void RefreshItemInfo(GameObject go, ShopInfo info, bool showDiscount)
        {
            UICtrlPair pair = go.GetComponent<UICtrlPair>();
            if (null == pair)
            {
                return;
            }
            Image icon = pair.GetCtrlComponent<Image>("Icon");
            icon.sprite = DlgUtil.GetShopBuyIconSprite(info.type, info.icon);
            // Chest items (type 6) first take native size, then three specific chest icons are
            // shrunk by fixed factors to fit the tile.
            if (info.type == 6)
            {
                icon.SetNativeSize();
                if (info.icon == "商店寶箱01")//HardCode
                {
                    icon.gameObject.transform.localScale = Vector3.one * 0.32f;
                }
                else if (info.icon == "商店寶箱02")
                {
                    icon.gameObject.transform.localScale = Vector3.one * 0.35f;
                }
                else if (info.icon == "商店寶箱03")
                {
                    icon.gameObject.transform.localScale = Vector3.one * 0.4f;
                }
            }
            if (!DlgUtil.IsShopBuyUseBoxIcon(info.type))
            {
                icon.SetNativeSize();
            }

            // Store-sold items show a price label instead of currency cost, and never get the
            // daily discount.
            if (!string.IsNullOrEmpty(info.productId))
            {
                pair.GetCtrl("CostIcon").SetActive(false);
                pair.GetCtrl("Cost").SetActive(false);
                pair.GetCtrl("Price").SetActive(true);
                showDiscount = false;
                Product pro = IAPMgr.Instance.QueryProduct(info.productId);
                if (null != pro)
                {
                    pair.GetCtrlComponent<Text>("Price").text = pro.metadata.localizedPriceString;
                }
                else
                {
                    pair.GetCtrlComponent<Text>("Price").text = "￥" + info.cost;
                }
            }
            else
            {
                pair.GetCtrl("CostIcon").SetActive(true);
                pair.GetCtrl("Cost").SetActive(true);
                pair.GetCtrl("Price").SetActive(false);
                pair.GetCtrlComponent<Image>("CostIcon").sprite = DlgUtil.GetShopBuyCostIconSprite(info.costType);
                pair.GetCtrlComponent<Text>("Cost").text = info.cost.ToString();
            }
            // Type 2 shows its configured count. Type 1 shows the box's gem_min plus diamond, e.g.
            // 50 + 10 = 60. Other types show nothing, and type 1 with no box config leaves the
            // text untouched.
            if (info.type == 2)
            {
                pair.GetCtrlComponent<Text>("Count").text = info.count.ToString();
            }
            else if (info.type == 1)
            {
                BoxInfo boxInfo = ConfigMgr.Instance.GetBox(info.para);
                if (null != boxInfo)
                {
                    pair.GetCtrlComponent<Text>("Count").text = (boxInfo.gem_min + boxInfo.diamond).ToString();
                }
            }
            else
            {
                pair.GetCtrlComponent<Text>("Count").text = string.Empty;
            }
            // Chapter-shop items show the time left until the profile's chapter shop deadline.
            if (info.type == 7)
            {
                string timeString = DlgUtil.GetTimeDesc(PlayerMgr.Instance.Player.Profile.ChapterShopOverTime - CommonLayer.GetServerTime());
                pair.GetCtrlComponent<Text>("OverTime").text = LanguageMgr.Instance.FormatValue("OutTime", timeString);
            }
            Text discount = pair.GetCtrlComponent<Text>("Discount");
            GameObject discountOb = pair.GetCtrl("DiscountBack");
            // The badge is reset first because a redraw after a purchase may no longer qualify for
            // the discount.
            discount.text = string.Empty;
            discountOb.SetActive(false);
            if (showDiscount)
            {
                SetDiscount(go, info);
            }
        }

        /// <summary>
        /// Applies the daily discount to one tile's cost. It returns with full price once the
        /// item's discounted purchases today reach GlobalConst.MaxDiscountBuyTimesInDay.
        /// </summary>
        private void SetDiscount(GameObject go, ShopInfo info)
        {
            UICtrlPair pair = go.GetComponent<UICtrlPair>();
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return;
            }
            Text discount = pair.GetCtrlComponent<Text>("Discount");
            GameObject discountOb = pair.GetCtrl("DiscountBack");
            ShoppingData data = player.Shopping.GetData(info.id);
            if (data.DiscountBuyTimes >= GlobalConst.MaxDiscountBuyTimesInDay)
            {
                return;
            }
            // The percentage is clamped to 0..1 and the cost is rounded up. Example: dailyDiscount
            // 80 on a cost of 25 gives 0.8 and a cost of 20. A value of 100 or more gives 1, which
            // shows no badge and keeps the full cost. A value of 0 gives a cost of 0, shown as
            // "Free".
            float discountValue = Mathf.Clamp01(info.dailyDiscount / 100.0f);
            int cost = Mathf.CeilToInt(info.cost * discountValue);
            if (discountValue < 1)
            {
                discountOb.SetActive(true);
                if (cost > 0)
                {
                    // English shows the remaining percentage (80); other languages get the same
                    // ratio on a tenths scale (8).
                    if ("en" == LanguageMgr.Instance.Language)
                    {
                        discount.text = LanguageMgr.Instance.FormatValue("Discount", discountValue * 100.0f);
                    }
                    else
                    {
                        discount.text = LanguageMgr.Instance.FormatValue("Discount", discountValue * 10.0f);
                    }
                }
                else
                {
                    discount.text = LanguageMgr.Instance.GetValue("Free");
                }
            }
            // The cost text is written whenever this point is reached, including when no badge is
            // shown.
            pair.GetCtrlComponent<Text>("Cost").text = cost.ToString();
        }
        #endregion
        #region OnClick
        /// <summary>
        /// A non-empty string from CheckBuy is the reason the purchase is refused, and it is shown
        /// as a tip. Currency items ask for confirmation with text chosen by type: 2 includes the
        /// count, 5 is the heart variant, and others name the currency. Store items go straight to
        /// PurchaseProduct.
        /// </summary>
        private void OnChapterClick(ShopInfo info)
        {
            string error = ShopMgr.Instance.CheckBuy(info.id);
            if (!string.IsNullOrEmpty(error))
            {
                WarningMgr.Instance.WarningTip(error);
                return;
            }
            if (string.IsNullOrEmpty(info.productId))
            {
                string confirmInfo = string.Empty;
                if (info.type == 2)
                {
                    confirmInfo = LanguageMgr.Instance.FormatValue("ConfirmBuy", info.cost, info.count);
                }
                else if (info.type == 5)
                {
                    confirmInfo = LanguageMgr.Instance.FormatValue("ConfirmBuyHeart", info.cost);
                }
                else
                {
                    confirmInfo = LanguageMgr.Instance.FormatValue("ConfirmCashBuy", info.cost, DlgUtil.GetCashName(info.costType));
                }
                MessageBox.Confirm(confirmInfo, () =>
                {
                    // After a successful buy, the chapter rewards are redrawn from the same config
                    // entry.
                    ShopMgr.Instance.BuyProduction(info.id, () => { RefreshChapterItemInfo(info); });
                });
            }
            else
            {
                ShopMgr.Instance.PurchaseProduct(info.id);
            }
        }

        private void OnItemClick(GameObject item, ShopInfo info, bool showDiscount)
        {
            // Chests do not buy from the tile; they open the box info dialog, passing on whether
            // discounts apply.
            if (info.type == 6)
            {
                GameObject box = DlgMgr.Instance.OpenDlg("BoxInfoDlg", DlgGroup.Normal);
                if (null != box)
                {
                    box.GetComponent<BoxInfoDlg>().SetData(info, showDiscount);
                }
            }
            else
            {
                string error = ShopMgr.Instance.CheckBuy(info.id);
                if (!string.IsNullOrEmpty(error))
                {
                    WarningMgr.Instance.WarningTip(error);
                    return;
                }
                if (string.IsNullOrEmpty(info.productId))
                {
                    string confirmInfo = string.Empty;
                    if (info.type == 2)
                    {
                        confirmInfo = LanguageMgr.Instance.FormatValue("ConfirmBuy", info.cost, info.count);
                    }
                    else if (info.type == 5)
                    {
                        confirmInfo = LanguageMgr.Instance.FormatValue("ConfirmBuyHeart", info.cost);
                    }
                    else
                    {
                        confirmInfo = LanguageMgr.Instance.FormatValue("ConfirmCashBuy", info.cost, DlgUtil.GetCashName(info.costType));
                    }
                    MessageBox.Confirm(confirmInfo, () =>
                    {
                        // The callback redraws the same tile so that cost and discount reflect the
                        // new purchase count.
                        ShopMgr.Instance.BuyProduction(info.id, () => { RefreshItemInfo(item, info, showDiscount); });
                    });

                }
                else
                {
                    ShopMgr.Instance.PurchaseProduct(info.id);
                }

            }
        }

        /// <summary>
        /// Activity purchase: it checks with ShopMgr, then refuses entries whose overTime is 0
        /// (already bought). After confirmation it buys by the entry's Index, which int.Parse turns
        /// into a number and throws FormatException if it is not numeric.
        /// </summary>
        private void OnActivityClick(ShoppingData data)
        {
            int shopId = data.Get<int>("shopId");
            string error = ShopMgr.Instance.CheckBuy(shopId);
            if (!string.IsNullOrEmpty(error))
            {
                WarningMgr.Instance.WarningTip(error);
                return;
            }
            if (null != data && 0 == data.Get<long>("overTime"))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("IsBuyed"));
                return;
            }
            ShopInfo info = ConfigMgr.Instance.GetShopInfo(shopId);
            string confirmInfo = LanguageMgr.Instance.FormatValue("ConfirmCashBuy", info.cost, DlgUtil.GetCashName(info.costType));
            MessageBox.Confirm(confirmInfo, () =>
            {
                ShopMgr.Instance.BuySpecailOffer(8, int.Parse(data.Index), null);
            });
        }

        /// <summary>
        /// Buying a daily card goes through the card dialog. Its callback re-queries the entry by
        /// Index so the tile is redrawn from fresh data rather than the captured object.
        /// </summary>
        private void OnCardClick(GameObject item, ShoppingData data)
        {
            GameObject go = DlgMgr.Instance.OpenDlg("BuyCardDlg", DlgGroup.Top);
            if (null != go)
            {
                go.GetComponent<BuyCardDlg>().SetData(data, () => { RefreshCardItem(item, (ShoppingData)PlayerMgr.Instance.Player.ShoppingDaily.Query(data.Index)); });
            }
        }

        /// <summary>
        /// Direct daily-card purchase: it checks the player's cash first, then names the card in
        /// the confirmation (or the "NoCard" key when the config has no such card). After
        /// confirmation it buys through BuySpecailOffer with type 9.
        /// </summary>
        private void _OnCardClick(GameObject item, ShoppingData data)
        {
            int cost = data.Get<int>("cost");
            int costType = data.Get<int>("costType");
            Dbase error = CommonLayerExtra.CheckCashEnough(PlayerMgr.Instance.Player, costType, cost);
            if (null != error)
            {
                WarningMgr.Instance.WarningTip(error);
                return;
            }
            int cardId = data.Get<int>("cardId");
            CardInfo card = ConfigMgr.Instance.GetCard(cardId);
            string confirmInfo = LanguageMgr.Instance.FormatValue("ConfirmBuyCard", cost, DlgUtil.GetCashName(costType), data.Get<int>("num"), LanguageMgr.Instance.GetValue(null != card ? card.name : "NoCard"));
            MessageBox.Confirm(confirmInfo, () =>
            {
                ShopMgr.Instance.BuySpecailOffer(9, int.Parse(data.Index), () => { RefreshCardItem(item, (ShoppingData)PlayerMgr.Instance.Player.ShoppingDaily.Query(data.Index)); });
            });
        }
        #endregion
        #region Tools
        /// <summary>
        /// Returns null when no add prefab exists. The spacer branches check for this before
        /// touching the image.
        /// </summary>
        private GameObject CreateAddItem()
        {
            if (null == addPrefab)
            {
                return null;
            }
            GameObject go = Instantiate(addPrefab);
            go.SetActive(true);
            go.transform.SetParent(itemsRt);
            // GameObjectUtil.Normalize is called after SetParent, so it acts on the clone in its
            // new parent.
            GameObjectUtil.Normalize(go);
            return go;
        }

        private GameObject CreateItem()
        {
            GameObject go = Instantiate(itemPrefab);
            go.SetActive(true);
            go.transform.SetParent(itemsRt);
            GameObjectUtil.Normalize(go);
            return go;
        }

        private GameObject CreateCardItem()
        {
            GameObject go = Instantiate(cardItemPrefab);
            go.SetActive(true);
            go.transform.SetParent(itemsRt);
            GameObjectUtil.Normalize(go);
            return go;
        }

        /// <summary>
        /// Collects config items of the given type whose show flag is 1, in the dictionary's
        /// enumeration order.
        /// </summary>
        private List<ShopInfo> GetList(int type)
        {
            Dictionary<int, ShopInfo> shops = ConfigMgr.Instance.GetShops();
            List<ShopInfo> list = new List<ShopInfo>();
            foreach (KeyValuePair<int, ShopInfo> kvp in shops)
            {
                ShopInfo info = kvp.Value;
                if (info.show != 1)
                {
                    continue;
                }
                if (info.type == type)
                {
                    list.Add(info);
                }
            }
            return list;
        }

        /// <summary>
        /// Counts down to the next daily refresh. The offset is 5 hours, i.e. 18,000,000 ms.
        /// Shifting the last refresh by a day minus 5 hours and taking that local day's start plus
        /// 5 hours gives the next 05:00. A refresh at 06:00 on day D becomes 01:00 on D+1, so the
        /// limit is 05:00 on D+1. A refresh at 04:00 on D becomes 23:00 on D, so the limit is 05:00
        /// on D.
        /// </summary>
        private void ShowCardRefreshLeftTime()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }
            if (null == panelCountDown)
            {
                return;
            }
            this.countDwonText.gameObject.SetActive(true);
            long offset = HOUR_OFFSET * 3600 * 1000;
            long lastTime = PlayerMgr.Instance.Player.Profile.LastDailyDataRefreshTime;
            int day = TimeUtil.GetLocalDay(lastTime + 86400000L - offset);
            long limit = TimeUtil.GetLocalTimeByDay(day) + offset;
            panelCountDown.SetData(limit, null, (long delta) =>
            {
                // delta is split as seconds: 7384 gives 2 hours and 3 minutes. The text is only
                // reassigned when the formatted string changes.
                int hour = (int)(delta / 3600);
                int minute = (int)((delta % 3600) / 60);
                string value = LanguageMgr.Instance.FormatValue("CardRefreshCountDown", hour, minute);
                if (!countDwonText.text.Equals(value))
                {
                    countDwonText.text = value;
                }
            });
        }

        /// <summary>
        /// Counts down to the profile's chapter shop deadline and writes the time into the offer's
        /// time label rather than the caption countdown.
        /// </summary>
        private void ShowChapterLeftTime()
        {
            if (null == PlayerMgr.Instance.Player)
            {
                return;
            }
            if (null == panelCountDown)
            {
                return;
            }
            panelCountDown.SetData(PlayerMgr.Instance.Player.Profile.ChapterShopOverTime, null, (long delta) =>
                {
                    int hour = (int)(delta / 3600);
                    int minute = (int)((delta % 3600) / 60);
                    string value = LanguageMgr.Instance.FormatValue("ChapterShopCountDown", hour, minute);
                    if (!chapterOutTimeText.text.Equals(value))
                    {
                        chapterOutTimeText.text = value;
                    }
               });
        }

        #endregion

    }
}
