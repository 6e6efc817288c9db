/*
 * Builds the stage's star tasks once, when the combat is made, feeds them keyed events and exports
 * which ones finished. The constructor reads StageInfo.achLs, creates one task per entry through
 * AchievementMgr and files it under its ach key. Trigger then feeds events of one key to that
 * key's tasks. BuildFinishAchievements turns the finished tasks into key strings. With no stage
 * info or no list there are no tasks, so Trigger does nothing and the export is empty.
 */
using System;
using System.Collections.Generic;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The star tasks of the combat's stage (StageInfo.achLs), grouped by their key. Trigger hands
    /// an event to the unfinished tasks of that key; a task that finishes is announced once through
    /// Combat.OnAchievementFinish.
    /// </summary>
    public class CombatAchievement
    {
        private Combat cob;
        private Dictionary<string, List<AchievementBase>> triggers = new Dictionary<string, List<AchievementBase>>();

        public CombatAchievement(Combat cob)
        {
            this.cob = cob;
            var info = cob.StageInfo;
            if (info == null || info.achLs == null)
            {
                return;
            }
            // With no shared manager a fresh one is made, so tasks can be built either way.
            var mgr = AchievementMgr.Instance != null ? AchievementMgr.Instance : new AchievementMgr();
            for (int i = 0; i < info.achLs.Count; i++)
            {
                var achInfo = info.achLs[i];
                if (achInfo == null)
                {
                    continue;
                }
                // Entries the manager cannot create are skipped, so they never finish or export.
                var ach = mgr.CreateArchievement(achInfo.ach);
                if (ach == null)
                {
                    continue;
                }
                // A missing argument list becomes an empty array, so Init never receives null.
                ach.Init(achInfo.id, achInfo.args != null ? achInfo.args : new string[0]);
                List<AchievementBase> list;
                // Tasks with the same ach key share one list, kept in stage order.
                if (!triggers.TryGetValue(achInfo.ach, out list))
                {
                    list = new List<AchievementBase>();
                    triggers.Add(achInfo.ach, list);
                }
                list.Add(ach);
            }
        }

        public void Trigger(string key, params object[] args)
        {
            List<AchievementBase> list;
            // A null key or a key with no tasks ignores the event.
            if (key == null || !triggers.TryGetValue(key, out list))
            {
                return;
            }
            for (int i = 0; i < list.Count; i++)
            {
                var ach = list[i];
                // A finished task gets no more events, so OnAchievementFinish fires only on the
                // call that makes IsFinish true.
                if (ach.IsFinish)
                {
                    continue;
                }
                ach.Trigger(args);
                if (ach.IsFinish)
                {
                    cob.OnAchievementFinish(ach);
                }
            }
        }

        public Dictionary<string, List<AchievementBase>> GetTriggers()
        {
            // The live dictionary is returned, so changes by the caller alter the tasks used here.
            return triggers;
        }

        /// <summary>
        /// The keys ("RoundLimit:1", CommonLayerExtra.BuildAchievementKey) of the finished tasks,
        /// the form StageData keeps them in.
        /// </summary>
        public string[] BuildFinishAchievements()
        {
            var keys = new List<string>();
            foreach (var item in triggers)
            {
                for (int i = 0; i < item.Value.Count; i++)
                {
                    if (item.Value[i].IsFinish)
                    {
                        keys.Add(CommonLayerExtra.BuildAchievementKey(item.Key, item.Value[i].Id));
                    }
                }
            }
            return keys.ToArray();
        }
    }
}
