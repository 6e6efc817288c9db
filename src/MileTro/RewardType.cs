namespace MileTro
{
    /// <summary>
    /// The "type" of a reward record as a reward item shows it. Gold, Exp, Card and CardChip carry
    /// the numbers of the bonus functions (Ixvera.Common.BonusType); Honor and Cup, the arena's
    /// points, follow them.
    /// </summary>
    public enum RewardType
    {
        Gold = 1,
        Exp = 3,
        Card = 6,
        CardChip = 13,
        Honor = 14,
        Cup = 15,
    }
}
