namespace Ixvera.Common
{
    /// <summary>
    /// A shop item (SCShare/Shop_json, keyed by id). type is a ShopType; items with a productId are
    /// bought with real money, the others cost `cost` of costType (MoneyType). para is the box id of
    /// box items; count is how much of the goods one purchase gives; dailyDiscount is the price in
    /// percent for the day's discounted purchases.
    /// </summary>
    public class ShopInfo
    {
        public int id;
        public int type;
        public int show;                // 1 when listed in the shop
        public int chapter;             // chapter of a chapter offer, 0 for any
        public string icon;
        public string productId;
        public int cost;
        public int costType;
        public int count;
        public int excessValue;
        public int para;
        public int dailyDiscount;

        public ShopInfo()
        {
        }
    }
}
