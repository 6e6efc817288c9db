using System;
using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Swift.Server;
using UnityEngine;

namespace MileTro
{
    /// <summary>
    /// The logged-in session with the game server, made from the connection the login opened.
    /// Requests wait for their reply (or time out) and the reply's extra responses are applied to
    /// the player before the request's callback runs. When the connection is lost the session logs
    /// in again (AsynReLoginRequest) and sends the requests still unanswered once more; a kick
    /// (push 1005) or a failed re-login goes back to login through onEvBackToLogin.
    /// </summary>
    public class GameSession
    {
        /// <summary>
        /// A request of the session. cookie numbers the requests of a session from 1.
        /// </summary>
        public class Request
        {
            public ushort code;
            public Dbase content;
            public RpcRequestCallback callback;
            public bool onWaitMain;
            public long requestTimeout;
            public bool canBack;
            public int cookie;
            public long deadline;
            public bool waiting;
        }

        public const long DefaultTimeout = 4000L;

        public static GameSession Instance;

        public static Action<Dbase> onSendAsynEvent;
        public static Action<Dbase> onReceivedResponse;
        public static Action onSendAsynWaitEvt;
        public static Action onSendAsynWaitEndEvt;
        public static Action onEvStartRelogin;
        public static Action onEvEndRelogin;
        public static Action onEvEndReloginSucc;
        public static Action onEvStartDisposePlayer;
        public static Action onEvEndDisposePlayer;
        public static Action<string> onEvBackToLogin;

        /// <summary>Why the session ended (the kick reason or the re-login error).</summary>
        public string disposeDesc;
        /// <summary>The cookie of the last request made.</summary>
        public int cmdCookie;

        private RpcClient client;
        private NetworkBehaviour updater;
        private AsynReLoginRequest relogin;
        private List<Request> pending = new List<Request>();
        private int waitCount;
        private int processedCookie;
        private int backTimerId;
        private bool backingToLogin;
        private bool disposed;

        public GameSession(RpcClient client)
        {
            Instance = this;
            this.client = client;
            this.client.OnConectionLost += OnConnectionLost;
            MessageDispatcher.RegisterCallback(1005, OnBeKicked);
            updater = NetworkBehaviour.Instance;
            updater.OnUpdate += Update;
            SessionMgr.Instance.Init();
        }

        /// <summary>
        /// Shows the waiting overlay (WaitDlg) or takes it down.
        /// </summary>
        public static void WaitingNetwork(bool enable)
        {
            if (enable)
            {
                GameObject go = DlgMgr.Instance.OpenDlg("WaitDlg", DlgGroup.Top);
                if (null != go)
                {
                    WaitDlg dlg = go.GetComponent<WaitDlg>();
                    if (null != dlg)
                    {
                        dlg.SetTip(string.Empty, 0);
                    }
                }
            }
            else
            {
                DlgMgr.Instance.CloseDlg("WaitDlg");
            }
        }

        public Request SendAsyn(ushort code, Dbase content, RpcRequestCallback callback, bool onWaitMain = true, long requestTimeout = DefaultTimeout, bool canBack = false)
        {
            Request request = new Request();
            request.code = code;
            request.content = content;
            request.callback = callback;
            request.onWaitMain = onWaitMain;
            request.requestTimeout = requestTimeout;
            request.canBack = canBack;
            request.cookie = ++cmdCookie;
            pending.Add(request);
            Send(request);
            return request;
        }

        /// <summary>
        /// A request that does not show the waiting overlay; the callback is optional.
        /// </summary>
        public void Post(ushort code, Dbase content, RpcRequestCallback callback = null, int requestTimeout = (int)DefaultTimeout)
        {
            SendAsyn(code, content, callback, false, requestTimeout, false);
        }

        public Request SendGMAsyn(string cmd, Dbase commandParams, RpcRequestCallback callback, long requestTimeout = DefaultTimeout)
        {
            return SendAsyn(NetMessageID.C2GS_GMCommand, new Dbase("cmd", cmd, "params", commandParams), callback, true, requestTimeout, false);
        }

        public void PostGMCommand(string cmd, Dbase commandParams, RpcRequestCallback callback = null, int requestTimeout = (int)DefaultTimeout)
        {
            Post(NetMessageID.C2GS_GMCommand, new Dbase("cmd", cmd, "params", commandParams), callback, requestTimeout);
        }

