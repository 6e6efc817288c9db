/*
 * Runs the login screen. The player clicks the "Back" area, and the click leads either to the
 * privacy dialog (no saved account, not debug) or straight to a login attempt. An attempt is a
 * coroutine that first runs CheckVersion: it cleans local patches, loads local configs, checks the
 * network, picks a server, compares local and remote versions, and downloads update packages while
 * showing progress. Only when versionOk ends true does it start an AsynLoginRequest. On success
 * the request callback stores the session data and creates a GameSession. It then waits until the
 * player has a name, calls onComplete, and enters the world unless the dialog was opened from the
 * init stage. loginReq and checkingVersion together stop a second attempt from starting while one
 * is running.
 */
using Mer;
using Ixvera.Common;
using Swift;
using Swift.Lib;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;


namespace MileTro {
  /// <summary>
  /// 登录试图
  /// </summary>
    public class LoginDlg : MonoBehaviour {
        /// <summary>
        /// Invoked by CompleteLogin after login has succeeded and the naming step has finished,
        /// before any EnterWorld call.
        /// </summary>
        public System.Action onComplete;

        GameObject backOb;

        GameObject startOb;

        /// <summary>
        /// 中文logo
        /// </summary>
        GameObject logoCn;
        /// <summary>
        /// 英文logo
        /// </summary>
        GameObject logoEn;
        /// <summary>
        /// taptap的logo
        /// </summary>
        GameObject logoTap;

        InputField accountInput;
        Text versionText;
        FilledSliceImage progress;
        Text progressTxt;
        Text progressTip;
        GameObject progressBar;
        /// <summary>
        /// Request in flight. While it is non-null, _BeginLogin ignores new attempts, and
        /// OnEndAsynLoginRequest compares it with the finished request to drop stale callbacks. It
        /// goes back to null only when the login fails with result 2.
        /// </summary>
        AsynLoginRequest loginReq;
        string account;
        int platform;
        /// <summary>
        /// True when PlayerPrefs held no account. In that case OnBackClick shows the privacy dialog
        /// instead of logging in, even though a generated account is held in memory.
        /// </summary>
        bool accEmpty;
        /// <summary>
        /// When true, the account input field is shown and its text is sent as the account with
        /// platform -1.
        /// </summary>
        bool isDebug;
        /// <summary>
        /// Set through Setup. When true, CompleteLogin leaves entering the world to whoever handles
        /// onComplete.
        /// </summary>
        bool fromInitStage;
        /// <summary>
        /// Held true while CheckVersion runs so that repeated clicks start no second check.
        /// OnDisable clears it so a check cut short by disabling does not block the next attempt.
        /// </summary>
        bool checkingVersion;
        /// <summary>
        /// Outcome of the last CheckVersion run. _BeginLogin reads it right after that coroutine
        /// finishes.
        /// </summary>
        bool versionOk;

        public LoginDlg() {
            account = string.Empty;
        }

        /// <summary>
        /// Must be called before the login completes, because CompleteLogin reads the flag to
        /// decide whether to enter the world.
        /// </summary>
        public void Setup(bool fromInitStage) {
            this.fromInitStage = fromInitStage;
        }

        void Awake() {
            // Controls are found by name through UICtrlPair. Most of them, such as the account
            // field, the version text and the logos, are used later without null checks.
            var optimizer = GetComponent<UICtrlPair>();
            accountInput = optimizer.GetCtrlComponent<InputField>("Account");
            versionText = optimizer.GetCtrlComponent<Text>("Version");
            logoCn = optimizer.GetCtrl("LogoCn");
            logoEn = optimizer.GetCtrl("LogoEn");
            logoTap = optimizer.GetCtrl("LogoTap");
            progress = optimizer.GetCtrlComponent<FilledSliceImage>("Progress");
            progressTxt = optimizer.GetCtrlComponent<Text>("ProgressTxt");
            progressTip = optimizer.GetCtrlComponent<Text>("Tip");
            progressBar = optimizer.GetCtrl("ProgressBar");
            backOb = optimizer.GetCtrl("Back");
            // The whole "Back" object works as the start button, and every pointer click on it
            // goes through OnBackClick.
            EventTriggerListener.Get(backOb).onPointerClick.AddListener((PointerEventData data) => {
                OnBackClick();
            });
        }

