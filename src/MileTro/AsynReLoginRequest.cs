/*
 * Reconnects a dropped session in two hops. It connects to a login server and sends the stored
 * account and ticket, then uses the returned address, cookie and seed to connect to a game server
 * and authenticate there, and finally waits for a sync message before reporting success. Progress
 * is tracked by CurState (0 to 5) and LoginResult (1 in progress, 2 failed, 3 succeeded), and each
 * asynchronous handler checks both, so replies that arrive after the request has ended are
 * dropped. Start begins the sequence, and both end paths remove the timer and message handler
 * before invoking the callback. Most members first check a static DelegateBridge and, if one is
 * set, run it instead of their own body.
 */
using Ixvera.Common;
using Swift;
using Swift.Lib;
using System.Diagnostics;
using UnityEngine;
using XLua;

namespace MileTro
{
    /// <summary>
    /// One instance handles one reconnect attempt. Fields are never reset, and Start acts only
    /// while CurState is still 0, so a new attempt needs a new instance.
    /// </summary>
    public class AsynReLoginRequest
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string account;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string lsIp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int lsPort;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string ticket;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string guid;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int loginResult;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int curErrType;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string curErrDesc;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int curState;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool custody;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private RpcClient curClient;
        /// <summary>
        /// Id of the single timer armed in Start. Both end paths delete it by ref, and its callback
        /// also requires LoginResult == 1, so it has no effect once the request has ended.
        /// </summary>
        private int reLoginTimerId;
        private const int ReLoginTimeDelay = 10;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private EndAsynReLoginRequest callback;
        /// <summary>
        /// Values of LoginResult. Before Start it keeps its default of 0, which matches none of
        /// these.
        /// </summary>
        public const int PROCESSING = 1;
        public const int FAILED = 2;
        public const int SUCCESSFULLY = 3;
        /// <summary>
        /// Values of CurState, listed in the order the request advances through them. Each
        /// asynchronous handler acts only in its own state.
        /// </summary>
        public const int WAIT_STARTUP = 0;
        public const int WAIT_CONNECT_LS = 1;
        public const int WAIT_LOGIN_LS_RESULT = 2;
        public const int WAIT_CONNECT_GS = 3;
        public const int WAIT_LOGIN_GS_RESULT = 4;
        public const int WAIT_SYNC_DATA_SUCCESS = 5;
        /// <summary>
        /// While a bridge is null, its member runs its own body; when set, the bridge replaces that
        /// body. The constructor is the exception: its bridge runs after the constructor's own
        /// body, not instead of it.
        /// </summary>
        private static DelegateBridge _c__Hotfix0_ctor;
        private static DelegateBridge __Hotfix0_set_Account;
        private static DelegateBridge __Hotfix0_get_Account;
        private static DelegateBridge __Hotfix0_set_LSIp;
        private static DelegateBridge __Hotfix0_get_LSIp;
        private static DelegateBridge __Hotfix0_set_LSPort;
        private static DelegateBridge __Hotfix0_get_LSPort;
        private static DelegateBridge __Hotfix0_set_Ticket;
        private static DelegateBridge __Hotfix0_get_Ticket;
        private static DelegateBridge __Hotfix0_set_Guid;
        private static DelegateBridge __Hotfix0_get_Guid;
        private static DelegateBridge __Hotfix0_set_LoginResult;
        private static DelegateBridge __Hotfix0_get_LoginResult;
        private static DelegateBridge __Hotfix0_set_CurErrType;
        private static DelegateBridge __Hotfix0_get_CurErrType;
        private static DelegateBridge __Hotfix0_set_CurErrDesc;
        private static DelegateBridge __Hotfix0_get_CurErrDesc;
        private static DelegateBridge __Hotfix0_set_CurState;
        private static DelegateBridge __Hotfix0_get_CurState;
        private static DelegateBridge __Hotfix0_set_Custody;
        private static DelegateBridge __Hotfix0_get_Custody;
        private static DelegateBridge __Hotfix0_set_CurClient;
        private static DelegateBridge __Hotfix0_get_CurClient;
        private static DelegateBridge __Hotfix0_set_Callback;
        private static DelegateBridge __Hotfix0_get_Callback;
        private static DelegateBridge __Hotfix0_EndRequestWhenFail;
        private static DelegateBridge __Hotfix0_EndRequestWhenSucc;
        private static DelegateBridge __Hotfix0_Start;
        private static DelegateBridge __Hotfix0_TryToReconnectLS;
        private static DelegateBridge __Hotfix0_ReplyReconnectLS;
        private static DelegateBridge __Hotfix0_TryToAuthReconnect;
        private static DelegateBridge __Hotfix0_ReplyReconnectGs;
        private static DelegateBridge __Hotfix0__OnConnectionLost;
        private static DelegateBridge __Hotfix0_OnSyncDataSuccess;

