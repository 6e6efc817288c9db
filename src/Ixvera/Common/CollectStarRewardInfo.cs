namespace Ixvera.Common
{
    /// <summary>
    /// A reward for stars collected in one stage mode (SCShare/CollectStarReward_json, keyed by
    /// reward key, claimed in key order).
    /// </summary>
    public class CollectStarRewardInfo
    {
        public int diffculty;
        public int needStar;
        public string reward;
        public bool valid;

        public CollectStarRewardInfo()
        {
        }
    }
}
