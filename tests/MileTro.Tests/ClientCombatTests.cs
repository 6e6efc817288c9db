using System;
using System.Collections.Generic;
using System.IO;
using Ixvera.Common;
using Ixvera.Gs;
using MileTroServer;
using Swift.Lib;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static MileTro.Tests.SessionTests;

namespace MileTro.Tests
{
    // Campaign and challenge combats, their replays and a sweep on the client: a new guest enters the world through the program's own
    // start (SessionTests' helpers), then combats go through CombatMgr and the combat view CFCombat
    // against the game-server stand-in in-process, which checks each finished combat by playing
    // its record again. Each combat's seed is the test's (the stand-in's start reply, which is also
    // the combat it holds, gets it), so that the swipes below win or lose as chosen.
    public class ClientCombatTests : IDisposable
    {
        const int WinningSeed = 10, LosingSeed = 1, ChallengeSeed = 2, BoughtSeed = 4;

        readonly GameServer server;
        readonly int port;
        readonly List<string> thrown = new List<string>();
        readonly List<Dbase> replies = new List<Dbase>();
        int seed;
        Account account;

        public ClientCombatTests()
        {
            GameData.Load();
            server = new GameServer(GameServer.LoadSettings(Path.Combine(AppContext.BaseDirectory, "settings.json")), AppContext.BaseDirectory);
            GameServer.Handler login = server.GetHandler(1002);
            server.Register(1002, (session, args) =>
            {
                Dbase reply = login(session, args);
                account = session.Account;
                return reply;
            });
            GameServer.Handler start = server.GetHandler(CombatMgr.C2GS_StartCombat);
            server.Register(CombatMgr.C2GS_StartCombat, (session, args) =>
            {
                Dbase reply = start(session, args);
                Dbase combat = reply.QueryDbase("server");
                if (combat != null)
                {
                    combat["seed"] = seed;
                }
                return reply;
            });
            port = server.Start(0);
            Application.logMessageReceived += OnLog;
            GameSession.onReceivedResponse += OnReply;
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            GameSession.onReceivedResponse -= OnReply;
            if (GameSession.Instance != null)
            {
                GameSession.Instance.Dispose();
            }
            server.Stop();
        }

        void OnLog(string text, string stack, LogType type)
        {
            if (type == LogType.Exception)
            {
                thrown.Add(text + "\n" + stack);
            }
        }

        void OnReply(Dbase reply)
        {
            replies.Add(reply);
        }

        static CFCombat CF
        {
            get { return CombatMgr.Instance.CFCombat; }
        }

        /// <summary>The player as the server keeps it.</summary>
        PlayerData Stored()
        {
            return new PlayerData(account.Player);
        }

        /// <summary>The program went on without an exception (the engine logs those of scripts and stops their step).</summary>
        void NothingThrown()
        {
            Assert.True(thrown.Count == 0, "thrown: " + string.Join(" | ", thrown));
        }

        static Combat Started()
        {
            Assert.True(Frames(() => CF.Cob != null && CF.Cob.IsRunning && Dlg("ChangeSceneDlg") == null), "the combat did not start");
            return CF.Cob;
        }

        /// <summary>
        /// Swipes, as the player does, the first way (in turn, one further each swipe) that moves
        /// something, each once the combat takes swipes, until the condition holds.
        /// </summary>
        static void Play(Combat cob, Func<bool> until)
        {
            for (int turn = 0; !until(); turn++)
            {
                Assert.True(Frames(() => CF.CanMove() || until()), "the combat holds");
                int moves = cob.TotalMoveCount;
                for (int k = 0; k < 4 && !until(); k++)
                {
                    int dir = (turn + k) % 4 + 1;
                    if (cob.CanMove(dir))
                    {
                        CF.Move(dir);
                        Assert.True(Frames(() => cob.TotalMoveCount != moves || until()), "the swipe was not taken");
                        break;
                    }
                }
            }
        }

        /// <summary>The map's flag of that stage number tapped: the stage's dialog.</summary>
        static GameObject OpenStage(int number)
        {
            MapMgr.Instance.GetFlagScript(number).OpenStageViewDlg();
            GameObject dlg = Dlg("StageViewDlg");
            Assert.True(dlg != null, "no stage dialog: " + Warned());
            return dlg;
        }

