/*
 * Drives the settings dialog: on Awake it looks up its controls by name through UICtrlPair, wires
 * their click handlers and subscribes to PlayerMgr's static portrait, name and account-bind
 * events, and Start then fills the controls from the sound, notification, language and player
 * managers. Toggles write straight back to their managers, while name changes and Facebook binding
 * go to the server through GameSession. Facebook binding is split across two steps:
 * OnBindFacebookBtn starts a ShareSDK authorization, and OnAuthResultHandler, hooked to ShareSDK
 * only while the object is enabled, sends the token on. Server errors from binding end in
 * HandleError.
 */
using cn.sharesdk.unity3d;
using Ixvera.Common;
using Swift.Lib;
using Swift.Server;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace MileTro
{
    public class SettingDlg : MonoBehaviour
    {
        /// <summary>
        /// Used only as the pair of objects passed to DlgUtil.PlayCloseDlg when the dialog closes.
        /// </summary>
        GameObject back;
        GameObject panel;

        /// <summary>
        /// These toggles mirror SoundMgr and LocalNotificationMgr settings; their handlers read
        /// IsOn after the click and copy it back.
        /// </summary>
        UIToggleBtn audioTg;
        UIToggleBtn musicTg;
        UIToggleBtn notifyTg;
        Text idText;
        Text languageText;
        InputField nameInput;
        Image portraitImg;
        GameObject languagePanel;
        GameObject languageBtn;
        GameObject facebookBtn;
        GameObject facebookLogoutBtn;

        /// <summary>
        /// Every control is fetched by its child name, so renaming an object in the prefab breaks
        /// the lookup here; this must run before Start because SetData uses the cached references.
        /// </summary>
        void Awake()
        {
            var panelCtrl = GetComponent<UICtrlPair>();
            back = panelCtrl.GetCtrl("Back");
            panel = panelCtrl.GetCtrl("Panel");
            idText = panelCtrl.GetCtrlComponent<Text>("ID");
            languageText = panelCtrl.GetCtrlComponent<Text>("LanguageText");
            languagePanel = panelCtrl.GetCtrl("LanguagePanel");
            nameInput = panelCtrl.GetCtrlComponent<InputField>("Name");
            portraitImg = panelCtrl.GetCtrlComponent<Image>("Portrait");
            languageBtn = panelCtrl.GetCtrl("LanguageBtn");
            facebookBtn = panelCtrl.GetCtrl("FBLoginBtn");
            facebookLogoutBtn = panelCtrl.GetCtrl("FBLogoutBtn");

            panelCtrl.GetCtrlComponent<Button>("CloseBtn").onClick.AddListener(OnCloseBtn);
            panelCtrl.GetCtrlComponent<Button>("LanguageBtn").onClick.AddListener(OnLanguageBtn);
            panelCtrl.GetCtrlComponent<Button>("CodeBtn").onClick.AddListener(OnCodeBtn);
            panelCtrl.GetCtrlComponent<Button>("ChangeName").onClick.AddListener(OnChangeNameBtn);
            panelCtrl.GetCtrlComponent<Button>("Portrait").onClick.AddListener(OnPortraitBtn);
            panelCtrl.GetCtrlComponent<Button>("ExchangeCodeBtn").onClick.AddListener(OnExchangeCodeBtn);
            panelCtrl.GetCtrlComponent<Button>("PrivacyBtn").onClick.AddListener(OnPrivacyBtn);
            facebookBtn.GetComponent<Button>().onClick.AddListener(OnBindFacebookBtn);
            facebookLogoutBtn.GetComponent<Button>().onClick.AddListener(OnFacebookLogoutBtn);

            audioTg = panelCtrl.GetCtrlComponent<UIToggleBtn>("AudioBtn");
            musicTg = panelCtrl.GetCtrlComponent<UIToggleBtn>("MusicBtn");
            notifyTg = panelCtrl.GetCtrlComponent<UIToggleBtn>("NotifyBtn");

            // The lambdas forward to the handlers, which read the toggle's current IsOn rather
            // than taking a value.
            audioTg.onClick += () => { OnAudioTg(); };
            musicTg.onClick += () => { OnMusicTg(); };
            notifyTg.onClick += () => { OnNotifyTg(); };

            // These are static events that outlive this object, so OnDestroy removes the same
            // three handlers.
            PlayerMgr.onChangePortrait += OnChangePlayerPortrait;
            PlayerMgr.onChangeName += OnChangePlayerName;
            PlayerMgr.onBindAccount += OnBindAccount;

            //开关语言功能
            languageBtn.SetActive(GlobalConst.EnableChangeLang);

            // Reads PlayerMgr.Instance.Player.Profile, so a player must already be loaded when the
            // dialog is created.
            RefreshAccountBtn();
        }

        /// <summary>
        /// Subscribes only while enabled and only if ShareSDK exists; OnDisable removes it under
        /// the same check so the handler is never left attached twice.
        /// </summary>
        void OnEnable()
        {
            if (null != SdkMgr.ShareSDK)
            {
                SdkMgr.ShareSDK.authHandler += OnAuthResultHandler;
            }       
        }

        void OnDisable()
        {
            if (null != SdkMgr.ShareSDK)
            {
                SdkMgr.ShareSDK.authHandler -= OnAuthResultHandler;
            }
        }

        void OnDestroy()
        {
            PlayerMgr.onChangePortrait -= OnChangePlayerPortrait;
            PlayerMgr.onChangeName -= OnChangePlayerName;
            PlayerMgr.onBindAccount -= OnBindAccount;
        }

        void Start()
        {
            SetData();
        }

        /// <summary>
        /// Takes a one-time snapshot; later name and portrait changes reach the dialog through the
        /// PlayerMgr events instead. The ID falls back to an empty string when there is no player.
        /// </summary>
        void SetData()
        {
            audioTg.IsOn = SoundMgr.Instance.SoundTurn;
            musicTg.IsOn = SoundMgr.Instance.MusicTurn;
            notifyTg.IsOn = LocalNotificationMgr.Instance.IsNotificationOn;
            idText.text = (PlayerMgr.Instance.Player != null) ? PlayerMgr.Instance.Player.Guid : string.Empty;
            languageText.text = ConfigMgr.Instance.GetLanguageCfg(LanguageMgr.Instance.Language).name;
            nameInput.text = PlayerMgr.Instance.Player.Profile.Name;
            portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(PlayerMgr.Instance.Player.Profile.Portrait);
        }

        /// <summary>
        /// 刷新绑定facebook按钮
        /// </summary>
        void RefreshAccountBtn()
        {
            // Platform 0 shows the bind button and 1 shows the logout button, both only when
            // GlobalConst.Foreign is set; any other value hides both.
            int platform = PlayerMgr.Instance.Player.Profile.Platform;

            facebookBtn.SetActive(platform == 0 && GlobalConst.Foreign);
            facebookLogoutBtn.SetActive(platform == 1 && GlobalConst.Foreign);
        }

        /// <summary>
        /// 绑定Facebook
        /// </summary>
        void OnBindFacebookBtn()
        {
            // The waiting indicator is raised before authorizing and cleared here only when
            // Authorize returns -1 or throws; otherwise OnAuthResultHandler clears it when
            // ShareSDK reports back.
            GameSession.WaitingNetwork(true);
            try
            {
            
                int authorReqID = SdkMgr.Authorize(cn.sharesdk.unity3d.PlatformType.Facebook);
                if (-1 == authorReqID)    
                {
                    GameSession.WaitingNetwork(false);
                }

            }
            catch (Exception e)
            {
                GameSession.WaitingNetwork(false);
                Debug.LogError(e.Message + e.StackTrace);
            }
        }

        void OnFacebookLogoutBtn()
        {
        }

        /// <summary>
        /// Runs for every ShareSDK auth result while the dialog is enabled; only a successful
        /// Facebook result with a non-empty table leads to a server request.
        /// </summary>
        void OnAuthResultHandler(int reqID, ResponseState state, PlatformType type, Hashtable result)
        {
            // Cleared first so the indicator disappears whatever the state, including Fail and
            // Cancel.
            GameSession.WaitingNetwork(false);
            if (state == ResponseState.Success)   //授权成功
            {

                if (result != null && result.Count > 0)
                {
                    if (type == cn.sharesdk.unity3d.PlatformType.Facebook)//授权的账户类型是facebook
                    {
                        // The token comes from SdkMgr.GetAuthInfo rather than from the result
                        // table; a null here stops before any request is sent.
                        Hashtable authInfo = SdkMgr.GetAuthInfo(cn.sharesdk.unity3d.PlatformType.Facebook);
                        if (null == authInfo)
                        {
                            Debug.Log("auth info is null!!");
                            return;
                        }
                        Dbase args = new Dbase();
                        args.Add("account", Global.LoginAccount);
                        // Platform 1 is the value for which RefreshAccountBtn shows the logout
                        // button.
                        args.Add("platform", 1);
                        args.Add("channel", ChannelUtil.GetChannelName());

                        string userId = string.Empty;
                        userId = authInfo["userID"].ToString();
                        string accessToken = authInfo["token"].ToString();
                        args.Add("extra", new Dbase("userId", userId, "token", accessToken));

                        // The wait dialog is hidden in HandleError on failure.
                        DlgUtil.ShowWaitDlg(true, "PleaseWait", 5);
                        // Sends request 1011; the callback acts only on failure, and refreshing
                        // the buttons is done by OnBindAccount, not here.
                        GameSession.Instance.SendAsyn(1011, args, (resp) =>
                            {
                                if (false == RpcResponseUtil.IsSuccessAll(resp))
                                {
                                    HandleError(resp);
                                    return;
                                }
                            }, true, 4000, false);
                    }
                }
                else
                {
                    Debug.Log("authorize success !Platform :" + type);
                }
            }
            else if (state == ResponseState.Fail)   //授权失败
            {
                Debug.Log("fail! throwable stack = " + result["stack"] + "; error msg = " + result["msg"]);

            }
            else if (state == ResponseState.Cancel) //授权被取消
            {
                Debug.Log("cancel !");
            }
        }

        /// <summary>
        /// Hides the wait dialog, then shows the localized text for the error description; for
        /// PlatformAccountHasBinded the confirm cancels the stored Facebook authorization and
        /// authorizes again, which brings a new result into OnAuthResultHandler.
        /// </summary>
        void HandleError(Dbase resp)
        {
            DlgUtil.ShowWaitDlg(false, string.Empty, 0);
            string desc = RpcResponseUtil.Desc(resp);
            if (desc == "PlatformAccountHasBinded")//已被绑定
            {
                MessageBox.Confirm(LanguageMgr.Instance.GetValue(desc), () =>
                {
                    SdkMgr.CancelAuthorize(cn.sharesdk.unity3d.PlatformType.Facebook);
                    SdkMgr.Authorize(cn.sharesdk.unity3d.PlatformType.Facebook);
                });
            }
            else
            {
                MessageBox.Prompt(LanguageMgr.Instance.GetValue(desc));
            }
        }

        #region UI事件
        /// <summary>
        /// The null checks let the handler run safely if the event fires without a player or before
        /// controls are cached.
        /// </summary>
        void OnChangePlayerPortrait()
        {
            if (PlayerMgr.Instance.Player != null)
            {
                if (null != portraitImg)
                {
                    portraitImg.sprite = CardSmallAtlas.Instance.GetSprite(PlayerMgr.Instance.Player.Profile.Portrait);
                }
            }
        }

        void OnChangePlayerName()
        {
            if (PlayerMgr.Instance.Player != null)
            {
                if (null != nameInput)
                {
                    nameInput.text = PlayerMgr.Instance.Player.Profile.Name;
                }
            }
        }

        void OnAudioTg()
        {
            SoundMgr.Instance.SoundTurn = audioTg.IsOn;
        }

        void OnMusicTg()
        {
            // Turning music on restarts the "game" background track; turning it off stops whatever
            // is playing.
            SoundMgr.Instance.MusicTurn = musicTg.IsOn;
            if (musicTg.IsOn)
            {
                SoundMgr.Instance.PlayBackGroundMusic("game");
            }
            else
            {
                SoundMgr.Instance.StopBackGroundMusic();
            }
        }

        void OnNotifyTg()
        {
            LocalNotificationMgr.Instance.IsNotificationOn = notifyTg.IsOn;
        }

        void OnCloseBtn()
        {
            DlgUtil.PlayCloseDlg("SettingDlg", back, panel);
        }

        void OnLanguageBtn()
        {
            languagePanel.SetActive(true);
            // The panel is activated before SetData is called on its LanguageCtrlBhr.
            languagePanel.GetComponent<LanguageCtrlBhr>().SetData();
        }

        void OnCodeBtn()
        {
        }

        void OnChangeNameBtn()
        {
            // Checks run in order: empty input, same as current name, then the rename cooldown;
            // only input passing all three is sent.
            MessageBox.InputConfirm(LanguageMgr.Instance.GetValue("InputName"),
                (text) =>
                {
                    if (string.IsNullOrEmpty(text))
                    {
                        WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("InputName"));
                        return;
                    }
                    if (text == PlayerMgr.Instance.Player.Profile.Name)
                    {
                        WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("SameNameTip"));
                        return;
                    }
                    // Times are compared in milliseconds, as the day length of 24*60*60*1000 below
                    // shows.
                    if ((CommonLayer.GetServerTime() - PlayerMgr.Instance.Player.Profile.LastNameTime) < GlobalConst.NameCd)
                    {
                        long seconds = GlobalConst.NameCd - (CommonLayer.GetServerTime() - PlayerMgr.Instance.Player.Profile.LastNameTime);
                        // Example: 90,000,000 ms left gives day 1 and hour 1, so NameInCdT2 shows
                        // one day; 1,800,000 ms left gives day 0 and hour 0, which is raised to 1,
                        // so NameInCdT3 shows one hour.
                        int daySeconds = 24 * 60 * 60 * 1000;
                        int day = (int)(seconds / daySeconds);
                        int hour = (int)(seconds % daySeconds / (60 * 60 * 1000));
                        // Rounds a remainder of under an hour up to one so the tip never shows
                        // zero hours while time remains.
                        if (hour == 0 && seconds > 0)
                        {
                            hour = 1;
                        }
                        string desc = string.Empty;
                        if (day > 0 && hour == 0)
                        {
                            desc = string.Format(LanguageMgr.Instance.GetValue("NameInCdT1"), day, hour);
                        }
                        else if (day > 0)
                        {
                            desc = string.Format(LanguageMgr.Instance.GetValue("NameInCdT2"), day);
                        }
                        else
                        {
                            desc = string.Format(LanguageMgr.Instance.GetValue("NameInCdT3"), hour);
                        }
                        WarningMgr.Instance.WarningTip(desc);
                        return;
                    }
                    Dbase args = new Dbase();
                    args.Add("name", text);
                    // Sends request 1008; on success it shows a tip and tells PlayerMgr through
                    // OnChangeName, and on failure the response itself is passed to WarningTip.
                    GameSession.Instance.SendAsyn(1008, args, (response) =>
                    {
                        if (false == RpcResponseUtil.IsSuccessAll(response))
                        {
                            WarningMgr.Instance.WarningTip(response);
                            return;
                        }
                        WarningMgr.Instance.WarningTip(LanguageMgr.Instance.GetValue("ChangeNameSuccess"));
                        PlayerMgr.Instance.OnChangeName();
                    }, true, 4000, false);
                },
                null);
        }

        void OnPortraitBtn()
        {
            DlgMgr.Instance.OpenDlg("PortraitDlg", DlgGroup.Normal);
        }

        void OnExchangeCodeBtn()
        {
            MessageBox.InputConfirm(LanguageMgr.Instance.GetValue("InputCode"),
                (code) =>
                {
                    // The entered code is passed on without any local check, empty text included.
                    ExchangeCodeMgr.Instance.UseExchangeCode(code);
                },
                null);
        }

        void OnPrivacyBtn()
        {
            // OpenDlg returns the dialog object, which is expected to carry a PrivacyDlg so it can
            // be told it was opened from settings.
            GameObject dlg = DlgMgr.Instance.OpenDlg("PrivacyDlg", DlgGroup.Top);
            dlg.GetComponent<PrivacyDlg>().SetType(OpenPrivacyDlgFrom.Setting);
        }

        /// <summary>
        /// Uses RpcResponseUtil.IsSuccess, unlike the IsSuccessAll checks elsewhere; success
        /// redraws the Facebook buttons and failure goes through the same HandleError path as
        /// binding.
        /// </summary>
        void OnBindAccount(Dbase resp)
        {
            if (RpcResponseUtil.IsSuccess(resp))
            {
                RefreshAccountBtn();
            }
            else
            {
                HandleError(resp);
            }
        }
        #endregion
    }
}
