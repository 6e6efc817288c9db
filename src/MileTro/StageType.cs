namespace MileTro
{
    /// <summary>
    /// The three stages StageMgr keeps, one GameObject each: login and loading, the main map
    /// screen, and combat.
    /// </summary>
    public enum StageType
    {
        Init,
        Main,
        Combat,
    }
}