        /// <summary>
        /// Stage 1001 started from its dialog and won; waits for the server's reply to its end and
        /// returns it ("result").
        /// </summary>
        Dbase WinStage1001(out Combat cob)
        {
            seed = WinningSeed;
            Click(OpenStage(1), "Bottom/StartBtn");
            cob = Started();
            Combat played = cob;
            Play(cob, () => played.IsEnd);
            Assert.True(cob.Result.IsWin, "stage 1001 lost with seed " + seed);
            Assert.True(Frames(() => replies.Exists(r => r.ContainsKey("result"))), "no reply to the combat's end");
            return replies.Find(r => r.ContainsKey("result")).QueryDbase("result");
        }

        /// <summary>Back to the main screen as the win dialog's button does it.</summary>
        static void LeaveCombat(Dbase result)
        {
            bool left = false;
            CombatMgr.Instance.LeaveCombat(new Dbase("combat", result), () => left = true);
            Assert.True(Frames(() => left && InMainScreen()), "not back on the main screen");
            Assert.Null(CF.Cob);
        }

        [Fact]
        public void ACampaignStageWonByMovesIsRewardedOnTheServerAndThePlayer()
        {
            EnterWorldAsNewGuest(port, "Neo");
            PlayerData player = PlayerMgr.Instance.Player;
            player.Profile.UpdateHeart();
            int heart = player.Profile.Heart;
            int coin = player.Profile.Coin, gem = player.Profile.GemTotal, exp = player.Profile.Exp, level = player.Profile.Level;

            Combat cob;
            Dbase result = WinStage1001(out cob);

            // The server played the record again to the same end; the stage's record is kept and
            // the rewards it answered are given, the same on both sides.
            Assert.True(result.QueryBoolean("win"));
            Assert.Equal(cob.GetScore(), result.QueryInt("score"));
            Assert.True(result.QueryBoolean("isPassLatest"));
            foreach (PlayerData p in new PlayerData[] { player, Stored() })
            {
                Assert.Equal(heart - 5, p.Profile.Heart);
                Assert.Null(p.Profile.CurCombat);
                Assert.Equal(1001, p.Profile.CurrentStage);
                Assert.Equal(cob.GetScore(), p.GetStageData(1001).BestScore);
                Assert.Equal(CombatUtil.CalcStar(1001, cob.GetScore()), p.GetStageData(1001).BestStar);
                Assert.Equal(coin + Given(result, BonusType.Coin), p.Profile.Coin);
                Assert.Equal(gem + Given(result, BonusType.Gem), p.Profile.GemTotal);
                // Exp past a level's need moves the player up a level and starts over.
                int total = p.Profile.Exp;
                for (int l = level; l < p.Profile.Level; l++)
                    total += GlobalConst.GetNextLevelExp(l);
                Assert.Equal(exp + Given(result, BonusType.Exp), total);
            }

            LeaveCombat(result);
            NothingThrown();
        }

        /// <summary>The amount of the rewards of that type in a combat's result.</summary>
        static int Given(Dbase result, BonusType type)
        {
            int sum = 0;
            foreach (Dbase reward in result.QueryDbaseArray("reward"))
            {
                if (reward.QueryInt("type") == (int)type)
                {
                    sum += reward.QueryInt("num");
                }
            }
            return sum;
        }

        [Fact]
        public void AMoveWithAComboShowsTheComboLabelAndTheElementIconItsHelp()
        {
            EnterWorldAsNewGuest(port, "Neo");
            seed = WinningSeed;
            Click(OpenStage(1), "Bottom/StartBtn");
            Combat cob = Started();

            // The monster's element icon opens the help bubble at the icon, on the combat's canvas.
            Click(CF.gameObject, "StaticCanvas/EffectContainer/PropImg");
            Assert.Equal(LanguageMgr.Instance.GetValue("Property_Fire"), Dlg("HelpDlg").GetComponent<UICtrlPair>().GetCtrlComponent<Text>("Desc").text);

            Play(cob, () => cob.Prop.MaxCombo > 0);

            int combo = cob.Prop.MaxCombo;
            string shown = string.Format(LanguageMgr.Instance.GetValue("Comb"), combo, CombatUtil.SafeAccessArray(GlobalConst.ComboDamageAmp, combo));
            Assert.True(Frames(() => Array.Exists(CF.GetComponentsInChildren<ComboLabelBhr>(),
                label => label.GetComponent<Text>().text == shown)), "no combo label " + shown);
            NothingThrown();
        }

