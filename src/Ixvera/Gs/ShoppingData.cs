using Swift;
using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// One shop entry of the player. In "shopping" (by shop item id): "buyTimes" and
    /// "discountBuyTimes" today. In "shoppingD" (the daily card offers, by offer index): "cardId",
    /// "num", "cost", "costType" and "buyTimes". In "shoppingActivity" (by activity id): "shopId",
    /// "overTime", "title", "content". The views read the other fields through Get.
    /// </summary>
    public class ShoppingData : PlayerEntity
    {
        public int BuyTimes { get { return data.QueryInt("buyTimes"); } set { Set("buyTimes", value); } }
        public int DiscountBuyTimes { get { return data.QueryInt("discountBuyTimes"); } set { Set("discountBuyTimes", value); } }
    }

    /// <summary>
    /// What the player bought in the shop today (section "shopping", shop item id to fields).
    /// </summary>
    public class ShoppingContainer : PlayerEntityContainer<ShoppingData>
    {
        public ShoppingContainer(IDataDomain domain, Dbase data)
            : base(domain, "shopping", null, data)
        {
        }

        /// <summary>
        /// The record of that shop item; null when nothing was bought today.
        /// </summary>
        public ShoppingData GetData(int id)
        {
            return Query(id.ToString());
        }
    }

    /// <summary>
    /// Today's card offers (section "shoppingD").
    /// </summary>
    public class ShoppingDailyContainer : PlayerEntityContainer<ShoppingData>
    {
        public ShoppingDailyContainer(IDataDomain domain, Dbase data)
            : base(domain, "shoppingD", null, data)
        {
        }
    }

    /// <summary>
    /// The limited-time shop activities running (section "shoppingActivity").
    /// </summary>
    public class ShoppingActivityContainer : PlayerEntityContainer<ShoppingData>
    {
        public ShoppingActivityContainer(IDataDomain domain, Dbase data)
            : base(domain, "shoppingActivity", null, data)
        {
        }
    }
}
