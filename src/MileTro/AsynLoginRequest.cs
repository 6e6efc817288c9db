/*
 * Runs one client login in stages: connect to a login server, send credentials, receive a
 * game-server address with a login cookie and seed, close that connection, connect to the game
 * server and authenticate there. Progress is kept in CurState using the WAIT_* values, and the
 * outcome in LoginResult using PROCESSING, FAILED and SUCC. Each asynchronous reply checks both
 * values first, so a reply that arrives after a timeout, a failure or a later stage is ignored.
 * Both end paths unregister the kick handler, delete the timer, detach the connection-lost
 * handler, run the one-shot Callback and raise onEndLoginEvent.
 */
namespace MileTro
{
    using Ixvera.Common;
    using Swift;
    using Swift.Lib;
    using System;
    using System.Threading;
    using UnityEngine;

    public class AsynLoginRequest
    {
        /// <summary>
        /// Handle from Global.SetRealTimer; Global.DeleteRealTimer takes it by ref in both end
        /// paths.
        /// </summary>
        private int loginTimerId;
        private const int LoginTimeDelay = 10;
        /// <summary>
        /// Values for LoginResult. CANCEL is not assigned anywhere in this class.
        /// </summary>
        public const int PROCESSING = 1;
        public const int FAILED = 2;
        public const int SUCC = 3;
        public const int CANCEL = 4;
        /// <summary>
        /// Values for CurState. The flow sets 0, 1, 3, 4 and 5; the load-role, create-player and
        /// choose-player states are never entered here.
        /// </summary>
        public const int WAIT_STARTUP = 0;
        public const int WAIT_CONNECT_LS = 1;
        public const int WAIT_LOAD_ROLE_RESULT = 2;
        public const int WAIT_LOGIN_LS_RESULT = 3;
        public const int WAIT_CONNECT_GS = 4;
        public const int WAIT_LOGIN_GS_RESULT = 5;
        public const int WAIT_CREATE_PLAYER = 6;
        public const int WAIT_CHOOSE_PLAYER = 7;
        /// <summary>
        /// Raised by Start when a login begins; onEndLoginEvent is raised when it ends, whether it
        /// succeeds or fails.
        /// </summary>
        public static Action onLoginAsynEvent = null;
        public static Action onEndLoginEvent;

        /// <summary>
        /// Leaves Platform at 0 and Callback null, so only the static onEndLoginEvent reports the
        /// end.
        /// </summary>
        public AsynLoginRequest(string account, string password, Dbase extra, string lsIp, int lsPort)
        {
            this.Account = account;
            this.Password = password;
            this.LSIp = lsIp;
            this.LSPort = lsPort;
            this.CurState = 0;
            this.LoginResult = 1;
            this.Callback = null;
            this.Extra = extra;
        }

        public AsynLoginRequest(string account, string password, int platform, Dbase extra, string lsIp, int lsPort, EndAsynLoginRequest callback)
        {
            this.Account = account;
            this.Password = password;
            this.LSIp = lsIp;
            this.LSPort = lsPort;
            this.CurState = 0;
            this.LoginResult = 1;
            this.Platform = platform;
            this.Callback = callback;
            this.Extra = extra;
        }

        /// <summary>
        /// Fails the request. CurClient may be null here and is disposed and cleared, so a failed
        /// request keeps no connection.
        /// </summary>
        private void EndRequestWhenFail(int errType, string errDesc, Dbase response)
        {
            MessageDispatcher.UnregisterCallback(1005, new MessageDispatcher.MessageExecutor(this.OnBeKicked));
            Global.DeleteRealTimer(ref this.loginTimerId);
            if (this.CurClient != null)
            {
                this.CurClient.OnConectionLost -= new Action(this._OnConnectionLost);
                this.CurClient.Dispose(null);
                this.CurClient = null;
            }
            this.LoginResult = 2;
            this.CurErrType = errType;
            this.CurErrDesc = errDesc;
            this.CurErrResponse = response;
            LogManager.Instance.Debug(errDesc, new object[0]);
            if (this.Callback != null)
            {
                // Callback is cleared after it runs, so a second end call cannot report the same
                // request twice.
                this.Callback(this);
                this.Callback = null;
            }
            if (onEndLoginEvent != null)
            {
                onEndLoginEvent();
            }
        }

        /// <summary>
        /// Unlike the failure path, CurClient stays connected to the game server, and the caller
        /// can take it from CurClient.
        /// </summary>
        private void EndRequestWhenSucc()
        {
            MessageDispatcher.UnregisterCallback(1005, new MessageDispatcher.MessageExecutor(this.OnBeKicked));
            Global.DeleteRealTimer(ref this.loginTimerId);
            this.CurClient.OnConectionLost -= new Action(this._OnConnectionLost);
            this.LoginResult = 3;
            this.CurErrDesc = string.Empty;
            this.CurErrResponse = null;
            if (this.Callback != null)
            {
                this.Callback(this);
                this.Callback = null;
            }
            if (onEndLoginEvent != null)
            {
                onEndLoginEvent();
            }
        }

