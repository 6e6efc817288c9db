using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Ixvera.Gs;
using MileTroServer;
using Swift.Lib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

namespace MileTro.Tests
{
    // The login screen (and the version check's too-old client), the session and its
    // re-login, naming the player and going back to login, against the game-server stand-in
    // started in-process on a free port of 127.0.0.1. Replies come in on engine frames. The
    // helpers that start the program and enter its world serve ClientCombatTests too.
    public class SessionTests : IDisposable
    {
        readonly GameServer server;
        readonly int port;
        LoginDlg login;
        bool completed;

        public SessionTests()
        {
            GameData.Load();
            server = new GameServer(GameServer.LoadSettings(Path.Combine(AppContext.BaseDirectory, "settings.json")), AppContext.BaseDirectory);
            port = server.Start(0);
            GameQuit.onGameQuit += RefuseQuit;
        }

        public void Dispose()
        {
            GameQuit.onGameQuit -= RefuseQuit;
            GameSession.onEvStartRelogin = null;
            GameSession.onEvEndReloginSucc = null;
            EndSession();
            server.Stop();
        }

        /// <summary>GameQuit.Exit ends the process: a quit stops there, as an error, and the test run goes on.</summary>
        static void RefuseQuit()
        {
            throw new InvalidOperationException("the game quit");
        }

        /// <summary>
        /// The Startup scene as the program loads it, with the channel's server on the given port;
        /// the login screen InitStage.Begin opened. The managers' statics start as in a new process.
        /// </summary>
        internal static LoginDlg OpenGame(int port)
        {
            ResourceLoadMgr.Instance = new ResourceLoadMgr();
            DlgMgr.Instance = new DlgMgr();
            StageMgr.Instance = new StageMgr();
            TriggerMgr.Instance = new TriggerMgr();
            TutorialMgr.Instance = new TutorialMgr();
            while (MessageDispatcher.executors.ContainsKey(7103))
            {
                StageRankMgr.Intance.Dispose();  // its push handlers, registered on each entry to the world
            }
            GameSession.onEvBackToLogin = null;
            Channel.Instance.InitChannelCfg();
            Channel.Instance.Servers[0].Port = port;
            GameObject scene = Resources.Load<GameObject>("Views/StartupScene");
            Object.Instantiate(scene).name = scene.name;
            PlayerLoop.RunFrame(1f / 30f);
            return Dlg("LoginDlg").GetComponent<LoginDlg>();
        }

        /// <summary>The login screen, with its completion seen by the test instead of InitStage.</summary>
        void StartGame()
        {
            login = OpenGame(port);
            login.Setup(true);
            completed = false;
            login.onComplete = () => completed = true;
            PlayerLoop.RunFrame(1f / 30f);
        }

        /// <summary>
        /// A first run through the program's own flow: the new guest logs in, names itself, and
        /// InitStage enters the world; returns on the main screen.
        /// </summary>
        internal static void EnterWorldAsNewGuest(int port, string name)
        {
            OpenGame(port);
            TapStartAsNewGuest();
            Assert.True(Frames(() => Dlg("NamedDlg") != null), "not logged in: " + Prompted());
            Name(name);
            Assert.True(Frames(InMainScreen, 20), "the world was not entered: " + Prompted());
        }

        internal static bool InMainScreen()
        {
            return Dlg("MainDlg") != null && Dlg("ChangeSceneDlg") == null && StageMgr.Instance.GetStage(StageType.Main).IsEnable();
        }

        /// <summary>The session's end as the way back to login does it (StageMgr).</summary>
        static void EndSession()
        {
            if (GameSession.Instance != null)
            {
                GameSession.Instance.Dispose();
            }
            SessionMgr.Instance.Dispose();
        }

