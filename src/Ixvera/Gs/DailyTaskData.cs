using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// One of today's tasks, indexed by its task id (DailyTaskInfo row): "value", the progress its
    /// trigger keeps ("count" towards the row's para1), and "rewarded", whether its reward was
    /// taken.
    /// </summary>
    public class DailyTaskData : PlayerEntity
    {
        public int TaskId { get { return int.Parse(Index); } }

        public DailyTaskInfo Cfg
        {
            get { return ConfigMgr.Instance.GetDailyTask(TaskId); }
        }

        public Dbase TaskValue { get { return data.QueryDbase("value"); } set { Set("value", value); } }
        public bool Rewarded { get { return data.QueryBoolean("rewarded"); } set { Set("rewarded", value); } }

        /// <summary>
        /// The progress count, 0 before the first trigger.
        /// </summary>
        public int Count
        {
            get { return TaskValue != null ? TaskValue.QueryInt("count") : 0; }
        }

        public bool IsFinished
        {
            get
            {
                DailyTaskInfo cfg = Cfg;
                return cfg != null && Count >= cfg.para1;
            }
        }

        public bool IsProcessing
        {
            get { return Count > 0 && !IsFinished; }
        }
    }

    /// <summary>
    /// Today's tasks (section "dailyTask", task id to fields); the server replaces them daily.
    /// A combat builds one from the same section to count its triggers.
    /// </summary>
    public class DailyTaskContainer : PlayerEntityContainer<DailyTaskData>
    {
        public DailyTaskContainer(IDataDomain domain, Dbase data)
            : base(domain, "dailyTask", null, data)
        {
        }

        /// <summary>
        /// The task; null when it is not one of today's.
        /// </summary>
        public DailyTaskData GetData(int taskId)
        {
            return Query(taskId.ToString());
        }
    }
}