        /// <summary>
        /// Only runs from CurState 0, so calling it again once the login has begun does nothing.
        /// </summary>
        public void Start()
        {
            if (this.CurState != 0)
            {
                return;
            }
            if (onLoginAsynEvent != null)
            {
                onLoginAsynEvent();
            }
            // The timer fires after 0x2710 (10000) ms and fails the request with error type 3, but
            // only if LoginResult is still PROCESSING.
            this.loginTimerId = Global.SetRealTimer("LoginTimer", 0x2710L, new TimerCallback(state => 
            {
                if (this.LoginResult == 1)
                {
                    LogManager.Instance.Info("Login timeout(60s)", new object[0]);
                    this.EndRequestWhenFail(3, LanguageMgr.Instance.GetValue("ConnectRes4"), null);
                }
            }), null);
            // The connection-lost handler and the message 1005 handler are attached before
            // connecting, so a drop or a kick during any stage is handled.
            this.CurClient = new RpcClient();
            this.CurClient.OnConectionLost += new Action(this._OnConnectionLost);
            MessageDispatcher.RegisterCallback(1005, new MessageDispatcher.MessageExecutor(this.OnBeKicked));
            this.CurState = 1;
            // The CurState check drops a connect result that arrives after the request has moved
            // past stage 1.
            this.CurClient.TryToConnect(this.LSIp, this.LSPort, delegate (bool succ, RpcConnection conn, string errDesc) {
                if (this.CurState != 1)
                {
                    return;
                }
                if (this.LoginResult != 1)
                {
                    return;
                }
                if (!succ)
                {
                    this.EndRequestWhenFail(2, LanguageMgr.Instance.GetValue("ConnectRes5"), null);
                }
                else
                {
                    this.TryToLoginLS();
                }
            });
        }

        /// <summary>
        /// Sends message 1000 with the account, channel, device details and platform to the login
        /// server, with a 10000 timeout.
        /// </summary>
        private void TryToLoginLS()
        {
            Dbase content = new Dbase();
            content.Add("account", this.Account);
            content.Add("password", this.Password);
            content.Add("channel", ChannelUtil.GetChannelName());
            content.Add("channelId", ChannelUtil.GetChannelId());
            content.Add("deviceId", SystemInfo.deviceUniqueIdentifier);
            content.Add("OS", SystemInfo.operatingSystem);
            content.Add("DevModel", SystemInfo.deviceModel);
            int platform = this.Platform;
            content.Add("platform", platform);
            // Custody is added only when true here, while TryToAuthLogin always sends it.
            if (this.Custody)
            {
                content.Add("custody", true);
            }
            if (this.Extra != null)
            {
                content.Add("extra", this.Extra);
            }
            // CurState changes before sending, because ReplyLoginLS ignores any reply unless
            // CurState is 3.
            this.CurState = 3;
            LogManager.Instance.Debug("start login loginserver...", new object[0]);
            NetworkBehaviour.Instance.SendAsyn(this.CurClient, 1000, content, new RpcRequestCallback(this.ReplyLoginLS), 10000);
        }

        /// <summary>
        /// Any non-zero errType fails the request with the server's errDesc and the full response.
        /// </summary>
        private void ReplyLoginLS(Dbase response)
        {
            if (this.CurState != 3)
            {
                return;
            }
            if (this.LoginResult != 1)
            {
                return;
            }
            int errType = response.QueryInt("errType");
            if (errType != 0)
            {
                string errDesc = response.QueryString("errDesc");
                this.EndRequestWhenFail(errType, errDesc, response);
            }
            else
            {
                // The server may return a different account and platform, and these replace the
                // ones passed in.
                this.Account = response.QueryString("account");
                this.Platform = response.QueryInt("platform");
                string ip = response.QueryString("ip");
                int port = response.QueryInt("port");
                // The cookie and seed are kept only as locals captured by the connect callback
                // below, which passes them on to TryToAuthLogin.
                string logincookie = response.QueryString("logincookie");
                string seed = response.QueryString("seed");
                this.Ticket = response.QueryString("tkt");
                PlayerPrefs.SetString("loginAccount", this.Account);
                PlayerPrefs.SetInt("platform", this.Platform);
                Global.LoginAccount = this.Account;
                // The dist id is stored globally and sent back to the game server in
                // TryToAuthLogin.
                Global.DistId = response.QueryUshort("distId");
                LogManager.Instance.Debug("disconnect login server", new object[0]);
                // The handler is detached before Dispose, so the closed login-server client no
                // longer routes connection loss into EndRequestWhenFail.
                this.CurClient.OnConectionLost -= new Action(this._OnConnectionLost);
                this.CurClient.Dispose(null);
                // A new client is created for the game server, and the same connection-lost
                // handler is attached to it.
                this.CurClient = new RpcClient();
                this.CurClient.OnConectionLost += new Action(this._OnConnectionLost);
                this.CurState = 4;
                LogManager.Instance.Debug("start connect game server {0}:{1}", new object[] { ip, port });
                this.CurClient.TryToConnect(ip, port, delegate (bool succ, RpcConnection conn, string errDesc) {
                    if (this.CurState != 4)
                    {
                        return;
                    }
                    if (this.LoginResult != 1)
                    {
                        return;
                    }
                    if (!succ)
                    {
                        this.EndRequestWhenFail(2, LanguageMgr.Instance.GetValue("ConnectRes5"), null);
                    }
                    else
                    {
                        // Raises the client's maximum received packet length to 0x4000 (16384)
                        // before authenticating.
                        this.CurClient.SetMaxRecvPktLen(0x4000);
                        this.TryToAuthLogin(logincookie, seed);
                    }
                });
            }
        }

