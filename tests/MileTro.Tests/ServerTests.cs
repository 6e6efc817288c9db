using System;
using System.IO;
using Ixvera.Common;
using Ixvera.Gs;
using MileTroServer;
using Swift;
using Swift.Lib;
using UnityEngine;
using Xunit;
using COD = Mer.COD;

namespace MileTro.Tests
{
    // The game-server stand-in's records of a finished combat and of a session (jobs 9, 12, 24): a
    // guest logs in with the program's own login (AsynLoginRequest, GameSession) against the
    // stand-in in-process and sends the requests the client sends; the replies and the player the
    // stand-in keeps are checked.
    public class ServerTests : IDisposable
    {
        readonly GameServer server;
        readonly int port;
        readonly string name = "server_" + System.Guid.NewGuid().ToString("N");
        Account account;
        Dbase loginReply;

        public ServerTests()
        {
            GameData.Load();
            server = new GameServer(GameServer.LoadSettings(Path.Combine(AppContext.BaseDirectory, "settings.json")), GameData.NewFolder());
            GameServer.Handler login = server.GetHandler(1002);
            server.Register(1002, (session, args) =>
            {
                loginReply = login(session, args);
                account = session.Account;
                return loginReply;
            });
            port = server.Start(0);
            new GameObject("Startup").AddComponent<Startup>();
        }

        public void Dispose()
        {
            EndSession();
            server.Stop();
        }

        /// <summary>The guest logs in (1000, 1002) and gets a session; returns the player of the reply.</summary>
        PlayerData Login()
        {
            var request = new AsynLoginRequest(name, string.Empty, 0, null, "127.0.0.1", port, r => { });
            request.Start();
            Assert.True(Pump(() => request.LoginResult != AsynLoginRequest.PROCESSING) && request.LoginResult == AsynLoginRequest.SUCC, "login: " + request.CurErrDesc);
            new GameSession(request.CurClient);
            return new PlayerData(loginReply);
        }

        static void EndSession()
        {
            if (GameSession.Instance != null)
            {
                GameSession.Instance.Dispose();
            }
            SessionMgr.Instance.Dispose();
        }

        static Dbase Send(ushort id, Dbase args)
        {
            Dbase reply = null;
            GameSession.Instance.SendAsyn(id, args, r => reply = r);
            Assert.True(Pump(() => reply != null), "no reply to " + id);
            return reply;
        }

        static bool Pump(Func<bool> done)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(10);
            while (!done() && DateTime.UtcNow < end)
            {
                PlayerLoop.RunFrame(0.02f);
                System.Threading.Thread.Sleep(5);
            }
            return done();
        }

        PlayerData Stored
        {
            get { return new PlayerData(account.Player); }
        }

        /// <summary>A combat started (4100) and won as the GM's quick win sends it (4101); returns the finish's reply.</summary>
        static Dbase Win(COD.CombatType type, int stage)
        {
            Dbase start = Send(CombatMgr.C2GS_StartCombat, new Dbase("type", (int)type, "stage", stage));
            Assert.True(start.QueryInt("errType") == 0, "start: " + start);
            Dbase finish = Send(CombatMgr.C2GS_FinishCombat, new Dbase("cGuid", start.QueryDbase("server").QueryInt("cGuid"),
                "type", (int)type, "stage", stage, "win", true, "score", 8, "quickWin", true));
            Assert.True(finish.QueryInt("errType") == 0, "finish: " + finish);
            return finish;
        }

        static string Error(COD.CombatType type, int stage)
        {
            return Send(CombatMgr.C2GS_StartCombat, new Dbase("type", (int)type, "stage", stage)).QueryString("errDesc");
        }

        [Fact]
        public void AWonStageComesWholeWithItsCardDropsAndIsWonAgain()
        {
            Login();
            for (int win = 1; win <= 2; win++)
            {
                Dbase record = null;
                foreach (Dbase extra in Win(COD.CombatType.Campaign, 1001).QueryDbaseArray("extraResponse"))
                {
                    Dbase para = extra.QueryDbase("para1");
                    if (para.QueryString("key") == "stage")
                    {
                        record = para.QueryDbase("data").QueryDbase("1001");
                    }
                }
                Assert.Equal(GlobalConst.GetCardMaxTimes - win, record.QueryInt("getCardsTimes"));
                Assert.True(record.QueryLong("refreshTime") > 0);
                Assert.Equal(8, record.QueryInt("bestScore"));
            }
        }

        [Fact]
        public void ASurviveWinKeepsTheProgressAndGivesThePoolsReward()
        {
            int coin = Login().Profile.Coin;
            Assert.Equal("StageLocked", Error(COD.CombatType.Survive, 4002));
            Dbase result = Win(COD.CombatType.Survive, 4001).QueryDbase("result");

            PlayerData player = Stored;
            Assert.Equal(4001, player.Profile.CurrentStageSurvive);
            Assert.Equal(1, player.Profile.SurviveTimes);
            Dbase coinReward = Array.Find(result.QueryDbaseArray("reward"), r => r.QueryInt("type") == (int)BonusType.Coin);
            Assert.InRange(coinReward.QueryInt("num"), 100, 150);  // bonus pool 1, band 1 (bonusCount 1)
            Assert.Equal(coin + coinReward.QueryInt("num"), player.Profile.Coin);
            Assert.Equal("StageLocked", Error(COD.CombatType.Survive, 4001));

            account.Player.QueryDbase("profile")["surviveTimes"] = GlobalConst.MAX_SURVIVE_MODE_TIMES;
            Assert.Equal("SurviveTimesOver", Error(COD.CombatType.Survive, 4002));
        }

        [Fact]
        public void ASecondLoginTheSameDayFindsTheDayAlreadySignedIntoTheSignDialog()
        {
            PlayerData first = Login();
            Assert.False(first.Profile.HasOpenSign);
            Assert.Equal(0, first.Profile.LastOfflineTime);
            EndSession();
            Assert.True(Pump(() => account.Session == null), "the session did not end");

            PlayerData second = Login();
            Assert.True(TimeUtil.IsSameDay(second.Profile.LastOfflineTime * 1000L, TimeUtil.GetTime()));
            Assert.True(second.Profile.HasOpenSign);
        }
    }
}
