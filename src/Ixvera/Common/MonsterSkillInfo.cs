using Swift.Lib;

namespace Ixvera.Common
{
    /// <summary>
    /// Config row of a monster skill (SCShare/MonsterSkill_json, keyed by skill name as written in
    /// StageInfo.characterType).
    /// </summary>
    public class MonsterSkillInfo
    {
        public string actionId;
        public Dbase args;
        public bool isBuff;
        public bool triggerAfterAttack;
        public bool passive;
        public bool handleRefresh;
        public string icon;
        public string desc;

        public MonsterSkillInfo()
        {
        }
    }
}
