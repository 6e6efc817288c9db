namespace Ixvera.Common
{
    /// <summary>
    /// A daily task (SCShare/DailyTask_json, keyed by id): type is the trigger that counts it (e.g.
    /// "CombatWin"), para1 the count to reach, forward the dialog its button opens.
    /// </summary>
    public class DailyTaskInfo
    {
        public int id;
        public string type;
        public int order;
        public string name;
        public string icon;
        public int para1;
        public string reward;
        public string forward;

        public DailyTaskInfo()
        {
        }
    }
}