        /// <summary>
        /// Sends a request again (as after a re-login); it waits for its reply anew.
        /// </summary>
        public Request ResendRequest(Request request)
        {
            if (!pending.Contains(request))
            {
                pending.Add(request);
            }
            Send(request);
            return request;
        }

        /// <summary>
        /// The server answers the requests of a connection in order, so a request is processed
        /// once it or a later one has been answered.
        /// </summary>
        public bool CommandProcessedByServer(int id)
        {
            return id <= processedCookie;
        }

        public bool LastCommandProcessedByServer()
        {
            return CommandProcessedByServer(cmdCookie);
        }

        /// <summary>
        /// Ends the session for the given reason: a later loss of the connection no longer starts a
        /// re-login, and onEvBackToLogin gets the reason, after toLoginTimeout milliseconds when it
        /// is above 0.
        /// </summary>
        public void BackToLogin(string strReason, int toLoginTimeout = 0)
        {
            if (backingToLogin || disposed)
            {
                return;
            }
            backingToLogin = true;
            disposeDesc = strReason;
            if (null != client)
            {
                client.OnConectionLost -= OnConnectionLost;
            }
            if (toLoginTimeout > 0)
            {
                backTimerId = Global.SetRealTimer("BackToLogin", toLoginTimeout, state => RaiseBackToLogin(), null);
            }
            else
            {
                RaiseBackToLogin();
            }
        }

        /// <summary>
        /// Closes the connection as if it had dropped, which starts a re-login.
        /// </summary>
        public void DebugDestoryCurClient()
        {
            if (null != client)
            {
                client.Close();
            }
        }

        public void Dispose()
        {
            if (disposed)
            {
                return;
            }
            if (null != onEvStartDisposePlayer)
            {
                onEvStartDisposePlayer();
            }
            disposed = true;
            if (0 != backTimerId)
            {
                Global.DeleteRealTimer(ref backTimerId);
            }
            MessageDispatcher.UnregisterCallback(1005, OnBeKicked);
            if (null != updater)
            {
                updater.OnUpdate -= Update;
                updater = null;
            }
            if (null != client)
            {
                client.OnConectionLost -= OnConnectionLost;
                client.Dispose(null);
                client = null;
            }
            pending.Clear();
            if (waitCount > 0)
            {
                waitCount = 0;
                WaitingNetwork(false);
            }
            if (Instance == this)
            {
                Instance = null;
            }
            if (null != onEvEndDisposePlayer)
            {
                onEvEndDisposePlayer();
            }
        }

        private void Send(Request request)
        {
            if (request.onWaitMain && !request.waiting)
            {
                request.waiting = true;
                if (0 == waitCount++)
                {
                    WaitingNetwork(true);
                }
                if (null != onSendAsynWaitEvt)
                {
                    onSendAsynWaitEvt();
                }
            }
            // While there is no connection (a re-login is running) the request waits in pending
            // and goes out when the re-login has succeeded.
            if (null == client || null != relogin)
            {
                request.deadline = 0;
                return;
            }
            request.deadline = request.requestTimeout > 0 ? TimerMgr.GetTickCount() + request.requestTimeout : 0;
            if (null != onSendAsynEvent)
            {
                onSendAsynEvent(request.content);
            }
            client.SendAsyn(request.code, request.content, (evt, data) => OnReply(request, evt, data));
        }

        private void OnReply(Request request, NetEvent evt, Dbase data)
        {
            // A request whose connection went away stays pending for the re-login.
            if (evt.EventType != RpcConnection.kEventResponse)
            {
                return;
            }
            if (request.cookie > processedCookie)
            {
                processedCookie = request.cookie;
            }
            // A request that already timed out is answered too late: nobody waits for it.
            if (!pending.Remove(request))
            {
                return;
            }
            EndWait(request);
            if (null != onReceivedResponse)
            {
                onReceivedResponse(data);
            }
            ProcessExtraResponse(data);
            if (null != request.callback)
            {
                request.callback(data);
            }
        }

