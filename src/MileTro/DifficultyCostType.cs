namespace MileTro
{
    /// <summary>
    /// DifficultyInfo.costType: what entering a stage of the mode costs, hearts (stamina) or one of
    /// the mode's times per interval (see DifficultyIntervalType). 0: nothing shown.
    /// </summary>
    public enum DifficultyCostType
    {
        COST_TYPE_TILI = 1,
        COST_TYPE_TIMES = 2,
    }
}
