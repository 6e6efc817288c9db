using System;
using System.Collections.Generic;
using System.Reflection;
using Swift;

namespace Ixvera.Gs
{
    /// <summary>
    /// Makes achievements by the key a stage row names them with ("RoundLimit" for
    /// RoundLimitAchievement): every AchievementBase class whose name ends in "Achievement" is
    /// found once by Init.
    /// </summary>
    public class AchievementMgr
    {
        public static AchievementMgr Instance = null;

        private const string Suffix = "Achievement";

        private Dictionary<string, Type> all = new Dictionary<string, Type>();

        public void Init()
        {
            all.Clear();
            Type baseType = typeof(AchievementBase);
            Type[] types = baseType.Assembly.GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                Type type = types[i];
                if (!baseType.IsAssignableFrom(type) || type.IsAbstract || !type.Name.EndsWith(Suffix))
                {
                    continue;
                }
                string key = type.Name.Substring(0, type.Name.Length - Suffix.Length);
                all[key] = type;
            }
        }

        /// <summary>
        /// A new, not yet initialised achievement, or null (logged) for an unknown key.
        /// </summary>
        public AchievementBase CreateArchievement(string classId)
        {
            if (all.Count == 0)
            {
                Init();
            }
            Type type;
            if (string.IsNullOrEmpty(classId) || !all.TryGetValue(classId, out type))
            {
                LogManager.Instance.Error("Can not find achievement class:" + classId);
                return null;
            }
            return (AchievementBase)Activator.CreateInstance(type);
        }
    }
}
