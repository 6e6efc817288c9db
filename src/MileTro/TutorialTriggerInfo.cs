/*
 * Config for one trigger: event type, conditions, drama, repeat rule.
 */
namespace MileTro
{
    public class TutorialTriggerInfo
    {
        public int triggerType;
        public string[] triggerConditions;
        public string triggerDrama;
        public bool onlyOnce;
    }
}
