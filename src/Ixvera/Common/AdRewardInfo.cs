namespace Ixvera.Common
{
    /// <summary>
    /// An ad reward (SCShare/AdReward_json, keyed by id) and how often a day it can be watched.
    /// </summary>
    public class AdRewardInfo
    {
        public int dailyTime;

        public AdRewardInfo()
        {
        }
    }
}
