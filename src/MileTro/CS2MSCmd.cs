namespace MileTro
{
    /// <summary>
    /// Request ids of the card room.
    /// </summary>
    public enum CS2MSCmd
    {
        /// <summary>Saves the card groups: group index -> card ids.</summary>
        CS2MS_ReqCombatCard = 4005,
    }
}
