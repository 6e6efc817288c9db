/*
 * Ends or restarts the process. Exit runs the onGameQuit subscribers and then kills the current
 * process. Restart first asks an Android Java class to relaunch the current activity, and falls
 * back to Exit when that fails.
 */
using System.Diagnostics;
using UnityEngine;
using System;

namespace MileTro
{
    public class GameQuit
    {
        public static event Action onGameQuit = null;

        /// <summary>
        /// 退出游戏。如果已经在退出过程中，将直接返回。
        /// </summary>
        public static void Exit()
        {
            // While Game.IsQuiting is set, the call returns before firing onGameQuit or killing
            // the process.
            if (Game.IsQuiting) 
                return;

            if (null != onGameQuit)
            {
                onGameQuit();
            }
            // Handlers run synchronously before the kill, so work they defer to a later frame
            // never runs.
            System.Diagnostics.Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// 重新加载游戏
        /// </summary>
        public static void Restart()
        {
            // 强制重启应用
            if (!ForceRestart())
            {
                Exit();
            }
        }

        /// <summary>
        /// 强制重启
        /// </summary>
        /// <returns>是否重启成功</returns>
        private static bool ForceRestart()
        {
            try
            {
                AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                if (null == unityPlayer) return false;
                AndroidJavaObject currentActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
                if (null == currentActivity) return false;
                AndroidJavaClass restartApp = new AndroidJavaClass("com.jaldelio.RestartApp.RestartApp");
                if (null == restartApp) return false;
                int code = restartApp.CallStatic<int>("Restart", currentActivity);
                // A positive return code counts as failure; zero or a negative code counts as
                // success.
                if (code > 0) return false;

                return true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as a failure, so Restart falls back to
                // Exit.
                Swift.LogManager.Instance.Error(ex.Message);
            }
            return false;
        }
    }
}
