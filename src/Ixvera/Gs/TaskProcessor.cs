using Swift.Lib;

namespace Ixvera.Gs
{
    /// <summary>
    /// Counts the daily tasks of one trigger type: each trigger updates the task's progress
    /// ("count" in TaskValue); the task is finished when the count reaches its para1.
    /// </summary>
    public abstract class TaskProcessor
    {
        public abstract string TriggerType { get; }

        /// <summary>
        /// The count after one trigger with these arguments.
        /// </summary>
        protected abstract int Count(int count, object[] args);

        /// <summary>
        /// Applies one trigger to an unfinished task; true when its count changed.
        /// </summary>
        public bool Process(DailyTaskData task, object[] args)
        {
            int count = task.Count;
            int next = Count(count, args);
            if (next == count)
                return false;
            Dbase value = task.TaskValue ?? new Dbase();
            value["count"] = next;
            task.TaskValue = value;
            return true;
        }

        /// <summary>
        /// The task as shown: text "&lt;trigger type&gt;TaskDesc" with the count to reach.
        /// </summary>
        public virtual string BuildDesc(DailyTaskData task)
        {
            int target = task.Cfg != null ? task.Cfg.para1 : 0;
            return LanguageMgr.Instance.FormatValue(TriggerType + "TaskDesc", target);
        }
    }
}