        [Fact]
        public void ALostCampaignStageIsGivenUpFromTheDefeatDialog()
        {
            EnterWorldAsNewGuest(port, "Neo");
            PlayerData player = PlayerMgr.Instance.Player;
            player.Profile.UpdateHeart();
            int heart = player.Profile.Heart;
            seed = LosingSeed;
            Click(OpenStage(1), "Bottom/StartBtn");
            Combat cob = Started();

            Play(cob, () => cob.IsEnd);

            Assert.False(cob.Result.IsWin, "stage 1001 won with seed " + seed);
            Assert.Equal(0, cob.LeftRound);
            // A lost campaign stage is not sent: the lost dialog comes, then the defeat dialog,
            // and the server still holds the combat.
            Assert.True(Frames(() => Dlg("CombatLostDlg") != null), "no lost dialog: " + string.Join(" | ", thrown));
            Click(Dlg("CombatLostDlg"), "ReturnBtn");
            Assert.NotNull(Dlg("CombatUpgradeDlg"));
            Assert.False(replies.Exists(r => r.ContainsKey("result")));
            Assert.NotNull(Stored().Profile.CurCombat);

            // The defeat dialog's "upgrade the sword": given up as lost, then the talent screen.
            Click(Dlg("CombatUpgradeDlg"), "Item1");
            Assert.True(Frames(() => CF.Cob == null && Dlg("TalentInfoDlg") != null), "the talent screen did not open");
            PlayerData stored = Stored();
            foreach (PlayerData p in new PlayerData[] { player, stored })
            {
                Assert.Null(p.Profile.CurCombat);
                Assert.Equal(heart - 5, p.Profile.Heart);
                Assert.Equal(1000, p.Profile.CurrentStage);
                Assert.Null(p.GetStageData(1001));
            }
            NothingThrown();
        }

        [Fact]
        public void ALostCampaignStageBoughtOnWithGemsIsWonAndTheServerTakesTheGems()
        {
            EnterWorldAsNewGuest(port, "Neo");
            PlayerData player = PlayerMgr.Instance.Player;
            int gem = player.Profile.GemTotal;
            seed = BoughtSeed;
            Click(OpenStage(1), "Bottom/StartBtn");
            Combat cob = Started();
            Play(cob, () => cob.IsEnd);
            Assert.True(Frames(() => Dlg("CombatLostDlg") != null), "no lost dialog with seed " + seed);

            // The lost dialog's buy: more moves, and the combat goes on to a win.
            Click(Dlg("CombatLostDlg"), "BuyBtn");
            Assert.Null(Dlg("CombatLostDlg"));
            Assert.Equal(GlobalConst.Combat_Buy_Round_Count, cob.LeftRound);
            Play(cob, () => cob.IsEnd);
            Assert.True(cob.Result.IsWin, "lost after the purchase with seed " + seed);

            // The server's replay of the record, with its purchase, won as well; it took the gems.
            Assert.True(Frames(() => replies.Exists(r => r.ContainsKey("result"))), "no reply to the combat's end");
            Dbase result = replies.Find(r => r.ContainsKey("result")).QueryDbase("result");
            Assert.True(result.QueryBoolean("win"));
            foreach (PlayerData p in new PlayerData[] { player, Stored() })
            {
                Assert.Equal(gem - GlobalConst.Combat_Buy_Limit_Cost + Given(result, BonusType.Gem), p.Profile.GemTotal);
            }
            NothingThrown();
        }