        /// <summary>
        /// The reply's "extraResponse" entries ({erId, para1, para2}) change the player data.
        /// </summary>
        private void ProcessExtraResponse(Dbase data)
        {
            if (null == data)
            {
                return;
            }
            Dbase[] extraResponses = data.QueryDbaseArray("extraResponse");
            if (null == extraResponses || null == PlayerMgr.Instance.Player)
            {
                return;
            }
            for (int i = 0; i < extraResponses.Length; i++)
            {
                ExtraResponseMgr.Instance.ProcessExtraResponse(PlayerMgr.Instance.Player, extraResponses[i]);
            }
        }

        private void EndWait(Request request)
        {
            if (!request.waiting)
            {
                return;
            }
            request.waiting = false;
            if (0 == --waitCount && null == relogin)
            {
                WaitingNetwork(false);
            }
            if (null != onSendAsynWaitEndEvt)
            {
                onSendAsynWaitEndEvt();
            }
        }

        /// <summary>
        /// Requests time out on real time; meanwhile a re-login holds the clock.
        /// </summary>
        private void Update()
        {
            if (null == client || null != relogin || pending.Count == 0)
            {
                return;
            }
            long now = TimerMgr.GetTickCount();
            foreach (Request request in pending.ToArray())
            {
                if (request.deadline > 0 && now >= request.deadline && pending.Remove(request))
                {
                    OnTimeout(request);
                }
            }
        }

        /// <summary>
        /// A request that may go back to login does so; any other one gets a failed reply.
        /// </summary>
        private void OnTimeout(Request request)
        {
            LogManager.Instance.Warning("request {0} timed out", request.code);
            EndWait(request);
            if (request.canBack)
            {
                BackToLogin(LanguageMgr.Instance.GetValue("ConnectRes4"));
                return;
            }
            if (null != request.callback)
            {
                request.callback(RpcResponseUtil.CommonError("ConnectRes4"));
            }
        }

        private void OnBeKicked(ushort msgId, Dbase args)
        {
            BackToLogin(LanguageMgr.Instance.GetResponseDesc(null == args ? string.Empty : args.QueryString("reason", string.Empty)));
        }

        private void RaiseBackToLogin()
        {
            backTimerId = 0;
            if (null != onEvBackToLogin)
            {
                onEvBackToLogin(disposeDesc);
            }
        }

        private void OnConnectionLost()
        {
            if (disposed || backingToLogin || null != relogin)
            {
                return;
            }
            client.OnConectionLost -= OnConnectionLost;
            client.Dispose(null);
            client = null;
            StartRelogin();
        }

        private void StartRelogin()
        {
            if (null != onEvStartRelogin)
            {
                onEvStartRelogin();
            }
            WaitingNetwork(true);
            Dbase loginData = PlayerMgr.Instance.LoginData;
            relogin = new AsynReLoginRequest(loginData.QueryString("account"), loginData.QueryString("ticket"),
                loginData.QueryString("lsIp"), loginData.QueryInt("lsPort"), loginData.QueryString("guid"), OnEndRelogin);
            relogin.Start();
        }

        private void OnEndRelogin(AsynReLoginRequest request, Dbase args)
        {
            if (request != relogin)
            {
                return;
            }
            relogin = null;
            if (disposed)
            {
                if (request.LoginResult == AsynReLoginRequest.SUCCESSFULLY)
                {
                    request.CurClient.Dispose(null);
                }
                return;
            }
            if (null != onEvEndRelogin)
            {
                onEvEndRelogin();
            }
            if (request.LoginResult != AsynReLoginRequest.SUCCESSFULLY)
            {
                WaitingNetwork(false);
                BackToLogin(LanguageMgr.Instance.GetResponseDesc(request.CurErrDesc));
                return;
            }
            client = request.CurClient;
            client.OnConectionLost += OnConnectionLost;
            Dbase loginData = PlayerMgr.Instance.LoginData;
            loginData.Set("account", request.Account);
            loginData.Set("ticket", request.Ticket);
            loginData.Set("guid", request.Guid);
            if (0 == waitCount)
            {
                WaitingNetwork(false);
            }
            if (null != onEvEndReloginSucc)
            {
                onEvEndReloginSucc();
            }
            List<Request> unanswered = new List<Request>(pending);
            unanswered.Sort((a, b) => a.cookie.CompareTo(b.cookie));
            foreach (Request unansweredRequest in unanswered)
            {
                ResendRequest(unansweredRequest);
            }
        }
    }
}
