/*
 * Checks game rules against the shipped data, either by playing a campaign combat through the
 * CombatTests helpers or by calling a rule utility directly and asserting what it returns. The
 * constructor reloads the rules before every test, because xUnit builds a new instance for each
 * one. Player rebuilds PlayerMgr's player from the fixed login reply, so tests that change coins,
 * cups or card levels all start from the same state. Combat tests hook the combat's callbacks
 * (finished achievements, created terrain) before Begin, record what the combat reports, and then
 * compare those records with its result and board.
 */
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Swift.Lib;
using Xunit;

namespace MileTro.Tests
{
    // The rest of the rules (stage achievements and stars,
    // terrain, rewards, cards, daily tasks, names) on the shipped data, with the player the
    // client builds from its login reply.
    public class RulesTests
    {
        /// <summary>The player part of a game-server login reply (1002).</summary>
        const string LoginReply = @"{""guid"": ""g-1"",
            ""profile"": {""name"": ""Ann"", ""level"": 1, ""exp"": 0, ""coin"": 100, ""gem"": 5, ""heart"": 20, ""currentStage"": 1003},
            ""cards"": {""1001"": {""level"": 1, ""count"": 3}, ""1002"": {""level"": 2, ""count"": 0}},
            ""equipingCards"": {""0"": {""cards"": [1001, 1002, 0]}},
            ""talents"": {""1"": {""level"": 2}},
            ""dailyTask"": {""1"": {""value"": {""count"": 2}}, ""4"": {}}}";

        public RulesTests()
        {
            CombatTests.LoadRules();
        }

        static PlayerData Player()
        {
            // Each call replaces PlayerMgr's player with a fresh one built from the reply, so
            // changes made by one test (coins, cup, card level) do not carry into the next.
            PlayerMgr.Instance.CreatePlayerData(Dbase.RestoreJson(LoginReply));
            return PlayerMgr.Instance.Player;
        }

        /// <summary>Stage 1001 (star tasks: RoundLimit 10, MakeObject fire 3) won.</summary>
        [Fact]
        public void ACampaignWinFinishesStageAchievementsAndEarnsStars()
        {
            var announced = new List<int>();
            Combat cob = new CampaginCombat(CombatTests.Input(1001, 20));
            // Set before Begin so every achievement finished during play is recorded; the count is
            // later matched against the keys in the result.
            cob.onAchievementFinish = a => announced.Add(a.Id);
            CombatTests.Begin(cob);
            CombatTests.Play(cob, 3000);
            Assert.True(cob.Result.IsWin, "stage 1001 lost");

            Dbase result = cob.BuildClientResult();
            // The result's "ach" entry is a string array of finished achievement keys; each must
            // be one that the stage's config lists.
            var keys = new List<string>((string[])result["ach"]);
            Assert.NotEmpty(keys);
            Assert.Equal(keys.Count, announced.Count);
            Assert.All(keys, k => Assert.True(CommonLayerExtra.HaveAchievementInCfg(cob.StageInfo, k), k));
            // The RoundLimit key must appear exactly when the win took ten moves or fewer, which
            // matches the stage's RoundLimit 10 task.
            Assert.Equal(cob.TotalMoveCount <= 10, keys.Contains("RoundLimit:1"));
            Assert.Equal(3, CombatUtil.CalcStar(1001, result.QueryInt("score")));
        }

        [Fact]
        public void TheStoreAreaAchievementIsDescribedByItsOwnText()
        {
            AchievementBase ach = AchievementMgr.Instance.CreateArchievement("UseStoreArea");
            ach.Init(1, new string[0]);
            Assert.Equal(LanguageMgr.Instance.GetValue("UseStoreAreaAchievementDesc"), ach.BuildDesc());
        }

        [Fact]
        public void StarsFollowTheShareOfTheLimitUsed()
        {
            // stage 1001: 20 rounds
            Assert.Equal(3, CombatUtil.CalcStar(1001, 10));
            // On the 20-round limit, 10 (half) still gives three stars, 11 through 15 (up to three
            // quarters) give two, and 16 gives one.
            Assert.Equal(2, CombatUtil.CalcStar(1001, 11));
            Assert.Equal(2, CombatUtil.CalcStar(1001, 15));
            Assert.Equal(1, CombatUtil.CalcStar(1001, 16));
            // Stage 999 gives zero stars even for a score of 1.
            Assert.Equal(0, CombatUtil.CalcStar(999, 1));
        }