        void OnEnable() {
            SetLogo();
            if (null != SdkMgr.ShareSDK) {
                // The handler is added here and removed in OnDisable. Auth results are therefore
                // handled only while the dialog is enabled, and enabling it again does not add a
                // duplicate handler.
                SdkMgr.ShareSDK.authHandler += OnAuthResultHandler;
            }
        }

        void OnDisable() {
            checkingVersion = false;
            if (null != SdkMgr.ShareSDK) {
                SdkMgr.ShareSDK.authHandler -= OnAuthResultHandler;
            }
        }

        void Start() {
            versionText.text = GlobalConst.Client_Ver;
            SetDefaultAccount();
        }

        void OpenPrivacyDlg() {
            var obj = DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Top);
            var dlg = obj.GetComponent<PrivacyDlg>();
            if (null != dlg) {
                dlg.SetType(OpenPrivacyDlgFrom.Login);
                dlg.onGuestLogin = BeginLogin;
                dlg.onFacebookLogin = OnFaceBookClick;
            }
        }

        /// <summary>
        /// 设置默认账号
        /// </summary>
        void SetDefaultAccount() {
            // Remembered account and platform. If the keys are missing, PlayerPrefs gives an empty
            // string and 0.
            account = PlayerPrefs.GetString("loginAccount");
            platform = PlayerPrefs.GetInt("platform");

            accountInput.gameObject.SetActive(isDebug);
            accountInput.text = account;

            accEmpty = string.IsNullOrEmpty(account);
            if (accEmpty) {
                // Fallback guest account built from the device identifier and a random number from
                // 1 to int.MaxValue - 1, giving for example "d_<id>_r_12345". It is not saved, and
                // accEmpty stays true.
                account = string.Format("d_{0}_r_{1}", SystemInfo.deviceUniqueIdentifier, Random.Range(1, int.MaxValue));
            }
        }

        void SetLogo() {
            // Non-foreign builds show only the TapTap logo. Foreign builds show the Chinese logo
            // when the language code is "cn" and the English logo otherwise.
            if (!GlobalConst.Foreign) {
                logoCn.SetActive(false);
                logoEn.SetActive(false);
                logoTap.SetActive(true);
            } else {
                bool isCn = LanguageMgr.Instance.Language == "cn";
                logoCn.SetActive(isCn);
                logoEn.SetActive(!isCn);
                logoTap.SetActive(false);
            }
        }

        void OnBackClick() {
            if (accEmpty && !isDebug) {
                OpenPrivacyDlg();
            } else {
                BeginLogin();
            }
        }

        void BeginLogin() {
            // In debug, the typed account is sent with platform -1. Otherwise the remembered or
            // generated account is sent with the saved platform.
            if (isDebug) {
                BeginLogin(accountInput.text, -1, null);
            } else {
                BeginLogin(account, platform, null);
            }
        }

        void OnGuestBtn() {//游客登陆
            // A new guest account is generated on every call, replacing the stored one, and is
            // sent with platform 0.
            account = string.Format("d_{0}_r_{1}", SystemInfo.deviceUniqueIdentifier, Random.Range(1, int.MaxValue));
            //login type 0 system
            BeginLogin(account, 0);
        }

