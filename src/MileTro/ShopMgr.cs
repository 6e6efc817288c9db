using System;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTro
{
    /// <summary>
    /// Buying in the shop: items paid with coins or gems and the special offers (the limited-time
    /// activities and the daily cards) are bought from the server, which answers with the bonus
    /// and refreshes the player's money and purchase counts beside it; items with a store product
    /// are paid with real money through IAPMgr. The running activities are pushed by the server
    /// (SessionMgr hands the push on).
    /// </summary>
    public class ShopMgr
    {
        public static ShopMgr Instance = new ShopMgr();

        // Requests: buy a shop item {shopId}; buy a special offer {type, index}.
        public const ushort C2GS_BuyProduction = 4046;
        public const ushort C2GS_BuySpecialOffer = 4047;

        /// <summary>
        /// The set of running activities changed.
        /// </summary>
        public static event Action onShoppingActivityRefresh;

        /// <summary>
        /// Why the item cannot be bought now, in the player's language; empty when it can. An item
        /// of the day's discount costs its discounted price.
        /// </summary>
        public string CheckBuy(int shopId)
        {
            PlayerData player = PlayerMgr.Instance.Player;
            ShopInfo info = ConfigMgr.Instance.GetShopInfo(shopId);
            if (null == info || null == player)
            {
                return LanguageMgr.Instance.GetValue("NoShopItem");
            }
            if (!string.IsNullOrEmpty(info.productId))
            {
                return string.Empty;
            }
            int cost;
            CommonLayerExtra.TryDiscount(player, info, player.Shopping.GetData(shopId), out cost);
            Dbase error = CommonLayerExtra.CheckCashEnough(player, info.costType, cost);
            if (null != error)
            {
                return LanguageMgr.Instance.GetValue(RpcResponseUtil.Desc(error));
            }
            return string.Empty;
        }

        /// <summary>
        /// Buys a shop item paid with coins or gems and shows what it gave; onSuccess runs after.
        /// </summary>
        public void BuyProduction(int shopId, Action onSuccess)
        {
            ShopInfo info = ConfigMgr.Instance.GetShopInfo(shopId);
            if (null == info)
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("NoShopItem"));
                return;
            }
            GameSession.Instance.SendAsyn(C2GS_BuyProduction, new Dbase("shopId", shopId), (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                Dbase[] bonus = response.QueryDbaseArray("bonus");
                GiveBonus(bonus);
                ShowBonus(bonus, info);
                if (null != onSuccess)
                {
                    onSuccess();
                }
            });
        }

        /// <summary>
        /// Buys a special offer of the player: type 8 (ShopBuyType.BuyActivity) an activity,
        /// type 9 (ShopBuyType.BuyDaily) a daily card; index is the offer's index in its list.
        /// </summary>
        public void BuySpecailOffer(int type, int index, Action onSuccess)
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return;
            }
            if (ShopBuyType.BuyDaily == type)
            {
                ShoppingData data = player.ShoppingDaily.Query(index.ToString());
                if (null == data)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("NoShopItem"));
                    return;
                }
                if (data.BuyTimes >= 1)
                {
                    WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("IsBuyed"));
                    return;
                }
                Dbase error = CommonLayerExtra.CheckCashEnough(player, data.Get<int>("costType"), data.Get<int>("cost"));
                if (null != error)
                {
                    WarningMgr.Instance.WarningTip(error);
                    return;
                }
            }
            Dbase request = new Dbase();
            request.Add("type", type);
            request.Add("index", index);
            GameSession.Instance.SendAsyn(C2GS_BuySpecialOffer, request, (response) =>
            {
                if (!RpcResponseUtil.IsSuccessAll(response))
                {
                    WarningMgr.Instance.WarningTip(response);
                    return;
                }
                Dbase[] bonus = response.QueryDbaseArray("bonus");
                GiveBonus(bonus);
                ShowBonus(bonus, null);
                if (null != onSuccess)
                {
                    onSuccess();
                }
            });
        }

        /// <summary>
        /// Pays a shop item with real money through the store.
        /// </summary>
        public void PurchaseProduct(int shopId)
        {
            ShopInfo info = ConfigMgr.Instance.GetShopInfo(shopId);
            if (null == info || string.IsNullOrEmpty(info.productId))
            {
                WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("NoShopItem"));
                return;
            }
            IAPMgr.Instance.PurchaseProduct(info.productId);
        }

        /// <summary>
        /// An activity is running that the player has not bought yet.
        /// </summary>
        public bool HasShoppingActivity()
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return false;
            }
            long now = CommonLayer.GetServerTime();
            foreach (ShoppingData data in player.ShoppingActivity.Values)
            {
                if (data.Get<long>("overTime") > now)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The server's push: an activity starts ({id, shopId, overTime, title, content}) or ends
        /// ({id, remove}).
        /// </summary>
        public void OnMsgRefreshShopActivity(Dbase args)
        {
            PlayerData player = PlayerMgr.Instance.Player;
            if (null == player)
            {
                return;
            }
            string key = args.QueryInt("id").ToString();
            if (args.QueryBoolean("remove"))
            {
                player.ShoppingActivity.Remove(key);
            }
            else if (null == player.ShoppingActivity.Query(key))
            {
                CommonLayerExtra.CreateShoppingActivityData(player, key, args);
            }
            else
            {
                return;
            }
            if (null != onShoppingActivityRefresh)
            {
                onShoppingActivityRefresh();
            }
        }

        private void GiveBonus(Dbase[] bonus)
        {
            if (null != bonus && null != PlayerMgr.Instance.Player)
            {
                BonusMgr.Instance.DoBonus(PlayerMgr.Instance.Player, bonus, "shop");
            }
        }

        /// <summary>
        /// A box bought shows as that box opening; anything else as the plain reward box.
        /// </summary>
        private void ShowBonus(Dbase[] bonus, ShopInfo info)
        {
            if (null == bonus || bonus.Length == 0)
            {
                return;
            }
            BoxInfo box = null;
            if (null != info && (ShopBuyType.BuyBox == info.type || ShopBuyType.BuyChapter == info.type))
            {
                box = ConfigMgr.Instance.GetBox(info.para);
            }
            if (null != box)
            {
                DlgUtil.OpenBoxDlg(bonus, box.type);
            }
            else
            {
                DlgUtil.OpenBoxDlg(bonus);
            }
        }
    }
}