        /// <summary>Stage 1006's monster puts two rocks (TerrainStatic) on the board; no piece ever enters them.</summary>
        [Fact]
        public void RocksPutByAMonsterSkillKeepTheirCellsEmpty()
        {
            var created = new List<BTerrainData>();
            Combat cob = new CampaginCombat(CombatTests.Input(1006, 4));
            // Records every terrain the combat reports creating, whether static or dynamic, so the
            // count can be checked against the rocks found on the board.
            cob.onCreateTerrain = (t, isStatic) => created.Add(t);
            CombatTests.Begin(cob);
            // Right after Begin, the only blocks with enabled terrain are the ones the monster's
            // skill placed.
            List<BlockData> rocks = cob.GetBlocks(b => b.Terrain != null && b.Terrain.Enable);

            Assert.Equal(2, rocks.Count);
            Assert.Equal(2, created.Count);
            Assert.All(rocks, r => Assert.Equal("Rock", r.Terrain.Name));
            // Plays at most 20 turns and stops early if the combat ends; each swipe must be
            // accepted, and after it both rock cells must still be empty with their terrain
            // enabled.
            for (int turn = 0; turn < 20 && !cob.IsEnd; turn++)
            {
                Assert.True(CombatTests.Swipe(cob, turn));
                Assert.All(rocks, r => Assert.True(r.IsEmpty && r.Terrain.Enable));
            }
        }

        [Fact]
        public void ACliffDropsAPieceOffTheEdgeAndLavaBurnsAllButFireUntilItRunsOut()
        {
            // bottom row: fire on lava, fire on a cliff with ice above it, ice on lava; a hero to move
            Combat cob = CombatTests.Board(CombatTests.Input(1001, 5), 3, 0, 3, 1, 3, 1, 3, 1, 2, 1, 4, 1, 3, 3, 4, 1, 0, 2, 1, 1);
            // Puts the cliff under the middle bottom piece, cell (3, 1).
            Assert.True(cob.CreateStaticTerrain(cob.GetBlock(3, 1), ConfigMgr.Instance.GetTerrain("Cliff")));
            TerrainInfo lava = ConfigMgr.Instance.GetTerrain("Lava");
            // Both lava cells are created with a lifetime of 1.
            Assert.True(cob.CreateDynTerrain(cob.GetBlock(3, 0), lava, 1) && cob.CreateDynTerrain(cob.GetBlock(3, 3), lava, 1));
            cob.AddOperate(CombatTests.Swipe(CombatTests.Down));

            // After one swipe down, the cliff's cell holds the ice that was above it, the fire on
            // lava survived, and the ice on lava is gone.
            Assert.True(cob.GetBlock(3, 1).IsIce);
            Assert.True(cob.GetBlock(3, 0).IsFire);
            Assert.False(cob.GetBlock(3, 3).IsIce);
            Assert.Equal(2, cob.GetBlock(3, 0).Terrain.LifeTime);
            // The lava stays enabled through two more swipes and is disabled after them, while the
            // static cliff stays.
            for (int turn = 0; turn < 2; turn++)
            {
                Assert.True(cob.GetBlock(3, 0).Terrain.Enable);
                Assert.True(CombatTests.Swipe(cob, turn));
            }
            Assert.False(cob.GetBlock(3, 0).Terrain.Enable);
            Assert.True(cob.GetBlock(3, 1).Terrain.Enable);
        }

        [Fact]
        public void ARewardStringIsAppliedToThePlayer()
        {
            PlayerData p = Player();
            // The string parses into six bonuses, which are applied to the login-reply player
            // (coin 100, gem 5, level 1, exp 0, card 1001 with 3 copies).
            Dbase[] bonus = BonusUtil.ParseBonusFromString("1*100#2*5#3*150#6*1001&2;1003&1#4*2#9*1", "sign");
            Assert.Equal(6, bonus.Length);
            BonusMgr.Instance.DoBonus(p, bonus, string.Empty);

            // Coins go from 100 to 200 and gems from 5 to 10; card 1001 goes from 3 to 5 copies,
            // and card 1003, not owned before, arrives at level 1 with one copy.
            Assert.Equal(200, p.Profile.Coin);
            Assert.Equal(10, p.Profile.GemTotal);
            Assert.Equal(2, p.Profile.Level);  // 150 exp: 100 to level 2, 50 left
            Assert.Equal(50, p.Profile.Exp);
            Assert.Equal(5, p.Cards.GetCard(1001).Count);
            Assert.Equal(1, p.Cards.GetCard(1003).Count);
            Assert.Equal(1, p.Cards.GetCard(1003).Level);
            Assert.Equal(2, p.Profile.ClearTicket);
        }

