/*
 * Lets CLua scripts log through Swift.LogManager. Log writes at the Debug level, and Warning and
 * Error write at their matching levels.
 */
using UnityEngine;
using MileTroUtils;

namespace MileTroUtils
{
    /// <summary>
    /// 提供给CLua调用的Log工具集
    /// </summary>
    public static class CLogUtil
    {
        public static void Log(string msg)
        {
            Swift.LogManager.Instance.Debug(msg);
        }

        public static void Warning(string msg)
        {
            Swift.LogManager.Instance.Warning(msg);
        }

        public static void Error(string msg)
        {
            Swift.LogManager.Instance.Error(msg);
        }
    }
}