        /// <summary>
        /// Stores the connection inputs and registers OnSyncDataSuccess for message 0x3f1
        /// immediately. That handler ignores the message until CurState reaches 5, and both end
        /// paths unregister it. Nothing is sent over the network until Start is called.
        /// </summary>
        public AsynReLoginRequest(string account, string ticket, string lsIp, int lsPort, string guid, EndAsynReLoginRequest callback)
        {
            this.CurState = 0;
            this.Account = account;
            this.LSIp = lsIp;
            this.LSPort = lsPort;
            this.Ticket = ticket;
            this.Guid = guid;
            this.Callback = callback;
            MessageDispatcher.RegisterCallback(0x3f1, new MessageDispatcher.MessageExecutor(this.OnSyncDataSuccess));
            if (_c__Hotfix0_ctor != null)
            {
                _c__Hotfix0_ctor.__Gen_Delegate_Imp483(this, account, ticket, lsIp, lsPort, guid, callback);
            }
        }

        /// <summary>
        /// Attached to whichever client is current. Any drop ends the request as a failure with
        /// error type 2, the same type used when a connect fails. It is detached in both end paths
        /// and before the login-server client is replaced, so drops on a client the request has
        /// released do not reach it.
        /// </summary>
        private void _OnConnectionLost()
        {
            if (__Hotfix0__OnConnectionLost != null)
            {
                __Hotfix0__OnConnectionLost.__Gen_Delegate_Imp17(this);
            }
            else
            {
                this.EndRequestWhenFail(2, LanguageMgr.Instance.GetValue("ConnectRes6"));
            }
        }

        /// <summary>
        /// Shared failure exit. Error type 1 comes from the overall timer and 2 from a failed or
        /// lost connection; any other value is the errType a server returned. It unregisters the
        /// sync handler, deletes the timer, detaches and disposes the current client, records the
        /// error, and passes null args to the callback.
        /// </summary>
        private void EndRequestWhenFail(int errType, string errDesc)
        {
            if (__Hotfix0_EndRequestWhenFail != null)
            {
                __Hotfix0_EndRequestWhenFail.__Gen_Delegate_Imp36(this, errType, errDesc);
            }
            else
            {
                MessageDispatcher.UnregisterCallback(0x3f1, new MessageDispatcher.MessageExecutor(this.OnSyncDataSuccess));
                Global.DeleteRealTimer(ref this.reLoginTimerId);
                // The handler is detached before Dispose, so a connection-lost notification raised
                // while disposing cannot re-enter this method.
                this.CurClient.OnConectionLost -= new System.Action(this._OnConnectionLost);
                this.CurClient.Dispose(null);
                // Setting 2 here makes the timer and every pending handler ignore later events,
                // because each of them requires LoginResult == 1.
                this.LoginResult = 2;
                this.CurErrType = errType;
                this.CurErrDesc = errDesc;
                LogManager.Instance.Info("重连失败,{0}", new object[] { errDesc });
                if (this.Callback != null)
                {
                    this.Callback(this, null);
                }
            }
        }

        /// <summary>
        /// Success exit, reached only from OnSyncDataSuccess. Unlike the failure path, it detaches
        /// the handler but does not dispose the client. The authenticated game-server connection
        /// therefore stays open and reachable through CurClient, and the sync message's args are
        /// passed to the callback.
        /// </summary>
        private void EndRequestWhenSucc(Dbase args)
        {
            if (__Hotfix0_EndRequestWhenSucc != null)
            {
                __Hotfix0_EndRequestWhenSucc.__Gen_Delegate_Imp24(this, args);
            }
            else
            {
                MessageDispatcher.UnregisterCallback(0x3f1, new MessageDispatcher.MessageExecutor(this.OnSyncDataSuccess));
                Global.DeleteRealTimer(ref this.reLoginTimerId);
                this.CurClient.OnConectionLost -= new System.Action(this._OnConnectionLost);
                this.LoginResult = 3;
                // Error fields are reset, so a caller reading them after success sees type 0 and
                // an empty description.
                this.CurErrType = 0;
                this.CurErrDesc = string.Empty;
                if (this.Callback != null)
                {
                    this.Callback(this, args);
                }
            }
        }

