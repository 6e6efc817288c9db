namespace Ixvera.Gs
{
    /// <summary>
    /// The triggers that count daily tasks, as named in DailyTaskInfo.type and passed to
    /// TaskTriggerMgr.Trigger (a combat passes them to TriggerDailyTask).
    /// </summary>
    public class TaskTriggerType
    {
        public const string CombatWin = "CombatWin";
        public const string EquipCard = "EquipCard";
        public const string MakeCombo = "MakeCombo";
        public const string MakeObject = "MakeObject";
        public const string ShopBuy = "ShopBuy";

        public TaskTriggerType()
        {
        }
    }
}
