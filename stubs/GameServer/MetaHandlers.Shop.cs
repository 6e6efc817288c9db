// Stand-in for the game's server, the shop (part of the game-server stand-in): coin and gem items (4046), activity and daily card offers (4047), special offers (4003), store receipts (4024, answered by push 1805).
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.Server;

namespace MileTroServer
{
    public partial class MetaHandlers
    {
        const ushort PushReceiptVerified = 1805;

        /// <summary>
        /// The only store whose receipts this server can check is the store stand-in's own
        /// ("fake", stubs/Purchasing); its payload is the purchase data as JSON text
        /// {"productId": ..., "orderId": ...}, each order used once.
        /// </summary>
        const string OwnStore = "fake";

        readonly HashSet<string> usedOrders = new HashSet<string>();

        void RegisterShop()
        {
            On(4046, BuyProduction);
            On(4047, BuySpecialOffer);
            On(4003, ClaimSpecialOffer);
            On(4024, CheckReceipt);
        }

        /// <summary>
        /// {shopId} -> {bonus}: a shop item paid with coins or gems (an item with a store product
        /// is bought with money, through 4024). The day's discount (CommonLayerExtra.TryDiscount)
        /// is used while it lasts; Max_Buy_Shop_Items_Times_In_Day purchases a day, of clear
        /// tickets Max_Buy_Clear_Ticket_Times_In_Day. Gives count of the goods (a box: count boxes
        /// opened); counts as a ShopBuy for the daily tasks.
        /// </summary>
        Dbase BuyProduction(Call call)
        {
            PlayerData player = call.Player;
            ShopInfo info = ConfigMgr.Instance.GetShopInfo(call.Args.QueryInt("shopId"));
            if (info == null || !string.IsNullOrEmpty(info.productId))
                return Error("NoShopItem");
            Dbase[] goods = ShopGoods(info);
            if (goods == null)
                return Error("NoShopItem");
            ShoppingData data = player.Shopping.GetData(info.id) ?? player.Shopping.New(info.id.ToString(), new Dbase("buyTimes", 0, "discountBuyTimes", 0));
            int limit = info.type == ShopBuyType.BuyClearTick ? GlobalConst.Max_Buy_Clear_Ticket_Times_In_Day : GlobalConst.Max_Buy_Shop_Items_Times_In_Day;
            if (limit > 0 && data.BuyTimes >= limit)
                return Error("BuyTimesOver");
            int cost;
            bool discount = CommonLayerExtra.TryDiscount(player, info, data, out cost);
            string error = Pay(player, info.costType, cost);
            if (error != null)
                return Error(error);
            data.BuyTimes = data.BuyTimes + 1;
            if (discount)
                data.DiscountBuyTimes = data.DiscountBuyTimes + 1;
            TriggerTask(player, TaskTriggerType.ShopBuy, 1);
            return new Dbase("bonus", call.GiveByClient(goods, "shop"));
        }

        /// <summary>What one purchase of a shop item gives, by its type; null for a type with no goods.</summary>
        static Dbase[] ShopGoods(ShopInfo info)
        {
            switch (info.type)
            {
                case ShopBuyType.BuyGem:
                    return new Dbase[] { BonusUtil.BuildDiamondBonus(info.count, "shop") };
                case ShopBuyType.BuyCoin:
                    return new Dbase[] { BonusUtil.BuildCoinBonus(info.count, "shop") };
                case ShopBuyType.BuyClearTick:
                    return new Dbase[] { BonusUtil.BuildClearTicketBonus(info.count, "shop") };
                case ShopBuyType.BuyHeart:
                    return new Dbase[] { BonusUtil.BuildHeartBonus(info.count, "shop") };
                case ShopBuyType.BuyBox:
                case ShopBuyType.BuyChapter:
                case ShopBuyType.BuyActivity:
                    if (ConfigMgr.Instance.GetBox(info.para) == null)
                        return null;
                    return new Dbase[] { BonusUtil.BuildBoxBonus(info.para, Math.Max(1, info.count), "shop") };
            }
            return null;
        }

