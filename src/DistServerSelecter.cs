/*
 * Chooses the login server and writes its IP and port into Global. A server remembered in
 * PlayerPrefs as "ip:port" is reused if Channel still lists it. Otherwise a single listed server
 * is taken directly, or every server is probed with a connection attempt at once and the fastest
 * successful probe wins. While probes are pending the coroutine yields once per frame, and it
 * stops waiting on any probe older than three seconds. A new choice is saved for the next start
 * unless no probe answered.
 */
using System;
using System.Collections;
using MileTro;
using Swift;
using UnityEngine;

public class DistServerSelecter 
{
    //通过Ping测试，选择合适的登录中心服务器
    public IEnumerator Select()
    {
        //1.首先读取上一次登录目标服务器，如果在配置中依然可找到，则选择此服务器
        string localInfo = PlayerPrefs.GetString("distLoginInfo", string.Empty);
        string targetInfo = string.Empty;
        int count = Channel.Instance.Servers.Length;
        if (!string.IsNullOrEmpty(localInfo))
        {
            for (int i = 0; i < count; i++)
            {
                ServerInfo info = Channel.Instance.Servers[i];
                string serInfo = BuildInfo(info);
                if (serInfo.Equals(localInfo))
                {
                    targetInfo = localInfo;
                    break;
                }
            }
        }
        //2.否则通过ping选择一台合适的服务器
        if (string.IsNullOrEmpty(targetInfo))
        {
            bool answered = true;
            if (count == 1)
            {
                targetInfo = BuildInfo(Channel.Instance.Servers[0]);
            }
            else
            {
                PingHost[] pings = new PingHost[count];
                long[] pingTimes = new long[count];
                float[] overTime = new float[count];
                for (int i = 0; i < count; i++)
                {
                    ServerInfo info = Channel.Instance.Servers[i];
                    pings[i] = new PingHost(info.LoginIp, info.Port);
                    // Each probe's start time, compared with realtimeSinceStartup below for the
                    // three-second limit.
                    overTime[i] = Time.realtimeSinceStartup;
                    // int.MaxValue marks "no answer", so such an entry can never beat min in the
                    // selection loop.
                    pingTimes[i] = int.MaxValue;
                }
                while (true)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // A finished probe has its time copied and its slot set to null, so each
                        // result is read once and a null slot counts as settled.
                        if (pings[i] == null || !pings[i].IsDone())
                        {
                            continue;
                        }
                        pingTimes[i] = pings[i].PingTime;
                        pings[i].Dispose();
                        pings[i] = null;
                    }
                    bool isDone = true;
                    float curTime = Time.realtimeSinceStartup;
                    for (int i = 0; i < count; i++)
                    {
                        if (pings[i] != null)
                        {
                            // A probe pending for more than three seconds no longer keeps the loop
                            // waiting; its time stays int.MaxValue unless it finishes while others
                            // are still awaited.
                            if (curTime - overTime[i] > 3)
                            {
                                continue;
                            }
                            isDone = false;
                            break;
                        }
                    }
                    if (isDone)
                    {
                        break;
                    }
                    yield return null;
                }
                // Strict < keeps the earliest index on ties: times {40, 25, 25} pick index 1.
                // Since min starts at int.MaxValue, unanswered probes are skipped and index stays
                // -1 when none succeeded.
                long min = int.MaxValue;
                int index = -1;
                for (int i = 0; i < count; i++)
                {
                    if (pingTimes[i] < min)
                    {
                        min = pingTimes[i];
                        index = i;
                    }
                }
                if (index != -1)
                {
                    targetInfo = BuildInfo(Channel.Instance.Servers[index]);
                }
                else if (count > 0)
                {
                    // No ping answered: the first server is tried, and not kept for the next start.
                    targetInfo = BuildInfo(Channel.Instance.Servers[0]);
                    answered = false;
                }
            }
            // An empty target is only possible when Channel lists no servers; Global.LoginIp and
            // LoginPort are then left unchanged.
            if (string.IsNullOrEmpty(targetInfo))
            {
                yield break;
            }
            if (answered)
            {
                PlayerPrefs.SetString("distLoginInfo", targetInfo);
            }
        }
        // targetInfo is either built by BuildInfo or equal to such a string from PlayerPrefs, so
        // [0] is the IP and [1] the port.
        string[] paras = targetInfo.Split(':');
        Global.LoginIp = paras[0];
        Global.LoginPort = int.Parse(paras[1]);
        yield return null;
    }

    private string BuildInfo(ServerInfo info)
    {
        return info.LoginIp + ":" + info.Port;
    }

    /// <summary>
    /// Measures in milliseconds how long TryToConnect takes to report success. The callback marks
    /// the probe done on success or failure, and disposes the client either way.
    /// </summary>
    private class PingHost
    {
        private bool isDone;
        public PingHost(string ip, int port)
        {
            PingTime = int.MaxValue; //如果超时，表示无法访问
            this.isDone = false;
            float time = Time.realtimeSinceStartup;
            var client = new MileTro.RpcClient();
            client.TryToConnect(ip,port, (succ, conn, errDesc)=>
            {
                this.isDone = true;
                if (succ)
                {
                    // Started at 10.20 s and connected at 10.25 s gives 50 ms; a failed connect
                    // keeps int.MaxValue.
                    this.PingTime = (int) ((Time.realtimeSinceStartup - time)*1000);
                }
                client.Dispose();
            });
        }

        public long PingTime { get; private set; }

        public void Dispose()
        {
        }

        public bool IsDone()
        {
            return this.isDone;
        }
    }
}
