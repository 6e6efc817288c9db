using System.Collections.Generic;
using System.Threading;
using MileTro;
using Swift.Lib;
using UnityEngine;

/// <summary>
/// Settings of this run: the client config shipped in the package (ClientCfg, read by
/// LocalGlobalCfgLoader) and what it gives, the login server picked and the login's account.
/// Also the real-time timers of the managers that are not MonoBehaviours.
/// </summary>
public static class Global
{
    public static Dbase ClientCfg;

    public static string LoginIp = string.Empty;
    public static int LoginPort;
    public static string LoginAccount = string.Empty;
    public static string LoginPwd = string.Empty;
    public static ushort DistId;

    public static string ErrorReportUrl = string.Empty;
    public static string FacebookUrl = string.Empty;

    public static bool IsInDebug = false;

    /// <summary>
    /// The folder of the game's files on the servers' HTTP host; empty until the client config
    /// is read.
    /// </summary>
    public static string ResRoot
    {
        get { return null != ClientCfg ? ClientCfg.QueryString("ResRoot", string.Empty) : string.Empty; }
    }

    /// <summary>
    /// Where a player gets a new build when the installed one is too old to be patched.
    /// </summary>
    public static string OfficialDownloadUrl
    {
        get { return null != ClientCfg ? ClientCfg.QueryString("OfficialDownloadUrl", string.Empty) : string.Empty; }
    }

    #region real timer
    class RealTimer
    {
        public int id;
        public string name;
        public float dueTime;
        public TimerCallback callback;
        public object state;
    }

    static List<RealTimer> realTimers = new List<RealTimer>();
    static int lastTimerId = 0;
    static bool timerHooked = false;

    /// <summary>
    /// Calls callback(state) once, on the main thread, on the first frame after ms milliseconds
    /// of real time (Time.timeScale does not slow it). Returns the timer's id, never 0, for
    /// DeleteRealTimer.
    /// </summary>
    public static int SetRealTimer(string name, long ms, TimerCallback callback, object state = null)
    {
        if (!timerHooked)
        {
            Startup.OnFrame += UpdateRealTimers;
            timerHooked = true;
        }

        RealTimer timer = new RealTimer();
        timer.id = ++lastTimerId;
        timer.name = name;
        timer.dueTime = Time.realtimeSinceStartup + ms / 1000f;
        timer.callback = callback;
        timer.state = state;
        realTimers.Add(timer);
        return timer.id;
    }

    /// <summary>
    /// Cancels a timer that has not fired yet and sets id to 0.
    /// </summary>
    public static void DeleteRealTimer(ref int id)
    {
        int timerId = id;
        realTimers.RemoveAll(t => t.id == timerId);
        id = 0;
    }

    static void UpdateRealTimers()
    {
        if (realTimers.Count == 0)
        {
            return;
        }
        float now = Time.realtimeSinceStartup;
        List<RealTimer> due = realTimers.FindAll(t => t.dueTime <= now);
        for (int i = 0; i < due.Count; i++)
        {
            RealTimer timer = due[i];
            // A timer deleted by an earlier callback of this frame does not fire.
            if (!realTimers.Remove(timer))
            {
                continue;
            }
            if (null != timer.callback)
            {
                timer.callback(timer.state);
            }
        }
    }
    #endregion
}