        /// <summary>
        /// Final step. Message 0x3f1 completes the request only when the game-server login has
        /// succeeded (CurState 5) and nothing has ended the request yet; in any other state it is
        /// ignored.
        /// </summary>
        private void OnSyncDataSuccess(ushort msgId, Dbase args)
        {
            if (__Hotfix0_OnSyncDataSuccess != null)
            {
                __Hotfix0_OnSyncDataSuccess.__Gen_Delegate_Imp30(this, msgId, args);
            }
            else if (this.CurState == 5)
            {
                if (this.LoginResult == 1)
                {
                    this.EndRequestWhenSucc(args);
                }
            }
        }

        /// <summary>
        /// Handles the game server's reply to the auth request. A non-zero errType fails the
        /// request with the server's own type and description. Zero applies the server time and
        /// time zone, rebuilds player data from the same response, takes the guid the server
        /// returns, and moves to state 5. The request is not finished here; it still waits for the
        /// sync message.
        /// </summary>
        private void ReplyReconnectGs(Dbase response)
        {
            if (__Hotfix0_ReplyReconnectGs != null)
            {
                __Hotfix0_ReplyReconnectGs.__Gen_Delegate_Imp24(this, response);
            }
            else if (this.CurState == 4)
            {
                if (this.LoginResult == 1)
                {
                    int errType = response.QueryInt("errType");
                    if (errType != 0)
                    {
                        string errDesc = response.QueryString("errDesc");
                        this.EndRequestWhenFail(errType, errDesc);
                    }
                    else
                    {
                        CommonLayer.SetServerTimeInfo(response.QueryLong("serTime"), response.QueryLong("timeZone"));
                        PlayerMgr.Instance.ReBuildPlayerData(response);
                        // Overwrites the guid passed to the constructor, so the Guid property
                        // exposes the server's value by the time the callback runs.
                        this.Guid = response.QueryString("guid");
                        this.CurState = 5;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the login server's reply. On success it records the returned account and ticket,
        /// drops the login-server client, and opens a fresh client to the game-server address from
        /// the reply. The logincookie and seed values are captured by the connect callback and
        /// passed on to TryToAuthReconnect.
        /// </summary>
        private void ReplyReconnectLS(Dbase response)
        {
            if (__Hotfix0_ReplyReconnectLS != null)
            {
                __Hotfix0_ReplyReconnectLS.__Gen_Delegate_Imp24(this, response);
            }
            else if (this.CurState == 2)
            {
                if (this.LoginResult == 1)
                {
                    int errType = response.QueryInt("errType");
                    if (errType != 0)
                    {
                        string errDesc = response.QueryString("errDesc");
                        this.EndRequestWhenFail(errType, errDesc);
                    }
                    else
                    {
                        this.Account = response.QueryString("account");
                        string ip = response.QueryString("ip");
                        int port = response.QueryInt("port");
                        string logincookie = response.QueryString("logincookie");
                        string seed = response.QueryString("seed");
                        this.Ticket = response.QueryString("tkt");
                        LogManager.Instance.Debug("disconnect login server", new object[0]);
                        // The old client is detached and disposed and the new one attached, so a
                        // drop of the finished login-server connection is not treated as a
                        // failure, while a drop of the game-server connection is.
                        this.CurClient.OnConectionLost -= new System.Action(this._OnConnectionLost);
                        this.CurClient.Dispose(null);
                        this.CurClient = new RpcClient();
                        this.CurClient.OnConectionLost += new System.Action(this._OnConnectionLost);
                        // Set before connecting because the connect callback acts only while
                        // CurState is 3.
                        this.CurState = 3;
                        LogManager.Instance.Debug("start reconnect game server {0}:{1}", new object[] { ip, port });
                        this.CurClient.TryToConnect(ip, port, delegate (bool succ, RpcConnection conn, string errDesc) {
                            if (this.CurState == 3)
                            {
                                if (this.LoginResult == 1)
                                {
                                    if (!succ)
                                    {
                                        this.EndRequestWhenFail(2, LanguageMgr.Instance.GetValue("ConnectRes5"));
                                    }
                                    else
                                    {
                                        // Raises the receive packet limit to 0x4000 (16384), on
                                        // the game-server client only; the login-server client
                                        // never receives this call.
                                        this.CurClient.SetMaxRecvPktLen(0x4000);
                                        this.TryToAuthReconnect(logincookie, seed);
                                    }
                                }
                            }
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Begins the attempt and does nothing unless CurState is 0, so repeated calls are ignored.
        /// It arms one timer for the whole sequence, creates the login-server client with the
        /// connection-lost handler attached, and sets state 1 and LoginResult 1. It then connects:
        /// a failed connect ends the request with type 2, and a successful one sends the login
        /// request.
        /// </summary>
        public void Start()
        {
            if (__Hotfix0_Start != null)
            {
                __Hotfix0_Start.__Gen_Delegate_Imp17(this);
            }
            else if (this.CurState == 0)
            {
                // The timer value 0x2710 (10000) covers all steps together, not each step
                // separately. If LoginResult is still 1 when it fires, the request fails with type
                // 1. The per-request timeouts passed to SendAsyn are separate: 4000 for the login
                // server and 10000 for the game server.
                this.reLoginTimerId = Global.SetRealTimer("ReloginTimer", 0x2710L, delegate (object state) {
                    if (this.LoginResult == 1)
                    {
                        this.EndRequestWhenFail(1, LanguageMgr.Instance.GetValue("ConnectRes7"));
                    }
                }, null);
                this.CurClient = new RpcClient();
                this.CurClient.OnConectionLost += new System.Action(this._OnConnectionLost);
                this.CurState = 1;
                // LoginResult is set to 1 only here, and every guarded handler requires it. It
                // must be set before TryToConnect, whose callback checks it.
                this.LoginResult = 1;
                LogManager.Instance.Debug("start reconnect login server {0}:{1}", new object[] { this.LSIp, this.LSPort });
                this.CurClient.TryToConnect(this.LSIp, this.LSPort, delegate (bool succ, RpcConnection conn, string errDesc) {
                    if (this.CurState == 1)
                    {
                        if (this.LoginResult == 1)
                        {
                            if (!succ)
                            {
                                this.EndRequestWhenFail(2, LanguageMgr.Instance.GetValue("ConnectRes5"));
                            }
                            else
                            {
                                this.TryToReconnectLS();
                            }
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Sends the game-server auth request (message 0x3eb). It carries the cookie and seed from
        /// the login server's reply, the stored account and guid, channel and device details, and
        /// the Custody flag, which this request always includes. State moves to 4 before sending so
        /// that ReplyReconnectGs accepts the reply.
        /// </summary>
        private void TryToAuthReconnect(string logincookie, string seed)
        {
            if (__Hotfix0_TryToAuthReconnect != null)
            {
                __Hotfix0_TryToAuthReconnect.__Gen_Delegate_Imp23(this, logincookie, seed);
            }
            else
            {
                Dbase args = new Dbase();
                args.Add("distId", Global.DistId);
                args.Add("logincookie", logincookie);
                args.Add("seed", seed);
                args.Add("account", this.Account);
                args.Add("guid", this.Guid);
                args.Add("channel", ChannelUtil.GetChannelName());
                args.Add("OS", SystemInfo.operatingSystem);
                args.Add("DevModel", SystemInfo.deviceModel);
                args.Add("deviceId", SystemInfo.deviceUniqueIdentifier);
                args.Add("clientVersion", Ixvera.Common.GlobalConst.Client_Ver);
                args.Add("custody", this.Custody);
                this.CurState = 4;
                LogManager.Instance.Debug("start relogin game server", new object[0]);
                NetworkBehaviour.Instance.SendAsyn(this.CurClient, 0x3eb, args, new RpcRequestCallback(this.ReplyReconnectGs), 0x2710L);
            }
        }

        /// <summary>
        /// Sends the login request (message 0x3e9) over the login-server client with the stored
        /// account and ticket plus channel and device details. Custody is added only when true,
        /// unlike in the game-server request. State moves to 2 before sending so ReplyReconnectLS
        /// accepts the reply; the request timeout is 0xfa0 (4000).
        /// </summary>
        private void TryToReconnectLS()
        {
            if (__Hotfix0_TryToReconnectLS != null)
            {
                __Hotfix0_TryToReconnectLS.__Gen_Delegate_Imp17(this);
            }
            else
            {
                Dbase args = new Dbase();
                args.Add("account", this.Account);
                args.Add("channel", ChannelUtil.GetChannelName());
                args.Add("channelId", ChannelUtil.GetChannelId());
                args.Add("tkt", this.Ticket);
                args.Add("deviceId", SystemInfo.deviceUniqueIdentifier);
                if (this.Custody)
                {
                    args.Add("custody", true);
                }
                this.CurState = 2;
                LogManager.Instance.Debug("start relogin login server", new object[0]);
                NetworkBehaviour.Instance.SendAsyn(this.CurClient, 0x3e9, args, new RpcRequestCallback(this.ReplyReconnectLS), 0xfa0L);
            }
        }

        /// <summary>
        /// Starts as the constructor's account and is replaced by the account the login server
        /// returns, which the game-server request then sends.
        /// </summary>
        public string Account
        {
            get
            {
                if (__Hotfix0_get_Account != null)
                {
                    return __Hotfix0_get_Account.__Gen_Delegate_Imp44(this);
                }
                return this.account;
            }
            private set
            {
                if (__Hotfix0_set_Account != null)
                {
                    __Hotfix0_set_Account.__Gen_Delegate_Imp24(this, value);
                    return;
                }
                this.account = value;
            }
        }

        /// <summary>
        /// LSIp and LSPort are the address Start connects to first. Only the constructor sets them.
        /// </summary>
        public string LSIp
        {
            get
            {
                if (__Hotfix0_get_LSIp != null)
                {
                    return __Hotfix0_get_LSIp.__Gen_Delegate_Imp44(this);
                }
                return this.lsIp;
            }
            private set
            {
                if (__Hotfix0_set_LSIp != null)
                {
                    __Hotfix0_set_LSIp.__Gen_Delegate_Imp24(this, value);
                    return;
                }
                this.lsIp = value;
            }
        }

        public int LSPort
        {
            get
            {
                if (__Hotfix0_get_LSPort != null)
                {
                    return __Hotfix0_get_LSPort.__Gen_Delegate_Imp96(this);
                }
                return this.lsPort;
            }
            private set
            {
                if (__Hotfix0_set_LSPort != null)
                {
                    __Hotfix0_set_LSPort.__Gen_Delegate_Imp41(this, value);
                    return;
                }
                this.lsPort = value;
            }
        }

        /// <summary>
        /// Sent as tkt to the login server and replaced by the tkt in its reply, so after that
        /// reply it holds the new ticket.
        /// </summary>
        public string Ticket
        {
            get
            {
                if (__Hotfix0_get_Ticket != null)
                {
                    return __Hotfix0_get_Ticket.__Gen_Delegate_Imp44(this);
                }
                return this.ticket;
            }
            private set
            {
                if (__Hotfix0_set_Ticket != null)
                {
                    __Hotfix0_set_Ticket.__Gen_Delegate_Imp24(this, value);
                    return;
                }
                this.ticket = value;
            }
        }

        public string Guid
        {
            get
            {
                if (__Hotfix0_get_Guid != null)
                {
                    return __Hotfix0_get_Guid.__Gen_Delegate_Imp44(this);
                }
                return this.guid;
            }
            private set
            {
                if (__Hotfix0_set_Guid != null)
                {
                    __Hotfix0_set_Guid.__Gen_Delegate_Imp24(this, value);
                    return;
                }
                this.guid = value;
            }
        }

        /// <summary>
        /// Reads 0 before Start, 1 while in progress, and 2 or 3 once an end path has run. The
        /// callback can read it to tell success from failure.
        /// </summary>
        public int LoginResult
        {
            get
            {
                if (__Hotfix0_get_LoginResult != null)
                {
                    return __Hotfix0_get_LoginResult.__Gen_Delegate_Imp96(this);
                }
                return this.loginResult;
            }
            private set
            {
                if (__Hotfix0_set_LoginResult != null)
                {
                    __Hotfix0_set_LoginResult.__Gen_Delegate_Imp41(this, value);
                    return;
                }
                this.loginResult = value;
            }
        }

        /// <summary>
        /// Holds the failure type after EndRequestWhenFail and 0 after success. Before either path
        /// runs it keeps its default of 0.
        /// </summary>
        public int CurErrType
        {
            get
            {
                if (__Hotfix0_get_CurErrType != null)
                {
                    return __Hotfix0_get_CurErrType.__Gen_Delegate_Imp96(this);
                }
                return this.curErrType;
            }
            private set
            {
                if (__Hotfix0_set_CurErrType != null)
                {
                    __Hotfix0_set_CurErrType.__Gen_Delegate_Imp41(this, value);
                    return;
                }
                this.curErrType = value;
            }
        }

        public string CurErrDesc
        {
            get
            {
                if (__Hotfix0_get_CurErrDesc != null)
                {
                    return __Hotfix0_get_CurErrDesc.__Gen_Delegate_Imp44(this);
                }
                return this.curErrDesc;
            }
            private set
            {
                if (__Hotfix0_set_CurErrDesc != null)
                {
                    __Hotfix0_set_CurErrDesc.__Gen_Delegate_Imp24(this, value);
                    return;
                }
                this.curErrDesc = value;
            }
        }

        /// <summary>
        /// Only ever advances, from 0 up to 5. The end paths leave it unchanged, so after a failure
        /// it shows the step the request had reached.
        /// </summary>
        public int CurState
        {
            get
            {
                if (__Hotfix0_get_CurState != null)
                {
                    return __Hotfix0_get_CurState.__Gen_Delegate_Imp96(this);
                }
                return this.curState;
            }
            private set
            {
                if (__Hotfix0_set_CurState != null)
                {
                    __Hotfix0_set_CurState.__Gen_Delegate_Imp41(this, value);
                    return;
                }
                this.curState = value;
            }
        }

        /// <summary>
        /// The only property with a public setter. It is read when each request is built, so it
        /// must be set before Start to reach the login server and before the auth step to reach the
        /// game server.
        /// </summary>
        public bool Custody
        {
            get
            {
                if (__Hotfix0_get_Custody != null)
                {
                    return __Hotfix0_get_Custody.__Gen_Delegate_Imp45(this);
                }
                return this.custody;
            }
            set
            {
                if (__Hotfix0_set_Custody != null)
                {
                    __Hotfix0_set_Custody.__Gen_Delegate_Imp39(this, value);
                    return;
                }
                this.custody = value;
            }
        }

        /// <summary>
        /// Holds the login-server client, then the game-server client. It is disposed on failure
        /// but left open after success.
        /// </summary>
        public RpcClient CurClient
        {
            get
            {
                if (__Hotfix0_get_CurClient != null)
                {
                    return __Hotfix0_get_CurClient.__Gen_Delegate_Imp478(this);
                }
                return this.curClient;
            }
            private set
            {
                if (__Hotfix0_set_CurClient != null)
                {
                    __Hotfix0_set_CurClient.__Gen_Delegate_Imp24(this, value);
                    return;
                }
                this.curClient = value;
            }
        }

        /// <summary>
        /// Invoked by both end paths with this request as its first argument. On failure the args
        /// are null; on success they are the sync message's args. If this is null, the invocation
        /// is skipped.
        /// </summary>
        private EndAsynReLoginRequest Callback
        {
            get
            {
                if (__Hotfix0_get_Callback != null)
                {
                    return __Hotfix0_get_Callback.__Gen_Delegate_Imp482(this);
                }
                return this.callback;
            }
            set
            {
                if (__Hotfix0_set_Callback != null)
                {
                    __Hotfix0_set_Callback.__Gen_Delegate_Imp24(this, value);
                    return;
                }
                this.callback = value;
            }
        }

        /// <summary>
        /// Receives the finished request, whose LoginResult, CurErrType, CurErrDesc, Account,
        /// Ticket and Guid reflect the outcome.
        /// </summary>
        public delegate void EndAsynReLoginRequest(AsynReLoginRequest request, Dbase args);
    }
}
