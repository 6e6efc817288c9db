namespace MileTro
{
    /// <summary>
    /// The ShopInfo.type of a real-money product that is not a plain shop item; the month card is
    /// Ixvera.Common.ShopBuyType.BuyMonthCard.
    /// </summary>
    public enum ChargeType
    {
        CHARGE_MONTH_CARD = 10,
    }
}
