namespace Ixvera.Gs
{
    /// <summary>
    /// The longest combo: args[0] is the combo just made; the count keeps the best.
    /// </summary>
    public class DTMakeCombo : TaskProcessor
    {
        public override string TriggerType
        {
            get { return TaskTriggerType.MakeCombo; }
        }

        protected override int Count(int count, object[] args)
        {
            int combo = args != null && args.Length > 0 && args[0] is int ? (int)args[0] : 0;
            return combo > count ? combo : count;
        }
    }
}
