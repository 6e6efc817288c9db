using Swift.Lib;

namespace Ixvera.Common
{
    /// <summary>
    /// Config row of a card skill (SCShare/CardSkill_json, keyed by skill id). args are the
    /// effect's arguments; actionId names the client's animation; question, when set, asks the
    /// player to pick one of the answers before the cast.
    /// </summary>
    public class CardSkillInfo
    {
        public string actionId;
        public Dbase args;
        public bool passive;
        public bool disable;
        public string desc;
        public string specialDesc;
        public SkillQuestionInfo question;

        public CardSkillInfo()
        {
        }
    }

    public class SkillQuestionInfo
    {
        public int[] answers;

        public SkillQuestionInfo()
        {
        }
    }
}