        [Fact]
        public void ACardUpgradeIsCheckedAndTheCombatPowerFigured()
        {
            PlayerData p = Player();
            int cards, coins;
            // Card 1001 at level 1 with 3 copies can upgrade; the out values give its cost of 2
            // copies and 5 coins.
            Assert.Equal(string.Empty, CommonLayerExtra.CheckUpgradeCard(p, 1001, false, out cards, out coins));
            Assert.Equal(2, cards);
            Assert.Equal(5, coins);
            // Card 1002 is at level 2 but has no copies.
            Assert.Equal("NoEnoughCardToUpgrade", CommonLayerExtra.CheckUpgradeCard(p, 1002, false, out cards, out coins));
            // Card 1004 is absent from the login reply.
            Assert.Equal("NoGetCard", CommonLayerExtra.CheckUpgradeCard(p, 1004, false, out cards, out coins));
            p.Profile.Coin = 4;
            // With 4 coins against a cost of 5, the check fails on coins.
            Assert.Equal("NoEnoughCoinToUpgrade", CommonLayerExtra.CheckUpgradeCard(p, 1001, false, out cards, out coins));
            p.Cards.GetCard(1001).Level = GlobalConst.GetCardMaxLevel(1);
            // At max level, with still only 4 coins, the max-level message is returned, so that
            // check runs before the coin check.
            Assert.Equal("CardIsMaxLevel", CommonLayerExtra.CheckUpgradeCard(p, 1001, false, out cards, out coins));

            // group 0: 1002 level 2 (attack 20) + 1001 level 5 (50) = 70; None|Fire cards +10%; sword level 2 doubles
            Assert.Equal(154, PlayerUtil.GetCombatEffectiveness(p, 0));
            // The same figure worked out without a player, from the talent level 2 and the two
            // cards' ids and levels.
            Assert.Equal(154, CommonLayerExtra.GetCombatEffectiveness(2, new[] { 1001, 1002 }, new[] { 5, 2 }));

            // arena 2 (300 cups) caps rarity 1 at level 5, which meets all five skill levels' requirements
            p.Profile.Cup = 300;
            bool unlock;
            int skillLv, maxSkillLv, maxCardLv;
            // Card 1001 was set to max level above, so the arena cap of 5 is what comes back.
            Assert.Equal(5, CommonLayerExtra.GetPvpCardLevel(p, 1001, 0, out unlock, out skillLv, out maxSkillLv, out maxCardLv));
            Assert.Equal(5, maxSkillLv);
        }

        [Fact]
        public void ACardDrawIsSplitIntoCardsAndOverflowCoins()
        {
            PlayerData p = Player();
            int finalCount, overflowCoin;
            // card 1001: level 1 with 3 copies; full at 2 + 4 + 10 + 20 = 36; 2 coins a copy over
            CardUtil.CheckWillFullOrNot(p, 1001, 40, out finalCount, out overflowCoin);
            Assert.Equal(33, finalCount);
            Assert.Equal(14, overflowCoin);
            // 3 plus 10 is 13, still under 36, so all ten are kept and no coins are paid.
            CardUtil.CheckWillFullOrNot(p, 1001, 10, out finalCount, out overflowCoin);
            Assert.Equal(10, finalCount);
            Assert.Equal(0, overflowCoin);

            // Applying the split gives 3 + 33 = 36 copies and 100 + 14 = 114 coins.
            BonusMgr.Instance.DoBonus(p, new[] { BonusUtil.BuildCardBonus(1001, 33), BonusUtil.BuildOverflowBonus(1001, 14) });
            Assert.Equal(36, p.Cards.GetCard(1001).Count);
            Assert.Equal(114, p.Profile.Coin);
        }

        /// <summary>
        /// The player's CombatWin task stands at 2 of 3 wins: a win (time stage 1005, won with the
        /// cards' skills) finishes it, and the combat reports it (CombatMgr puts GetFinishedTasks
        /// in the record the win dialog shows).
        /// </summary>
        [Fact]
        public void ADailyTaskIsFinishedByACombatWin()
        {
            PlayerData p = Player();
            // Task 1 comes from the login reply with a count of 2.
            DailyTaskData win = p.DailyTask.GetData(1);
            Assert.False(win.IsFinished);
            Combat cob = CombatTests.Begin(new CampaginCombat(CombatTests.Input(1005, 9)));
            CombatTests.Play(cob, 100000);
            Assert.True(cob.Result.IsWin, "stage 1005 lost");

            // The finished list holds the same task object that the player's data holds.
            Assert.Contains(win, cob.GetFinishedTasks());
            Assert.True(win.IsFinished);
        }

        [Fact]
        public void ANameIsCheckedByTheNamingRules()
        {
            // Surrounding spaces are trimmed, and the trimmed name is written back through ref.
            string name = "  Ann ";
            Assert.Null(NamedUtil.CheckNameValid(ref name));
            Assert.Equal("Ann", name);
            // Each refusal returns its own message; a null result means the name is accepted.
            name = "   ";
            Assert.Equal("角色名不能为空", NamedUtil.CheckNameValid(ref name));
            name = "a[b";
            Assert.Equal("角色名文字不符合规范", NamedUtil.CheckNameValid(ref name));
            name = "theAdmin";
            Assert.Equal("角色名中含有敏感词", NamedUtil.CheckNameValid(ref name));
            // Seven characters are refused, while the six-character name below passes.
            name = "我的名字太长了";
            Assert.Equal("角色名过长", NamedUtil.CheckNameValid(ref name));
            name = "我的名字六字";
            Assert.Null(NamedUtil.CheckNameValid(ref name));
        }
    }
}
