using System;
using System.Diagnostics;
using System.IO;
using Assets.SimpleAndroidNotifications;
using MileTroServer;
using Swift;
using Swift.Lib;
using UnityEngine;
using Xunit;

namespace MileTro.Tests
{
    // The start, a guest's login and the entry into the world through the player's host: from scene Prepare to the login screen, a new guest
    // logs in against the game-server stand-in (started in-process on a free port, which the channel
    // config of the local patch folder names), names the player and reaches the main screen; a second
    // start with the same saved data comes back to it as the same player.
    public class PlayerTests : IDisposable
    {
        readonly GameServer server;
        readonly string save = GameData.NewFolder();

        public PlayerTests()
        {
            GameData.Load();
            Dbase settings = GameServer.LoadSettings(Path.Combine(AppContext.BaseDirectory, "settings.json"));
            // A new player's hearts (20 of 32) last grew now, so they stay below the maximum.
            settings.QueryDbase("newPlayer").QueryDbase("profile")["lastGetHeartTime"] = TimeUtil.GetTime();
            // Stages 1 to 5 passed: stage 6, the first that the device keeps while it is played, is open.
            settings.QueryDbase("newPlayer").QueryDbase("profile")["currentStage"] = 1005;
            server = new GameServer(settings, AppContext.BaseDirectory);
            int port = server.Start(0);
            string cfg = Path.Combine(save, "LocalPatch", "Configs", "Client");
            Directory.CreateDirectory(cfg);
            File.WriteAllText(Path.Combine(cfg, "ChannelCfg_json.txt"),
                "{\"channel\": \"Local\", \"channelId\": 0, \"servers\": [{\"LoginIp\": \"127.0.0.1\", \"Port\": " + port + "}]}");
            GameQuit.onGameQuit += RefuseQuit;
        }

        public void Dispose()
        {
            GameQuit.onGameQuit -= RefuseQuit;
            if (GameSession.Instance != null)
            {
                GameSession.Instance.Dispose();
            }
            server.Stop();
        }

        /// <summary>GameQuit.Exit ends the process: a quit fails the test instead.</summary>
        static void RefuseQuit()
        {
            throw new InvalidOperationException("the game quit");
        }

        /// <summary>A new start of the program with the saved data of the folder save: a fresh engine world and managers.</summary>
        internal static void StartPlayer(string save)
        {
            PlayerLoop.Reset();
            ResourceLoadMgr.Instance = new ResourceLoadMgr();
            DlgMgr.Instance = new DlgMgr();
            StageMgr.Instance = new StageMgr();
            TriggerMgr.Instance = new TriggerMgr();
            GameSession.onEvBackToLogin = null;
            Host.Start("Prepare", save);
        }

        /// <summary>Runs the player's "wait" until the screen shows the text (or 20 seconds have passed); the screen.</summary>
        static string WaitFor(string text)
        {
            Stopwatch clock = Stopwatch.StartNew();
            string screen = Host.ScreenText();
            while (!screen.Contains(text) && clock.Elapsed.TotalSeconds < 20)
            {
                Host.Run("wait 3");
                screen = Host.ScreenText();
            }
            Assert.True(screen.Contains(text), "no " + text + " on the screen:\n" + screen);
            return screen;
        }

        /// <summary>A first start as a new guest named Tester, up to the main screen; the screen.</summary>
        string NewGuestOnMainScreen()
        {
            StartPlayer(save);
            WaitFor("[LoginDlg] Tap to start");

            Host.Run("click LoginDlg/Back");
            Host.Run("toggle PrivacyDlg/PrivacyCheck");
            Host.Run("click PrivacyDlg/GuestLogin");
            WaitFor("[NamedDlg]");
            Host.Run("type NamedDlg/Input Tester");
            Host.Run("click NamedDlg/ConfirmBtn");
            return WaitFor("[MainTopDlg] Level | 1 |");
        }

