namespace MileTro
{
    /// <summary>
    /// The bonus pieces a merge can make (their element types): the book (a chest of exp), coin
    /// and diamond.
    /// </summary>
    public enum EBonusEnum
    {
        EBE_Chest = 10,
        EBE_Coin = 11,
        EBE_Diamond = 12,
    }
}