        /// <summary>
        /// Runs engine frames, each as long as the real time it took, until the condition holds or
        /// the given seconds have passed.
        /// </summary>
        internal static bool Frames(Func<bool> until, double seconds = 10)
        {
            Stopwatch clock = Stopwatch.StartNew();
            double last = 0;
            while (!until())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    return false;
                }
                Thread.Sleep(5);
                double now = clock.Elapsed.TotalSeconds;
                PlayerLoop.RunFrame((float)(now - last));
                last = now;
            }
            return true;
        }

        internal static GameObject Dlg(string name)
        {
            GameObject go = DlgMgr.Instance.FindDlg(name);
            return go != null && go.activeInHierarchy ? go : null;
        }

        internal static void Click(GameObject dlg, string path)
        {
            GameObject target = dlg.transform.Find(path).gameObject;
            Button button = target.GetComponent<Button>();
            if (button != null)
            {
                button.onClick.Invoke();
            }
            else
            {
                ExecuteEvents.ExecuteHierarchy(target, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
            }
        }

        /// <summary>The text of the message box on screen, or null.</summary>
        internal static string Prompted()
        {
            GameObject box = Dlg("ConfirmDlg");
            if (box == null)
            {
                return null;
            }
            foreach (string path in new string[] { "ContentBack/Tip/TipContent", "ContentBack/Confirm/CfmContent" })
            {
                Transform text = box.transform.Find(path);
                if (text.gameObject.activeInHierarchy)
                {
                    return text.GetComponent<Text>().text;
                }
            }
            return null;
        }

        static string Text(string key)
        {
            return LanguageMgr.Instance.GetValue(key);
        }

        /// <summary>A first run: the login screen's tap, the privacy consent, the guest button.</summary>
        static void TapStartAsNewGuest()
        {
            Click(Dlg("LoginDlg"), "Back");
            GameObject privacy = Dlg("PrivacyDlg");
            Assert.NotNull(privacy);
            privacy.transform.Find("PrivacyCheck").GetComponent<Toggle>().isOn = true;
            Click(privacy, "GuestLogin");
        }

        void LogInAsNewGuest()
        {
            StartGame();
            TapStartAsNewGuest();
            Assert.True(Frames(() => Dlg("NamedDlg") != null), "not logged in: " + Prompted());
        }

        static void Name(string name)
        {
            GameObject dlg = Dlg("NamedDlg");
            dlg.transform.Find("Input").GetComponent<InputField>().text = name;
            Click(dlg, "ConfirmBtn");
            Frames(() => Dlg("NamedDlg") == null || Prompted() != null);
        }

        [Fact]
        public void ANewGuestLogsInFromTheLoginScreen()
        {
            LogInAsNewGuest();

            // 1000 gave the account and ticket, 1002 the new player from the server's settings.
            PlayerData player = PlayerMgr.Instance.Player;
            Assert.NotNull(GameSession.Instance);
            Assert.False(string.IsNullOrEmpty(player.Guid));
            Assert.Equal(500, player.Profile.Coin);
            Assert.NotNull(player.Cards.Query("1001"));
            Dbase loginData = PlayerMgr.Instance.LoginData;
            Assert.Equal(player.Guid, loginData.QueryString("guid"));
            Assert.StartsWith("d_", loginData.QueryString("account"));
            Assert.False(string.IsNullOrEmpty(loginData.QueryString("ticket")));
            Assert.Equal(loginData.QueryString("account"), PlayerPrefs.GetString("loginAccount"));
            Assert.Equal(1, PlayerPrefs.GetInt("isAgreePricy"));
            Assert.False(completed);
        }

        [Fact]
        public void TheNewPlayerNamesItselfAndTheLoginCompletes()
        {
            LogInAsNewGuest();

            Name("Neo");

            Assert.Null(Dlg("NamedDlg"));
            Assert.Equal("Neo", PlayerMgr.Instance.Player.Profile.Name);
            Assert.True(Frames(() => completed));
        }

        [Fact]
        public void TheSameAccountLogsBackInWithItsStateAfterARestart()
        {
            LogInAsNewGuest();
            Name("Trinity");
            string guid = PlayerMgr.Instance.Player.Guid;

            // The program ends and starts again with its saved data.
            EndSession();
            string saved = Application.persistentDataPath;
            PlayerLoop.Reset();
            Application.persistentDataPath = saved;
            StartGame();
            Click(login.gameObject, "Back");

            Assert.True(Frames(() => completed), "not logged in: " + Prompted());
            Assert.Null(Dlg("PrivacyDlg"));
            Assert.Null(Dlg("NamedDlg"));
            Assert.Equal(guid, PlayerMgr.Instance.Player.Guid);
            Assert.Equal("Trinity", PlayerMgr.Instance.Player.Profile.Name);
        }

        [Fact]
        public void ADroppedConnectionLogsInAgainAndSendsTheWaitingRequest()
        {
            LogInAsNewGuest();
            PlayerData before = PlayerMgr.Instance.Player;
            string ticket = PlayerMgr.Instance.LoginData.QueryString("ticket");
            bool started = false;
            bool succeeded = false;
            GameSession.onEvStartRelogin = () => started = true;
            GameSession.onEvEndReloginSucc = () => succeeded = true;

            GameSession.Instance.DebugDestoryCurClient();
            Assert.True(started);
            Name("Morpheus");

            Assert.True(succeeded);
            Assert.Null(Dlg("NamedDlg"));
            Assert.NotSame(before, PlayerMgr.Instance.Player);
            Assert.Equal(before.Guid, PlayerMgr.Instance.Player.Guid);
            Assert.Equal("Morpheus", PlayerMgr.Instance.Player.Profile.Name);
            Assert.NotEqual(ticket, PlayerMgr.Instance.LoginData.QueryString("ticket"));
        }

        [Fact]
        public void AKickGoesBackToTheLoginScreenWithTheReason()
        {
            EnterWorldAsNewGuest(port, "Neo");
            Assert.Null(Dlg("LoginDlg"));
            string reason = null;
            GameSession.onEvBackToLogin += r => reason = r;

            Assert.True(server.Kick(PlayerMgr.Instance.LoginData.QueryString("account"), "Server maintenance"));

            Assert.True(Frames(() => reason != null));
            Assert.Equal("Server maintenance", reason);
            // StageMgr's way back: the session, its player and the world are gone, the login screen is back.
            Assert.True(Frames(() => Dlg("LoginDlg") != null && Dlg("ChangeSceneDlg") == null), "not back at the login screen");
            Assert.Null(GameSession.Instance);
            Assert.Null(PlayerMgr.Instance.Player);
            Assert.Null(Dlg("MainDlg"));
            Assert.Null(Dlg("MainTopDlg"));
            Assert.Equal("Server maintenance", Prompted());
        }

        [Fact]
        public void AServerDownIsPromptedAtLoginAndEndsASession()
        {
            // At the login screen: the version config cannot be fetched, retry is offered.
            server.Stop();
            StartGame();
            TapStartAsNewGuest();
            Assert.True(Frames(() => Prompted() != null));
            Assert.Equal(Text("PrepareRes14") + Text("PrepareRes15"), Prompted());
            Assert.Null(GameSession.Instance);

            // Retried once the server is back, the login goes on.
            server.Start(port);
            Click(Dlg("ConfirmDlg"), "ContentBack/Confirm/CfmCfmBtn");
            Assert.True(Frames(() => Dlg("NamedDlg") != null), "not logged in: " + Prompted());

            // In a session: the re-login finds no server and goes back to login.
            server.Stop();
            Assert.True(Frames(() => GameSession.Instance == null));
            Assert.Equal(Text("ConnectRes5"), Prompted());
        }

        [Fact]
        public void BadNamesAreRefusedAndTheNameDialogStays()
        {
            LogInAsNewGuest();
            Name("Taken");
            EndSession();
            PlayerPrefs.DeleteKey("loginAccount");  // another device, another guest
            LogInAsNewGuest();

            // The shared name rules, checked before anything is sent.
            Name("a b");
            string spaced = "a b";
            Assert.Equal(NamedUtil.CheckNameValid(ref spaced, 12), Prompted());
            Click(Dlg("ConfirmDlg"), "ContentBack/Tip/TipCfmBtn");
            // The server's refusal.
            Name("Taken");
            Assert.Equal(Text("NameRepeated"), Prompted());

            Assert.NotNull(Dlg("NamedDlg"));
            Assert.Equal(string.Empty, PlayerMgr.Instance.Player.Profile.Name ?? string.Empty);
            Assert.False(completed);
        }

        [Fact]
        public void AClientTooOldIsToldToDownloadAndEitherButtonQuits()
        {
            server.Settings["clientVersion"] = "9.0.1231.a";  // newer, with no patch path to it
            StartGame();
            TapStartAsNewGuest();

            Assert.True(Frames(() => Prompted() != null));
            Assert.Equal(Text("PrepareRes20"), Prompted());
            // Download opens the official site and quits, cancel quits (the first quit would end the process).
            GameObject box = Dlg("ConfirmDlg");
            Exception quit = Record.Exception(() => Click(box, "ContentBack/Confirm/CfmCfmBtn"));
            Assert.Equal("the game quit", quit == null ? null : quit.Message);
            Assert.Equal(Global.OfficialDownloadUrl, Application.lastOpenedURL);
            Assert.NotEmpty(Application.lastOpenedURL);
            quit = Record.Exception(() => Click(box, "ContentBack/Confirm/CfmCanBtn"));
            Assert.Equal("the game quit", quit == null ? null : quit.Message);
        }
    }
}
