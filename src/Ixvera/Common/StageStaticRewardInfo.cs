namespace Ixvera.Common
{
    /// <summary>
    /// The fixed reward string of a stage (SCShare/StageStaticReward_json, keyed by stage id).
    /// </summary>
    public class StageStaticRewardInfo
    {
        public string reward;

        public StageStaticRewardInfo()
        {
        }
    }
}
