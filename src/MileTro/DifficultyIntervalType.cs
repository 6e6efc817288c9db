namespace MileTro
{
    /// <summary>
    /// DifficultyInfo.intervalType: how often the times of a times-limited mode come back, each day
    /// (challenge) or each week (survive).
    /// </summary>
    public enum DifficultyIntervalType
    {
        INTERVAL_TYPE_DAY = 1,
        INTERVAL_TYPE_WEEK = 2,
    }
}