        void OnFaceBookClick() {//FackBook登陆
            // The waiting indicator stays up until OnAuthResultHandler runs. It is hidden here
            // when Authorize returns -1 or throws, since the attempt ends at that point.
            GameSession.WaitingNetwork(true);
            try {
                //platform FaceBook 10
                var ret = SdkMgr.Authorize(cn.sharesdk.unity3d.PlatformType.FaceBook);
                if (ret == -1) {
                    GameSession.WaitingNetwork(false);
                }
            } catch (System.Exception ex) {
                GameSession.WaitingNetwork(false);
                Debug.LogError(ex.Message + ex.StackTrace);
            }
        }
      /// <summary>
      /// Handles ShareSDK authorization results and hides the waiting indicator in every case. Only
      /// a successful Facebook result with a non-empty table logs in. It sends the current account
      /// field with platform 1 and puts the SDK's userID and token into the extra Dbase. Fail and
      /// Cancel results are only logged.
      /// </summary>
      private void OnAuthResultHandler(int reqID, cn.sharesdk.unity3d.ResponseState state,
          cn.sharesdk.unity3d.PlatformType type,
          System.Collections.Hashtable result) {
        GameSession.WaitingNetwork(false);
        if (state == cn.sharesdk.unity3d.ResponseState.Success) {
          if (result != null && result.Count > 0) {
            if (type == cn.sharesdk.unity3d.PlatformType.FaceBook) {
              Hashtable userInfo = SdkMgr.GetAuthInfo(cn.sharesdk.unity3d.PlatformType.FaceBook);
              if (userInfo == null) {
                Debug.Log("auth info is null!!");
                return;
              }

              string userId = string.Empty;

              userId = userInfo["userID"].ToString();
              var token = userInfo["token"].ToString();
              BeginLogin(account, 1, new Dbase("userId", userId, "token", token));
            }
          }
          else
            Debug.Log("authorize success !" + "Platform :" + type);
        }
        else if (state == cn.sharesdk.unity3d.ResponseState.Fail) {
          Debug.Log("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);
        }
        else if (state == cn.sharesdk.unity3d.ResponseState.Cancel) {
          Debug.Log("cancel !");
        }
      }

        void BeginLogin(string account, int platform, Dbase extra = null) {
            // Runs the attempt as a coroutine owned by this component, so the privacy dialog's
            // callbacks and the SDK handler can start it with a plain call.
            StartCoroutine(_BeginLogin(account, platform, extra));
        }

        /// <summary>
        /// Does nothing while a request exists or a version check is running, so double clicks
        /// produce one login. An empty account only shows an "InputAccount" prompt, and no version
        /// check is run.
        /// </summary>
        IEnumerator _BeginLogin(string account, int platform, Dbase extra = null) {
            //登录请求中
            if (loginReq == null && !checkingVersion) {
                if (string.IsNullOrEmpty(account)) {
                    MessageBox.Prompt(LanguageMgr.Instance.GetValue("InputAccount"));
                    yield break;
                }

                // The flag surrounds the nested coroutine so that clicks made during the check are
                // ignored. A failed check leaves loginReq null, so the player can try again.
                checkingVersion = true;
                yield return StartCoroutine(CheckVersion());
                checkingVersion = false;
                if (!versionOk) {
                    yield break;
                }

                //请求登录
                loginReq = new AsynLoginRequest(account, Global.LoginPwd, platform, extra,
                    Global.LoginIp, Global.LoginPort, (req) => {
                        // The callback passes its own request, which lets OnEndAsynLoginRequest
                        // ignore requests that are no longer current.
                        OnEndAsynLoginRequest(req);
                    });
                loginReq.Start();
                // The indicator is hidden again on failure in OnEndAsynLoginRequest. On success
                // the WaitDlg is closed there.
                GameSession.WaitingNetwork(true);
            }
        }

        IEnumerator CheckVersion() {
            // With no Channel instance the check passes at once and nothing is loaded or
            // downloaded. Otherwise each step below runs in order, and almost every failure calls
            // GameQuit.Exit.
            versionOk = Channel.Instance == null;
            if (Channel.Instance != null) {
                GameSession.WaitingNetwork(true);
                //清理补丁
                var cleanJob = new CleanLocalPatcher();
                cleanJob.Clean();
                // Waits one frame after cleaning before loading the configs.
                yield return 0;

                //读取本地全局配置
                var localGlobalCfgLoader = new LocalGlobalCfgLoader();
                yield return StartCoroutine(localGlobalCfgLoader.Load());
                // Loaders report errors through a non-empty Result, and any error ends the
                // application.
                if (!string.IsNullOrEmpty(localGlobalCfgLoader.Result)) {
                    GameQuit.Exit();
                    yield break;
                }

                //读取本地版本配置
                var localVersionCfgLoader = new LocalVersionCfgLoader();
                yield return StartCoroutine(localVersionCfgLoader.Load());
                if (!string.IsNullOrEmpty(localVersionCfgLoader.Result)) {
                    GameQuit.Exit();
                    yield break;
                }

                //检查网络
                var checkNetworker = new CheckNetworker();
                yield return StartCoroutine(checkNetworker.Check());
                // Network success is judged by Unity's reachability state after the checker
                // finishes, not by a result from the checker.
                if (Application.internetReachability == NetworkReachability.NotReachable) {
                    GameQuit.Exit();
                    yield break;
                }

                // With several servers the selector picks the login address. With one server, its
                // address and port are copied straight into Global.
                if (Channel.Instance.Servers.Length > 1) {
                    //选服
                    var select = new DistServerSelecter();
                    yield return StartCoroutine(select.Select());
                }
                else {
                    Global.LoginIp = Channel.Instance.Servers[0].LoginIp;
                    Global.LoginPort = Channel.Instance.Servers[0].Port;
                }

                var remoteVersionCfgLoader = new RemoteVersionCfgLoader();
                yield return StartCoroutine(remoteVersionCfgLoader.Load((float progress) => {
                }));
                // A missing remote config means versions cannot be compared, so the game exits.
                if (remoteVersionCfgLoader.CfgDb == null) {
                    GameQuit.Exit();
                    yield break;
                }

                //检查补丁
                var versionChecker = new VersionChecker();
                yield return StartCoroutine(versionChecker.Check(localVersionCfgLoader.CfgDb, remoteVersionCfgLoader.CfgDb));
                if (!string.IsNullOrEmpty(versionChecker.Result)) {
                    GameQuit.Exit();
                    yield break;
                }

                //取得补丁数
                if (versionChecker != null && (versionChecker.CompareResult == 0 || versionChecker.CompareResult == 1)) {
                    Debug.Log("client is latest...run");
                    versionOk = true;
                }
                else {
                    //开始自动更新
                    GameSession.WaitingNetwork(false);
                    Debug.Log("start update packages...");

                    // The package list is built from the local and remote client versions and the
                    // remote config's "path" entry.
                    var packages = versionChecker.GetUpdatePackages(AutoUpdateUtil.GetClientVersion(localVersionCfgLoader.CfgDb),
                        AutoUpdateUtil.GetClientVersion(remoteVersionCfgLoader.CfgDb), remoteVersionCfgLoader.CfgDb.QueryDbase("path"));
                    // The versions differ but nothing can be downloaded. A confirm dialog offers
                    // the official page, and both buttons exit the game.
                    if (packages == null || packages.Count == 0) {
                        MessageBox.Confirm(LanguageMgr.Instance.GetValue("PrepareRes20"),
                            () => {
                                AutoUpdateUtil.OpenOfficialUrl();
                                GameQuit.Exit();
                            },
                            () => {
                                GameQuit.Exit();
                            });
                    }
                    else {
                        //直接开始下载补丁，补丁包有更新再额外询问是否更新补丁包
                        int downTotal = packages.Count;
                        int downCurrent = 0;
                        progressBar.SetActive(true);
                        SetGameTip(string.Format(LanguageMgr.Instance.GetValue("PrepareRes21"), downCurrent, downTotal));

                        SetProgress(0);
                        foreach (var item in packages) {
                            string package = item;
                            var pkgLoader = new RemotePackageLoader();
                            yield return StartCoroutine(pkgLoader.Start(package,
                                (float progress) => {
                                    SetProgress(progress);
                                }, (string tip) => {
                                    SetGameTip(tip);
                                }));

                            // On a failed package the loop stops early. downCurrent then stays
                            // below downTotal, which leads to the confirm dialog below.
                            if (!string.IsNullOrEmpty(pkgLoader.Result)) {
                                GameQuit.Exit();
                                break;
                            }

                            downCurrent += 1;
                            SetGameTip(string.Format(LanguageMgr.Instance.GetValue("PrepareRes22"), downCurrent, downTotal));

                            // With 3 packages the tip shows 1/3, 2/3 and then 3/3, and the loop
                            // stops once the count reaches the total.
                            if (downCurrent >= downTotal) {
                                break;
                            }
                        }

                        //完成更新，生效补丁版本
                        if (downCurrent != downTotal) {
                            MessageBox.Confirm(LanguageMgr.Instance.GetValue("PrepareRes23"),
                            () => {
                                AutoUpdateUtil.OpenOfficialUrl();
                                GameQuit.Exit();
                            },
                            () => {
                                GameQuit.Exit();
                            });
                        }
                        else {
                            // Applies the remote version config and reloads the constants so the
                            // new patch takes effect. Only then is versionOk set, letting login go
                            // on.
                            var updateVersionProcesser = new UpdateVersionProcesser();
                            updateVersionProcesser.Update(remoteVersionCfgLoader.CfgDb);
                            GlobalConst.LoadConstDb();
                            Debug.Log("auto update complete!");
                            versionOk = true;
                        }
                    }
                }
            }
        }

        ///<summary>
        ///进度值必须为0～1
        ///</summary>
        public void SetProgress(float value) {
            if (null != progress) {
                progress.fillAmount = value;
            }

            if (null != progressTxt) {
                progressTxt.text = string.Format("{0}%", (int)(value * 100));
            }
        }

        public void SetGameTip(string tip) {
            if (null != progressTip) {
                progressTip.text = tip;
            }
        }

        /// <summary>
        /// A LoginResult of 2 is handled as failure. Every other value goes on to enter the game.
        /// </summary>
        void OnEndAsynLoginRequest(AsynLoginRequest req) {
            // Ignores callbacks from a request that is no longer the current one.
            if (loginReq != req) return;

            var result = loginReq.LoginResult;
            if (result == 2) {
                loginReq = null;
                GameSession.WaitingNetwork(false);
                // When the error response has "relanuch" set, the only action offered is a
                // restart. Otherwise the error text is prompted, with a fixed maintenance message
                // for the "Taptap" channel.
                if (req.CurErrResponse != null && req.CurErrResponse.QueryBoolean("relanuch")) {
                    MessageBox.Confirm(LanguageMgr.Instance.GetResponseDesc(req.CurErrDesc),
                        () => {
                            GameQuit.Restart();
                        }, null, null,
                        null
                        );
                } else {
                    if (ChannelUtil.GetChannelName() == "Taptap") {
                        MessageBox.Prompt("服务器维护中，开服时间请关注taptap论坛通知");
                    } else {
                        MessageBox.Prompt(LanguageMgr.Instance.GetResponseDesc(req.CurErrDesc));
                    }
                }
                return;
            }

            //进入游戏
            SoundMgr.Instance.PlayShot("tapStart");
            DlgMgr.Instance.CloseDlg("PrivacyDlg");

            //保存登录信息
            var db = PlayerMgr.Instance.LoginData;
            db.Set("account", loginReq.Account);
            db.Set("ticket", loginReq.Ticket);
            db.Set("guid", loginReq.Guid);
            db.Set("lsIp", loginReq.LSIp);
            db.Set("lsPort", loginReq.LSPort);

            // The GameSession is built on the request's connected client and is not stored in this
            // class.
            new GameSession(loginReq.CurClient);

            DlgMgr.Instance.CloseDlg("WaitDlg");

            // Naming, onComplete and world entry run as a coroutine because naming may wait on
            // player input.
            StartCoroutine(CompleteLogin());
        }

        IEnumerator CompleteLogin() {
            yield return StartCoroutine(PlayerNamed());

            if (onComplete != null) {
                onComplete();
            }

            // When opened from the init stage, world entry is left to the caller through
            // onComplete.
            if (!fromInitStage) {
                StageMgr.Instance.EnterWorld(false);
            }
        }

        /// <summary>
        /// Waits only when a profile exists, its name is empty, and the NamedDlg opens. It then
        /// polls each frame until onNameComplete sets the flag. In every other case it finishes
        /// after one extra frame.
        /// </summary>
        IEnumerator PlayerNamed() {
            bool isComplete = false;
            if (PlayerMgr.Instance.Player.Profile != null) {
                //服务器发现账号未命名时强迫命名
                if (string.IsNullOrEmpty(PlayerMgr.Instance.Player.Profile.Name)) {
                    var nameDlgGo = DlgMgr.Instance.OpenDlg("NamedDlg", DlgGroup.Top);
                    if (null != nameDlgGo) {
                        NamedDlg namedDlg = nameDlgGo.GetComponent<NamedDlg>();
                        namedDlg.onNameComplete = delegate () {
                            isComplete = true;
                        };
                    } else {
                        isComplete = true;
                    }
                }
                else {
                    isComplete = true;
                }
            }
            else {
                isComplete = true;
            }
            while (!isComplete) {
                yield return null;
            }
            yield return null;
        }
    }
}
