using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The task processors by trigger type: counts a trigger on the daily tasks of its type and
    /// describes a task.
    /// </summary>
    public class TaskTriggerMgr
    {
        private static Dictionary<string, TaskProcessor> processors = new Dictionary<string, TaskProcessor>();

        public static void Init()
        {
            processors.Clear();
            Register(new DTCombatWin());
            Register(new DTEquipCard());
            Register(new DTMakeCombo());
            Register(new DTMakeObject());
            Register(new DTShopBuy());
        }

        private static void Register(TaskProcessor processor)
        {
            processors[processor.TriggerType] = processor;
        }

        private static TaskProcessor GetProcessor(DailyTaskData task)
        {
            TaskProcessor processor = null;
            DailyTaskInfo cfg = task != null ? task.Cfg : null;
            if (cfg != null && cfg.type != null)
                processors.TryGetValue(cfg.type, out processor);
            return processor;
        }

        /// <summary>
        /// Counts one trigger on each unfinished task of that type; returns the tasks it finished.
        /// </summary>
        public static List<DailyTaskData> Trigger(IEnumerable<DailyTaskData> tasks, string type, params object[] args)
        {
            List<DailyTaskData> finished = new List<DailyTaskData>();
            if (tasks == null)
                return finished;
            foreach (DailyTaskData task in tasks)
            {
                TaskProcessor processor = GetProcessor(task);
                if (processor == null || processor.TriggerType != type || task.IsFinished)
                    continue;
                if (processor.Process(task, args) && task.IsFinished)
                    finished.Add(task);
            }
            return finished;
        }

        /// <summary>
        /// The task's text; empty for a task whose type has no processor.
        /// </summary>
        public static string BuildDesc(DailyTaskData task)
        {
            TaskProcessor processor = GetProcessor(task);
            return processor != null ? processor.BuildDesc(task) : string.Empty;
        }
    }
}
