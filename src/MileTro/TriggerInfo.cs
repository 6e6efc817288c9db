/*
 * Base record for trigger parameters, holding only a trigger name.
 */
namespace MileTro
{
    public class TriggerInfo
    {
        public string _triggerName;
    }
}
