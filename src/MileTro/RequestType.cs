namespace MileTro
{
    /// <summary>
    /// Request ids of the arena (PvP) view.
    /// </summary>
    public enum RequestType
    {
        PVP_REFRESH_STAGE = 4026,
        PVP_RANK_LIST = 4027,
        PVP_DAILY_REWARD = 4028,
    }
}