        [Fact]
        public void ANewGuestReachesTheMainScreenAndComesBackAsTheSamePlayer()
        {
            string screen = NewGuestOnMainScreen();
            Assert.Contains("Coin | 500 |", screen);
            Assert.Contains("[MainDlg] Settings | Cards |", screen);
            Assert.DoesNotContain("[LoginDlg]", screen);
            string guid = PlayerMgr.Instance.Player.Guid;

            GameSession.Instance.Dispose();
            StartPlayer(save);
            WaitFor("[LoginDlg]");
            Host.Run("click LoginDlg/Back");
            screen = WaitFor("[MainTopDlg]");

            Assert.DoesNotContain("[PrivacyDlg]", screen);
            Assert.DoesNotContain("[NamedDlg]", screen);
            Assert.Equal(guid, PlayerMgr.Instance.Player.Guid);
            Assert.Equal("Tester", PlayerMgr.Instance.Player.Profile.Name);
        }

        // The app goes to the background on the main screen with hearts below the maximum: the
        // hearts-full reminder is scheduled, and cancelled when it comes back.
        [Fact]
        public void APauseSchedulesTheHeartReminderAndAResumeCancelsIt()
        {
            NewGuestOnMainScreen();
            string heartsFull = LanguageMgr.Instance.GetValue("HeartIsFull");

            Host.Run("pause");
            Assert.True(Game.IsInBackGround);
            Assert.Contains(NotificationManager.Requested, n => n.Message == heartsFull && n.Delay.TotalSeconds > 0);

            Host.Run("resume");
            Assert.False(Game.IsInBackGround);
            Assert.Empty(NotificationManager.Requested);
        }

        // The player quits in the middle of a combat on a stage that the device keeps: the next start
        // offers it back, and it goes on from its saved moves and board.
        [Fact]
        public void ACombatQuitMidwayIsOfferedBackAtTheNextStartAndGoesOn()
        {
            NewGuestOnMainScreen();
            MapMgr.Instance.GetFlagScript(6).OpenStageViewDlg();
            Host.Run("click StageViewDlg/Bottom/StartBtn");
            WaitFor("[board]");
            if (Host.ScreenText().Contains("[EffectDescDlg]"))
                Host.Run("click EffectDescDlg/ContentBack/BackBtn");
            foreach (string key in new[] { "UpArrow", "LeftArrow", "DownArrow", "RightArrow" })
                Host.Run("key " + key);
            // The last move ends and the combat is kept on the device (CLocalDataUtil's key of a
            // campaign combat): the kept moves are the combat's.
            string kept = Global.LoginAccount + "_lcdk_1";
            string moveList = CombatMgr.Instance.CFCombat.ExportOperate().ToString();
            moveList = moveList.Substring(moveList.IndexOf(",\"oper\":"));
            Stopwatch clock = Stopwatch.StartNew();
            while (!PlayerPrefs.GetString(kept, "").EndsWith(moveList) && clock.Elapsed.TotalSeconds < 20)
                Host.Run("wait 3");
            int moves = CombatMgr.Instance.CFCombat.Cob.TotalMoveCount;
            Assert.True(moves > 0, "no move was taken");
            string board = Board(WaitFor("Moves left | " + (30 - moves) + " |"));

            GameSession.Instance.Dispose();
            StartPlayer(save);
            WaitFor("[LoginDlg]");
            Host.Run("click LoginDlg/Back");
            WaitFor("[ConfirmDlg] " + LanguageMgr.Instance.GetValue("LastCombatTip"));
            Host.Run("click ConfirmDlg/ContentBack/Confirm/CfmCfmBtn");
            WaitFor("Moves left | " + (30 - moves) + " |");
            string screen = WaitFor("[board]");

            Assert.Equal(board, Board(screen));
            Assert.Equal(1006, CombatMgr.Instance.CFCombat.Cob.StageInfo.id);
            Assert.True(CombatMgr.Instance.CFCombat.Cob.IsRunning);
        }

        static string Board(string screen)
        {
            return string.Join("\n", Array.FindAll(screen.Split('\n'), l => l.StartsWith("[board]")));
        }
    }
}
