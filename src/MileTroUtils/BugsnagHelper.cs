/*
 * Reports errors to a crash server over HTTP. After SetupBugsnag hooks Unity's log event,
 * HandleLog drops warnings, plain logs, asserts, everything in debug builds and any message and
 * stack pair already seen, then posts the rest. Notify sends a message directly, without that
 * filter. SendLog wraps the message with device, account and game-state fields in a Dbase, and
 * _SendLog posts that text as UTF-8 and blocks until a response arrives.
 */
using UnityEngine;

namespace MileTroUtils
{
    using System;
    using System.Collections.Generic;
    using System.Net;
    using System.IO;
    using System.Text;
    using Swift.Lib;
    using MileTro;
    using Ixvera.Common;

    public static class BugsnagHelper
    {
        /// <summary>
        /// Each key is the message and stack trace joined together. The set is only ever added to,
        /// so each distinct pair is reported at most once while the app runs.
        /// </summary>
        static HashSet<string> hasSendSet = new HashSet<string>();

        public static void SetupBugsnag()
        {
            Application.logMessageReceived += HandleLog;
        }

        public static void Notify(string errClass, string errMsg)
        {
            SendLog(errClass, errMsg);
        }

        public static void Notify(Exception e)
        {
            if (e != null)
            {
                // An exception that was created but never thrown has a null StackTrace. Throwing
                // and catching it here fills one in, but that trace then starts at this method
                // rather than where the exception was made.
                if (e.StackTrace == null)
                {
                    try
                    {
                        throw e;
                    }
                    catch (Exception e2)
                    {
                        e = e2;
                    }
                }
                Notify(e.GetType().ToString() + " " + e.Message, e.StackTrace);
                
            }
        }



        static void HandleLog(string logString, string stackTrace, LogType logType)
        {
            if (IsOmit(logString, stackTrace, logType))
                return;

            // The key is stored before the send, so if posting throws, the same pair is still
            // skipped the next time it is logged.
            hasSendSet.Add(logString + stackTrace);

            // 只上传错误
            if (logType == LogType.Error || logType == LogType.Exception)
            {
                SendLog(logString, stackTrace);
            }
        }

        private static bool IsOmit(string logString, string stackTrace, LogType type)
        {
            if (type == LogType.Warning || type == LogType.Log || type == LogType.Assert)
                return true;
            if (Debug.isDebugBuild)
                return true;

            if (hasSendSet.Contains(logString + stackTrace))
                return true;

            return false;
        }

        private static void SendLog(string logString, string stackTrace)
        {
            Dbase info = new Dbase(); 
            info["version"] = GlobalConst.Client_Ver;
            info["deviceId"] = SystemInfo.deviceUniqueIdentifier;
            info["deviceName"] = SystemInfo.deviceName;
            info["wifi"] = Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork;
            info["cpu"] = SystemInfoEx.GetCpuType();
            info["account"] = Global.LoginAccount;
            info["isQuit"] = Game.IsQuiting;
            info["backGround"] = Game.IsInBackGround;
            info["exInfo"] = BuildExtraInfo();

            info["message"] = logString;
            info["stack"] = "\n" + stackTrace;

            _SendLog(info.ToString());
        }

        /// <summary>
        /// Bit 0 is set when PlayerMgr has no player, so the result is 1 before a player exists and
        /// 0 once one does.
        /// </summary>
        private static int BuildExtraInfo()
        {
            int flags = 0;

            if (PlayerMgr.Instance.Player == null)
                flags |= (1 << 0);

            return flags;
        }

        static void _SendLog(string info)
        {
            // Every single quote in the text is turned into '*' before it is encoded and sent.
            info = info.Replace('\'', '*');

            HttpWebRequest httpRequest = (HttpWebRequest)HttpWebRequest.Create(Global.ErrorReportUrl);
            byte[] data = Encoding.UTF8.GetBytes(info);
            CookieContainer container = new CookieContainer();

            httpRequest.Method = "POST";
            httpRequest.CookieContainer = container;
            httpRequest.ContentType = "application/x-www-form-urlencoded";
            httpRequest.ContentLength = data.LongLength;

            // The request goes out when its response is asked for; the response itself is not read.
            Stream dataSteam = httpRequest.GetRequestStream();
            // 写入请求流
            dataSteam.Write(data, 0, data.Length);
            dataSteam.Close();
            httpRequest.GetResponse().Close();
        }

        public static void SendInfoToCrashServer(string info)
        {
            _SendLog(info);
        }
    }
}
