namespace Ixvera.Common
{
    /// <summary>
    /// A stage mode (SCShare/Difficulty_json, keyed by StageDiffculty): the normal-mode stars that
    /// unlock it (0 or less: always open) and the reward types it shows ('#'-separated).
    /// </summary>
    public class DifficultyInfo
    {
        public int lockStarts;
        public int costType;
        public int intervalType;
        public string rewardTypes;

        public DifficultyInfo()
        {
        }
    }
}
