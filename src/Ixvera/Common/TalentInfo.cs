namespace Ixvera.Common
{
    /// <summary>
    /// Talent row (SCShare/Talent_json): one row per talent type and level, from level 0 to the
    /// talent's top level. requiredLevel and upgradeCost are for going up from this level.
    /// </summary>
    public class TalentInfo
    {
        public int type;
        public int level;
        public string name;
        public string backImg;
        public int requiredLevel;
        public int upgradeCost;

        public TalentInfo()
        {
        }
    }
}