        [Fact]
        public void APieceIsStoredAndTakenBackWithTheMagicBoxsCooldown()
        {
            // The new player's magic box is at level 2: the slot waits ReplaceCD - 2 moves after a use.
            server.Settings.QueryDbase("newPlayer")["talents"] = Dbase.RestoreJson("{\"2\": {\"level\": 2}}");
            EnterWorldAsNewGuest(port, "Neo");
            seed = WinningSeed;
            Click(OpenStage(1), "Bottom/StartBtn");
            Combat cob = Started();
            CBlock piece = Array.Find(Array.ConvertAll(CF.map.Blocks, row => Array.Find(row, b => !b.Data.IsEmpty)), b => b != null);
            string key = CCombatUtil.GetElementResKey(piece.Data);

            // The slot tapped, then the piece: it goes into the slot.
            Click(CF.gameObject, "StoreSlot");
            Tap(piece);
            Assert.True(Frames(() => CF.storePiece.text == key), "not stored: " + CF.storePiece.text);
            Assert.True(piece.Data.IsEmpty);
            Assert.Equal((GlobalConst.ReplaceCD - 2).ToString(), CF.storeCd.text);

            // One move later the slot is ready, and the stored piece comes back onto an empty cell.
            Play(cob, () => cob.TotalMoveCount > 0);
            Assert.True(Frames(() => cob.IsReplaceReady && CF.storeCd.text == ""), "the slot stays in its cooldown");
            CBlock empty = Array.Find(Array.ConvertAll(CF.map.Blocks, row => Array.Find(row, b => b.Data.IsEmpty)), b => b != null);
            Click(CF.gameObject, "StoreSlot");
            Tap(empty);
            Assert.True(Frames(() => CF.storePiece.text == ""), "not taken back");
            Assert.Equal(key, CCombatUtil.GetElementResKey(empty.Data));
            Assert.True(Frames(() => null != empty.Element && empty.Element.ElementKey == key), "the piece is not shown on its cell");
            NothingThrown();
        }

        /// <summary>A tap on a cell of the board (its background that is shown).</summary>
        static void Tap(CBlock block)
        {
            Transform back = block.transform.Find("BigBack");
            if (!back.gameObject.activeInHierarchy)
            {
                back = block.transform.Find("SmallBack");
            }
            ExecuteEvents.ExecuteHierarchy(back.gameObject, new PointerEventData(EventSystem.current), ExecuteEvents.pointerClickHandler);
        }

        [Fact]
        public void AChallengeGoesOnToItsNextSubStageOnceTheServerTakesIt()
        {
            EnterWorldAsNewGuest(port, "Neo");
            // ChallengeDlg's start button: the challenge of stage number 1 by its last floor's id.
            List<StageInfo> floors = ConfigMgr.Instance.GetChallengeStage(1);
            seed = ChallengeSeed;
            Assert.Equal(string.Empty, CombatMgr.Instance.StartChallenge(floors[floors.Count - 1].id, null));
            Combat cob = Started();
            Assert.Equal(floors[0].id, cob.StageInfo.id);
            int leftRound = -1, upgrades = -1;
            var onChangeStage = cob.onChangeStage;
            cob.onChangeStage = (left, upgraded) =>
            {
                leftRound = left;
                upgrades = upgraded.Count;
                onChangeStage(left, upgraded);
            };

            Play(cob, () => cob.IsEnd || cob.IsSuspend || cob.SubStage > 0);

            // The first floor's monster is beaten: the combat holds until the server (4102) names the next.
            Assert.False(cob.IsEnd, "the challenge's first floor lost with seed " + seed);
            Assert.True(Frames(() => cob.SubStage == 1 && CF.CanMove()), "the next floor did not come");
            Assert.Equal(floors[1].id, cob.StageInfo.id);
            Assert.Equal(cob.Enemy.MaxLife, cob.Enemy.Life);
            Assert.Equal(0, cob.TotalMoveCount);
            // each full ChallengeUpgradeBlockLeftRound of the rounds left raised a piece
            Assert.True(leftRound > 0);
            Assert.Equal(leftRound / GlobalConst.ChallengeUpgradeBlockLeftRound, upgrades);

            // Quit from the combat's settings, confirmed: the server drops it, back on the main screen.
            Click(CF.gameObject, "SetBtn");
            Assert.True(cob.IsSuspend, "the combat goes on behind its menu");
            Click(Dlg("CombatSetDlg"), "Bar/CloseBtn");
            Assert.Equal(LanguageMgr.Instance.GetValue("ExitConfirm"), Prompted());
            Click(Dlg("ConfirmDlg"), "ContentBack/Confirm/CfmCfmBtn");
            Assert.True(Frames(() => CF.Cob == null && InMainScreen()), "not back on the main screen");
            Assert.Null(PlayerMgr.Instance.Player.Profile.CurCombat);
            Assert.Null(Stored().Profile.CurCombat);
            NothingThrown();
        }

