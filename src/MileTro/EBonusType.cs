namespace MileTro
{
    /// <summary>
    /// The "type" of a reward record as the box dialog shows it; the numbers are those of the
    /// bonus functions (Ixvera.Common.BonusType), with CardOverflow for a card that came back as
    /// coins because the card is already at its top.
    /// </summary>
    public enum EBonusType
    {
        Coin = 1,
        Gem = 2,
        ClearCost = 4,
        Heart = 5,
        Card = 6,
        Rune = 7,
        CardOverflow = 8,
    }
}
