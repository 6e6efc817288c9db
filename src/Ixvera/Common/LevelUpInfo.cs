namespace Ixvera.Common
{
    /// <summary>
    /// Player level row (SCShare/LevelUp_json, keyed by level): the exp to reach the next level and
    /// the heart cap at this level. The top level has no row.
    /// </summary>
    public class LevelUpInfo
    {
        public int nextLevelExp;
        public int maxHeart;

        public LevelUpInfo()
        {
        }
    }
}