        /// <summary>
        /// Sends message 1002 with the cookie and seed from the login server, the account, platform
        /// and client version, with a 10000 timeout.
        /// </summary>
        private void TryToAuthLogin(string logincookie, string seed)
        {
            Dbase content = new Dbase();
            content.Add("distId", Global.DistId);
            content.Add("logincookie", logincookie);
            content.Add("seed", seed);
            content.Add("account", this.Account);
            content.Add("platform", this.Platform);
            content.Add("channel", ChannelUtil.GetChannelName());
            content.Add("OS", SystemInfo.operatingSystem);
            content.Add("DevModel", SystemInfo.deviceModel);
            content.Add("deviceId", SystemInfo.deviceUniqueIdentifier);
            content.Add("custody", this.Custody);
            content.Add("clientVersion", GlobalConst.Client_Ver);
            this.CurState = 5;
            LogManager.Instance.Debug("start login game server {0}:{1}", new object[0]);
            NetworkBehaviour.Instance.SendAsyn(this.CurClient, 1002, content, new RpcRequestCallback(this.ReplyLoginGs), 10000);
        }

        /// <summary>
        /// On success it sets the server time, then builds player data from the response before
        /// reading guid and newCreate, and only then ends the request.
        /// </summary>
        private void ReplyLoginGs(Dbase response)
        {
            if (this.CurState != 5)
            {
                return;
            }
            if (this.LoginResult != 1)
            {
                return;
            }
            int errType = response.QueryInt("errType");
            if (errType != 0)
            {
                string errDesc = response.QueryString("errDesc");
                this.EndRequestWhenFail(errType, errDesc, response);
            }
            else
            {
                CommonLayer.SetServerTimeInfo(response.QueryLong("serTime"), response.QueryLong("timeZone"));
                PlayerMgr.Instance.CreatePlayerData(response);
                this.Guid = response.QueryString("guid");
                this.NewCreate = response.QueryBoolean("newCreate");
                LogManager.Instance.Debug("成功获得角色:{0},{1}", new object[] { PlayerMgr.Instance.Player.Profile.Name, this.Guid });
                this.EndRequestWhenSucc();
            }
        }

        /// <summary>
        /// Any drop of the current client fails the request with error type 2. A late event after
        /// the request has ended still goes through EndRequestWhenFail.
        /// </summary>
        private void _OnConnectionLost()
        {
            this.EndRequestWhenFail(2, LanguageMgr.Instance.GetValue("ConnectRes6"), null);
        }

        /// <summary>
        /// Only shows the reason sent by the server. It does not end the request, so a timeout or
        /// connection loss still ends it.
        /// </summary>
        private void OnBeKicked(ushort msgId, Dbase args)
        {
            LogManager.Instance.Info("登陆失败", new object[0]);
            string reason = args.QueryString("reason");
            MessageBox.Prompt(reason, 0, null);
        }

        public string Account { get; private set; }

        public string Password { get; private set; }

        public string LSIp { get; private set; }

        public int LSPort { get; private set; }

        public string Ticket { get; private set; }

        public string Guid { get; private set; }

        public bool NewCreate { get; private set; }

        /// <summary>
        /// Starts at 1 (PROCESSING) and is set to 2 or 3 only by the two end methods.
        /// </summary>
        public int LoginResult { get; private set; }

        public int CurErrType { get; private set; }

        public string CurErrDesc { get; private set; }

        public Dbase CurErrResponse { get; private set; }

        /// <summary>
        /// The WAIT_* stage the request is in; each reply handler needs its own stage value.
        /// </summary>
        public int CurState { get; private set; }

        /// <summary>
        /// Must be set before Start for it to reach the login-server request.
        /// </summary>
        public bool Custody { get; set; }

        public Dbase Extra { get; private set; }

        public int Platform { get; private set; }

        /// <summary>
        /// Runs at most once, and a null value skips it.
        /// </summary>
        private EndAsynLoginRequest Callback { get; set; }

        public RpcClient CurClient { get; private set; }

        /// <summary>
        /// Receives the finished request, whose LoginResult and CurErr* properties tell success
        /// from failure.
        /// </summary>
        public delegate void EndAsynLoginRequest(AsynLoginRequest request);
    }
}
