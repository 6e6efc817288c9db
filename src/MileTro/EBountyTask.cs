namespace MileTro
{
    /// <summary>
    /// Combats fought for damage rather than for the monster's life, by their combat type: the
    /// collect-star fight (the pvp combat), which shows the damage bar.
    /// </summary>
    public enum EBountyTask
    {
        ECollectionStar = 5,
    }
}
