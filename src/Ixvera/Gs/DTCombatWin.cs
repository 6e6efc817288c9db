namespace Ixvera.Gs
{
    /// <summary>
    /// Combats won: each win counts one (args: combat type, stage difficulty).
    /// </summary>
    public class DTCombatWin : TaskProcessor
    {
        public override string TriggerType
        {
            get { return TaskTriggerType.CombatWin; }
        }

        protected override int Count(int count, object[] args)
        {
            return count + 1;
        }
    }
}