        /// <summary>
        /// {type 8, index}: the running shop activity of that id, once (its overTime is then 0);
        /// {type 9, index}: the day's card offer of that index, once. -> {bonus}.
        /// </summary>
        Dbase BuySpecialOffer(Call call)
        {
            PlayerData player = call.Player;
            int type = call.Args.QueryInt("type");
            string index = call.Args.QueryInt("index").ToString();
            Dbase[] goods;
            if (type == ShopBuyType.BuyActivity)
            {
                ShoppingData data = player.ShoppingActivity.Query(index);
                if (data == null)
                    return Error("NoShopItem");
                long overTime = data.Get<long>("overTime");
                if (overTime == 0)
                    return Error("IsBuyed");
                if (overTime <= TimeUtil.GetTime())
                    return Error("BuyOutTime");
                ShopInfo info = ConfigMgr.Instance.GetShopInfo(data.Get<int>("shopId"));
                if (info == null || !string.IsNullOrEmpty(info.productId) || (goods = ShopGoods(info)) == null)
                    return Error("NoShopItem");
                string error = Pay(player, info.costType, info.cost);
                if (error != null)
                    return Error(error);
                data.Set("overTime", 0L);
            }
            else if (type == ShopBuyType.BuyDaily)
            {
                ShoppingData data = player.ShoppingDaily.Query(index);
                if (data == null)
                    return Error("NoShopItem");
                if (data.BuyTimes >= 1)
                    return Error("IsBuyed");
                int cardId = data.Get<int>("cardId");
                if (ConfigMgr.Instance.GetCard(cardId) == null)
                    return Error("NoShopItem");
                string error = Pay(player, data.Get<int>("costType"), data.Get<int>("cost"));
                if (error != null)
                    return Error(error);
                data.BuyTimes = 1;
                int finalCount, overflowCoin;
                CardUtil.CheckWillFullOrNot(player, cardId, data.Get<int>("num"), out finalCount, out overflowCoin);
                var cards = new List<Dbase>();
                if (finalCount > 0)
                    cards.Add(BonusUtil.BuildCardBonus(cardId, finalCount, "shop"));
                if (overflowCoin > 0)
                    cards.Add(BonusUtil.BuildOverflowBonus(cardId, overflowCoin, "shop"));
                goods = cards.ToArray();
            }
            else
            {
                return Error("NoShopItem");
            }
            TriggerTask(player, TaskTriggerType.ShopBuy, 1);
            return new Dbase("bonus", call.GiveByClient(goods, "shop"));
        }

        /// <summary>
        /// {key}: a special offer is sold for money and the request carries no receipt, so
        /// nothing is granted: after the offer's own checks (it exists, its condition holds) the
        /// answer is that purchasing is unavailable.
        /// </summary>
        Dbase ClaimSpecialOffer(Call call)
        {
            Dictionary<string, SpecialOfferInfo> offers = ConfigMgr.Instance.GetSpecialOffers();
            SpecialOfferInfo offer;
            if (offers == null || !offers.TryGetValue(call.Args.QueryString("key") ?? string.Empty, out offer))
                return Error(RpcResponseUtil.NoConfig);
            if (offer.condition != null && offer.condition.ContainsKey("normalStage") && offer.condition.QueryInt("normalStage") > call.Player.Profile.CurrentStage)
                return Error("Unvalid");
            return Error("PurchasingUnavailable");
        }

        /// <summary>
        /// {channel, store, payload, currencyCode, price}: a paid purchase's receipt. Only the
        /// store stand-in's own receipts can be checked (store "fake", payload {productId,
        /// orderId}, each order once); the product is a shop item with that productId. The reply
        /// carries the player's changes that are not bonus (a month card's end), then push 1805
        /// {productId, bonus} gives the goods, which both sides grant.
        /// </summary>
        Dbase CheckReceipt(Call call)
        {
            if (call.Args.QueryString("store") != OwnStore)
                return Error("PurchasingUnavailable");
            Dbase payload;
            try
            {
                payload = Dbase.RestoreJson(call.Args.QueryString("payload"));
            }
            catch (FormatException)
            {
                payload = null;
            }
            string productId = payload == null ? null : payload.QueryString("productId");
            string orderId = payload == null ? null : payload.QueryString("orderId");
            ShopInfo info = string.IsNullOrEmpty(productId) ? null : ConfigMgr.Instance.GetProductInfo(productId);
            if (info == null || string.IsNullOrEmpty(orderId))
                return Error("NoShopItem");
            if (usedOrders.Contains(orderId))
                return Error("DuplicateTransaction");
            PlayerData player = call.Player;
            var goods = new List<Dbase>();
            if (info.type == ShopBuyType.BuyMonthCard)
            {
                long now = TimeUtil.GetTime();
                long from = Math.Max(now, player.Profile.MonthCardExpiredTime);
                player.Profile.MonthCardExpiredTime = from + GlobalConst.MonthCardExpiredDays * 86400000L;
                goods.Add(BonusUtil.BuildGemBonus(GlobalConst.MonthCardFirstRewardGemNum, "charge"));
            }
            else
            {
                Dbase[] items = ShopGoods(info);
                if (items == null)
                    return Error("NoShopItem");
                goods.AddRange(items);
                if (info.excessValue > 0)
                    goods.Add(BonusUtil.BuildGemBonus(info.excessValue, "charge"));
            }
            usedOrders.Add(orderId);
            Dbase[] bonus = call.GiveByClient(goods, "charge");
            GameServer.Log("{0} bought {1} (order {2}, {3} {4})", call.Account.Guid, productId, orderId, call.Args.QueryString("price"), call.Args.QueryString("currencyCode"));
            call.Session.PushAfterReply(PushReceiptVerified, new Dbase("errType", 0, "productId", productId, "bonus", bonus));
            return null;
        }
    }
}
