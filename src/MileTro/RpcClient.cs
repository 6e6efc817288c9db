using System;
using System.Collections.Generic;
using Swift;
using Swift.Lib;

namespace MileTro
{
    public delegate void ConnectedCallback(bool succ, RpcConnection conn, string errDesc);

    /// <summary>
    /// One client connection to a login or game server. Everything the connection reports (the
    /// connect result, replies, pushes, the loss of the connection) is handed out in Update, so on
    /// the engine's frames. A client connected with TryToConnect updates itself on
    /// NetworkBehaviour's OnUpdate until it is disposed; one connected with Connnect is updated by
    /// its owner.
    /// </summary>
    public class RpcClient
    {
        /// <summary>
        /// Raised when an open connection goes away, also when Close or Dispose closes it.
        /// </summary>
        public event Action OnConectionLost;
        public RpcConnection.ConnectionLostCallback OnConnectionLost;

        private RpcConnection conn;
        private ConnectedCallback onConnected;
        private bool isConnected;
        private int maxRecvPktLen;
        private NetworkBehaviour updater;
        // Replies come back in the order the requests went out, so each request id keeps a queue
        // of the callbacks still waiting.
        private Dictionary<ushort, Queue<Action<NetEvent, Dbase>>> waiting = new Dictionary<ushort, Queue<Action<NetEvent, Dbase>>>();

        public RpcClient()
        {
        }

        public void TryToConnect(string ip, int port, ConnectedCallback cb)
        {
            if (null == updater)
            {
                updater = NetworkBehaviour.Instance;
                updater.OnUpdate += Update;
            }
            Connnect(ip, port, cb);
        }

        /// <summary>
        /// A connection already open is closed first, without a lost-connection notice.
        /// </summary>
        public void Connnect(string ip, int port, ConnectedCallback fn)
        {
            Shutdown(false);
            onConnected = fn;
            conn = RpcConnection.Connect(ip, port);
            if (maxRecvPktLen > 0)
            {
                conn.MaxRecvPktLen = maxRecvPktLen;
            }
        }

        public void SetMaxRecvPktLen(int len)
        {
            maxRecvPktLen = len;
            if (null != conn)
            {
                conn.MaxRecvPktLen = len;
            }
        }

        /// <summary>
        /// The callback gets the reply (kEventResponse), or kEventConnectionLost with null data
        /// when the connection goes away first.
        /// </summary>
        public void SendAsyn(ushort id, Dbase args, Action<NetEvent, Dbase> cb)
        {
            Queue<Action<NetEvent, Dbase>> queue;
            if (!waiting.TryGetValue(id, out queue))
            {
                queue = new Queue<Action<NetEvent, Dbase>>();
                waiting.Add(id, queue);
            }
            queue.Enqueue(cb);
            if (null != conn)
            {
                conn.SendRequest(id, args);
            }
            else
            {
                FailWaiting();
            }
        }

        public void Update()
        {
            NetEvent evt;
            Dbase data;
            while (null != conn && conn.Poll(out evt, out data))
            {
                switch (evt.EventType)
                {
                    case RpcConnection.kEventConnected:
                        isConnected = true;
                        ReportConnected(true, string.Empty);
                        break;
                    case RpcConnection.kEventConnectFailed:
                        LogManager.Instance.Info("connect failed: {0}", data.QueryString("errDesc"));
                        conn.Close();
                        conn = null;
                        ReportConnected(false, "ConnectRes5");
                        FailWaiting();
                        break;
                    case RpcConnection.kEventResponse:
                        OnResponse(evt, data);
                        break;
                    case RpcConnection.kEventPush:
                        MessageDispatcher.ProcessCommand((ushort)evt.RequestId, data);
                        break;
                    case RpcConnection.kEventConnectionLost:
                        LogManager.Instance.Info("connection lost: {0}", data.QueryString("errDesc"));
                        Shutdown(true);
                        break;
                }
            }
        }

        public void Close()
        {
            Shutdown(true);
        }

        public void Dispose(object state = null)
        {
            Shutdown(true);
            if (null != updater)
            {
                updater.OnUpdate -= Update;
                updater = null;
            }
            onConnected = null;
        }

        private void ReportConnected(bool succ, string errDesc)
        {
            ConnectedCallback cb = onConnected;
            onConnected = null;
            if (null != cb)
            {
                cb(succ, succ ? conn : null, errDesc);
            }
        }

        private void OnResponse(NetEvent evt, Dbase data)
        {
            Queue<Action<NetEvent, Dbase>> queue;
            if (!waiting.TryGetValue((ushort)evt.RequestId, out queue) || queue.Count == 0)
            {
                LogManager.Instance.Warning("reply {0} answers no request", evt.RequestId);
                return;
            }
            Action<NetEvent, Dbase> cb = queue.Dequeue();
            if (null != cb)
            {
                cb(evt, data);
            }
        }

        /// <summary>
        /// Closes the connection; when it was open and notify is set, the lost-connection handlers
        /// are told. Requests still waiting get kEventConnectionLost.
        /// </summary>
        private void Shutdown(bool notify)
        {
            if (null == conn)
            {
                return;
            }
            bool wasConnected = isConnected;
            conn.Close();
            conn = null;
            isConnected = false;
            onConnected = null;
            FailWaiting();
            if (notify && wasConnected)
            {
                if (null != OnConectionLost)
                {
                    OnConectionLost();
                }
                if (null != OnConnectionLost)
                {
                    OnConnectionLost();
                }
            }
        }

        private void FailWaiting()
        {
            if (waiting.Count == 0)
            {
                return;
            }
            Dictionary<ushort, Queue<Action<NetEvent, Dbase>>> failed = waiting;
            waiting = new Dictionary<ushort, Queue<Action<NetEvent, Dbase>>>();
            foreach (KeyValuePair<ushort, Queue<Action<NetEvent, Dbase>>> kv in failed)
            {
                foreach (Action<NetEvent, Dbase> cb in kv.Value)
                {
                    if (null != cb)
                    {
                        NetEvent evt = new NetEvent();
                        evt.EventType = RpcConnection.kEventConnectionLost;
                        evt.RequestId = kv.Key;
                        cb(evt, null);
                    }
                }
            }
        }
    }
}
