/*
 * Sets the shared log level at startup and then binds a console appender. The level is Debug for
 * debug builds, when Global.IsInDebug is set, or on non-mobile platforms, and Error for release
 * builds on Android and iOS.
 */
using UnityEngine;
using Swift;
using MileTro;

namespace MileTroUtils
{
    public static class LogStartUp
    {
        public static void SetupLogSystem()
        {
            if (Debug.isDebugBuild || Global.IsInDebug)
                LogManager.Instance.LogLevel = LogLevel.Debug;
            else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
            {
                LogManager.Instance.LogLevel = LogLevel.Error;
            }
            else
                LogManager.Instance.LogLevel = LogLevel.Debug;

            LogManager.Instance.BindAppend(new ConsoleLogAppend());
        }
    }
}
