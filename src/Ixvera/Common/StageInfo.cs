using System.Collections.Generic;

namespace Ixvera.Common
{
    /// <summary>
    /// Config row of one stage (SCShare/Stage_json). id packs the mode and number
    /// (Difficulty * 1000 + StageNumber; pvp stages 10000 + field * 100 + n). Rows sharing
    /// Difficulty and StageNumber are the sub-stages of one stage (challenge and select-card
    /// floors), in id order.
    /// </summary>
    public class StageInfo
    {
        public int id;
        public int StageNumber;
        public int Difficulty;
        public int Chapter;
        public int stageVersion;

        public int MapSize;
        public int CheckType;           // StageCheckType: 1 rounds, 2 time
        public int roundLimit;          // rounds, or seconds for a time stage
        public string prefabLimit;      // element types that do not spawn, '&'-separated
        public string BackGround;
        public string Music;

        public int Icon;                // the monster's card id
        public string EnemyName;
        public PropertyType monsterProp;
        public int FullHP;
        public int HPRate;
        public string characterType;    // monster skills, '+'-separated; "NONE" for an empty slot
        public string ActiveSkillRound; // per skill, '_'-separated
        public string ActiveSkillCount; // per skill, '_'-separated

        public int CostHeart;
        public int NeedStar;
        public int BoxId;
        public int RecommandCombatEffectiveness;
        public List<StageAchievementInfo> achLs = new List<StageAchievementInfo>();

        public StageInfo()
        {
        }
    }

    /// <summary>
    /// One star task of a stage: the achievement class (ach), its id within the stage, the
    /// class's arguments and the reward string.
    /// </summary>
    public class StageAchievementInfo
    {
        public string ach;
        public int id;
        public string[] args;
        public string reward;

        public StageAchievementInfo()
        {
        }
    }
}
