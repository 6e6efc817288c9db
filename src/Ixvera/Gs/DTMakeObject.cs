namespace Ixvera.Gs
{
    /// <summary>
    /// Objects made by merging: each merge counts one (args: the block made).
    /// </summary>
    public class DTMakeObject : TaskProcessor
    {
        public override string TriggerType
        {
            get { return TaskTriggerType.MakeObject; }
        }

        protected override int Count(int count, object[] args)
        {
            return count + 1;
        }
    }
}
