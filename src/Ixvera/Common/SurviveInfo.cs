using System.Collections.Generic;

namespace Ixvera.Common
{
    /// <summary>
    /// How a monster skill may be used in a generated survive stage (SCShare/Survive_json, keyed by
    /// the monster skill name). skillParams is indexed by difficulty; a null entry means the skill
    /// is not used at that difficulty. The text fields are compared with the empty string, so an
    /// unused one is "" rather than null.
    /// </summary>
    public class SurviveInfo
    {
        public SkillParam[] skillParams;
        public List<string> goodTactics = new List<string>();
        public List<string> badTactics = new List<string>();
        public List<string> needs = new List<string>();
        public List<string> helps = new List<string>();
        public string dump = string.Empty;
        public string increaseDifficulty = string.Empty;
        public string useHint = string.Empty;
        public string useObject = string.Empty;
        public string useType = string.Empty;
        public int minStage;
        public int maxStage;

        public SurviveInfo()
        {
        }
    }

    public class SkillParam
    {
        public int activeRound;
        public int activeCount;

        public SkillParam()
        {
        }
    }

    /// <summary>
    /// A survive stage (SCShare/SurviveStage_json, keyed by id): its kind (1 rounds, 2 and 3 time),
    /// its 1-based number, how many monsters it has and its bonus pool.
    /// </summary>
    public class SurviveStageInfo
    {
        public int id;
        public int type;
        public int stage;
        public int enemyCount;
        public int bonus;

        public SurviveStageInfo()
        {
        }
    }

    /// <summary>
    /// A band of campaign progress (SCShare/SurviveProgress_json): it applies while the campaign
    /// stages passed are below progress. difficulty and hpRate are indexed by survive stage - 1.
    /// </summary>
    public class SurviveProgressInfo
    {
        public int progress;
        public int[] difficulty;
        public double[] hpRate;
        public int step1;               // rounds of a round stage
        public int step2;               // rounds added per monster beaten
        public int bonusCount;

        public SurviveProgressInfo()
        {
        }
    }
}
