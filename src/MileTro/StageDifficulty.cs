namespace MileTro
{
    /// <summary>
    /// The campaign difficulty being played (PlayerMgr.CurrentStageDiffculty), numbered as
    /// Ixvera.Common.StageDiffculty.
    /// </summary>
    public enum StageDifficulty
    {
        Normal = 1,
        Difficult = 2,
    }
}