        [Fact]
        public void AWonCombatReplayedFromTheStageRankEndsTheSame()
        {
            EnterWorldAsNewGuest(port, "Neo");
            Combat cob;
            Dbase result = WinStage1001(out cob);
            int score = cob.GetScore();
            long life = cob.Enemy.Life;
            // The stage's rank (push 1704): the first player of the stage.
            Assert.True(Frames(() => PlayerMgr.Instance.Player.GetStageData(1001).Rank == 1), "no rank");
            LeaveCombat(result);

            // The rank's watch button: the server pushes the record (7103) and the replay begins.
            StageRankMgr.Intance.QueryCombatReplay(cob.Input.CombatGuid.ToString());
            Assert.True(Frames(() => CF.Cob != null && CF.Cob.IsInReplay && Dlg("ChangeSceneDlg") == null), "the replay did not start: " + string.Join(" | ", thrown));
            Combat replay = CF.Cob;
            Assert.True(Frames(() => replay.IsEnd, 30), "the replay did not end");

            Assert.True(replay.Result.IsWin);
            Assert.Equal(score, replay.GetScore());
            Assert.Equal(life, replay.Enemy.Life);
            // The replay dialog's leave button.
            CombatMgr.Instance.LeaveReplayCombat(null);
            Assert.True(Frames(() => CF.Cob == null && InMainScreen()), "not back on the main screen");
            NothingThrown();
        }

        [Fact]
        public void AStageWithThreeStarsAndAllItsAchievementsIsSwept()
        {
            // The new player has passed stages 1001 (all achievements) and 1002 (one of two), both
            // with three stars, and holds a clear ticket.
            Dbase fresh = server.Settings.QueryDbase("newPlayer");
            fresh.QueryDbase("profile")["clearTicket"] = 1;
            fresh.QueryDbase("profile")["currentStage"] = 1002;
            fresh["stage"] = Dbase.RestoreJson("{\"1001\": {\"bestStar\": 3, \"achievements\": [\"RoundLimit:1\", \"MakeObject:2\"]},"
                + " \"1002\": {\"bestStar\": 3, \"achievements\": [\"RoundLimit:1\"]}}");
            EnterWorldAsNewGuest(port, "Neo");
            PlayerData player = PlayerMgr.Instance.Player;
            player.Profile.UpdateHeart();
            int heart = player.Profile.Heart;

            Click(OpenStage(2), "Bottom/MopupBtn");
            Assert.Equal(LanguageMgr.Instance.GetValue("StageGetAllAchievement"), Warned());
            Assert.Equal(1, player.Profile.ClearTicket);
            Click(OpenStage(1), "Bottom/MopupBtn");

            Assert.True(Frames(() => player.Profile.ClearTicket == 0), "not swept");
            NothingThrown();
            PlayerData stored = Stored();
            foreach (PlayerData p in new PlayerData[] { player, stored })
            {
                Assert.Equal(0, p.Profile.ClearTicket);
                p.Profile.UpdateHeart();
                Assert.Equal(heart - 5, p.Profile.Heart);
                Assert.Equal(GlobalConst.GetCardMaxTimes - 1, p.GetStageData(1001).GetCardsTimes);
            }

            // With no card drops left, the stage's dialog offers their reset.
            player.GetStageData(1001).GetCardsTimes = 0;
            Assert.True(OpenStage(1).transform.Find("Panel/ResetBtn").gameObject.activeSelf, "no reset button");
        }

        static string Warned()
        {
            GameObject dlg = Dlg("WarningDlg");
            return dlg == null ? null : dlg.transform.Find("Panel").GetComponentInChildren<Text>().text;
        }
    }
}
