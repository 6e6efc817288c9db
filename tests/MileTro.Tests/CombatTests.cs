/*
 * Builds combats of the rules engine directly in the test process and checks how they play out.
 * LoadRules replaces the managers' singletons and loads the game data, Input makes a CombatInput
 * that each test adjusts, and Begin calls Init and then Start. Play and Swipe then add operations
 * tick by tick, while Board clears a started combat and places chosen pieces for the board-rule
 * tests. Tests watch the result, the callbacks and the board. Some tests change shared state that
 * is not restored: GlobalConst.DamageFloatRange and the survive stage's enemyCount.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ixvera.Common;
using Ixvera.Gs;
using MileTroServer;
using Swift.Lib;
using UnityEngine;
using Xunit;

namespace MileTro.Tests
{
    // The rules engine's combat (Ixvera.Gs) in the campaign, challenge, survive and select-card modes and
    // the card and monster skills, on the shipped stages, as the client
    // builds it (CombatInput -> combat -> Init -> Start -> operations -> Driver -> result), then
    // the board rules it rests on.
    public class CombatTests
    {
        /// <summary>
        /// Direction codes as a Select operation carries them. Swipe(cob, turn) cycles them with
        /// (turn + k) % 4 + 1; for example, turn 3 tries 4 (Left) first, then 1 (Up).
        /// </summary>
        internal const int Up = 1, Right = 2, Down = 3, Left = 4;

        /// <summary>
        /// xUnit makes a new instance for each test, so every test reloads the data and the
        /// managers before it runs.
        /// </summary>
        public CombatTests()
        {
            LoadRules();
        }

        /// <summary>The game's data and the rules' managers, as InitStage.InitMgrs starts them.</summary>
        internal static void LoadRules()
        {
            GameData.Load();
            // Each manager gets a new instance before its Init, so whatever the previous instance
            // held is dropped.
            BonusMgr.Instance = new BonusMgr();
            BonusMgr.Instance.Init();
            AchievementMgr.Instance = new AchievementMgr();
            AchievementMgr.Instance.Init();
            TalentMgr.Instance = new TalentMgr();
            TalentMgr.Instance.Init();
            CardEffectFactory.Instance = new CardEffectFactory();
            CardEffectFactory.Instance.Init();
            Ixvera.Gs.Monster_Effect.MonsterEffectFactory.Instance = new Ixvera.Gs.Monster_Effect.MonsterEffectFactory();
            Ixvera.Gs.Monster_Effect.MonsterEffectFactory.Instance.Init();
            TerrainTool.LoadAllCondtions();
            TerrainTool.LoadAllColliderEffect();
            TerrainTool.InitTerrainConditions();
            ExtraPropTool.LoadAllEffect();
            TaskTriggerMgr.Init();
        }

        /// <summary>A start as the server's 4100 reply gives it: cards 1001..1003 at level 1, sword talent 1.</summary>
        internal static CombatInput Input(int stage, int seed)
        {
            var input = new CombatInput();
            input.StageId = stage;
            // Campaign is only the default; the survive tests overwrite Type after the call.
            input.Type = (int)Mer.COD.CombatType.Campaign;
            input.Version = GlobalConst.Combat_Ver;
            input.StageVersion = 1;
            // The seed decides the random parts of the combat. The surviving-stage test checks
            // that one seed built twice gives the same stage.
            input.RandomSeed = seed;
            input.CombatGuid = 7;
            // The arrays run in parallel: cards[i] has levels[i] and skillLevels[i]. "talents"
            // maps talent id "1" to level 1.
            input.CardsInfo = new Dbase("cards", new int[] { 1001, 1002, 1003 }, "levels", new int[] { 1, 1, 1 },
                "skillLevels", new int[] { 1, 1, 1 }, "talents", new Dbase("1", 1));
            return input;
        }

        internal static Combat Begin(Combat cob)
        {
            // Init must come before Start, and both take null here.
            cob.Init(null);
            cob.Start(null);  // no clock: each Driver call is one tick
            return cob;
        }

        /// <summary>
        /// Plays to the end (or until the combat waits for the server): a full active card is
        /// cast every third tick, otherwise the first direction (in turn) that moves something is
        /// swiped.
        /// </summary>
        internal static void Play(Combat cob, int maxTicks)
        {
            // The loop stops at the end, at a suspend (the combat waiting for the server) or after
            // maxTicks, so it always finishes.
            for (int tick = 1; tick <= maxTicks && !cob.IsEnd && !cob.IsSuspend; tick++)
            {
                // The combat advances one tick first. The end check after it keeps an operation
                // from being added to a finished combat.
                cob.Driver();
                if (cob.IsEnd)
                {
                    break;
                }
                // A card can be cast only on ticks 3, 6, 9 and so on. Find(c => true) takes the
                // first active full card, or null when there is none, in which case the tick
                // swipes instead.
                CombatCardData full = tick % 3 == 0 ? cob.GetCards(c => !c.Passive && c.IsEnergyFull).Find(c => true) : null;
                if (full != null)
                {
                    cob.AddOperate(new UserOperate((int)UserOperate.Type.UseCard, new int[] { full.Id }));
                    // A tick that casts a card does not also swipe.
                    continue;
                }
                // Passing tick as turn rotates the first direction tried: tick 1 tries Right, tick
                // 2 Down, tick 3 Left and tick 4 Up.
                Swipe(cob, tick);
            }
        }

        /// <summary>
        /// Adds only the first of the four directions that CanMove allows. It returns false when no
        /// direction moves anything, and callers assert true so that a round is really spent.
        /// </summary>
        internal static bool Swipe(Combat cob, int turn)
        {
            for (int k = 0; k < 4; k++)
            {
                int dir = (turn + k) % 4 + 1;
                if (cob.CanMove(dir))
                {
                    cob.AddOperate(Swipe(dir));
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes each cell as type.level.swordLv followed by a space, and ends each row with '/'.
        /// Two boards can then be compared as strings; a level-1 fire cell reads "3.1.0 ".
        /// </summary>
        static string Picture(Combat cob)
        {
            var sb = new StringBuilder();
            foreach (BlockData[] row in cob.Blocks)
            {
                foreach (BlockData b in row)
                {
                    sb.Append(b.Type).Append('.').Append(b.Level).Append('.').Append(b.SwordLv).Append(' ');
                }
                sb.Append('/');
            }
            return sb.ToString();
        }

        /// <summary>An empty board but for the pieces given as (row, col, type, level).</summary>
        internal static Combat Board(CombatInput input, params int[] pieces)
        {
            // The combat is a real campaign combat of input.StageId, so the stage's own settings
            // still apply once every block is destroyed.
            Combat cob = Begin(new CampaginCombat(input));
            cob.DestroyBlocks(cob.GetBlocks(b => true));
            // Pieces come in groups of four. For example, 0, 0, 1, 1, 0, 1, 3, 1 puts a level-1
            // type-1 piece at (0,0) and a level-1 type-3 piece at (0,1).
            for (int i = 0; i < pieces.Length; i += 4)
            {
                cob.ChangeBlock(cob.GetBlock(pieces[i], pieces[i + 1]), pieces[i + 2], pieces[i + 3], false);
            }
            return cob;
        }

        internal static UserOperate Swipe(int dir)
        {
            // A swipe is a Select operation whose only argument is the direction code.
            return new UserOperate((int)UserOperate.Type.Select, new int[] { dir });
        }

        [Fact]
        public void ACampaignStageIsWonWhenTheMonsterDies()
        {
            Combat cob = Begin(new CampaginCombat(Input(1001, 20)));
            // The 3000-tick cap bounds the loop, and seed 20 gives this stage a win.
            Play(cob, 3000);

            Assert.True(cob.IsEnd);
            Assert.True(cob.Result.IsWin, "stage 1001 lost, monster life " + cob.Enemy.Life + "/" + cob.Enemy.MaxLife);
            Assert.Equal(0, cob.Enemy.Life);
            Dbase result = cob.BuildClientResult();
            Assert.True(result.QueryBoolean("win"));
            // For this stage the result's score equals the number of moves made.
            Assert.Equal(cob.TotalMoveCount, result.QueryInt("score"));
            // The "oper" bytes must decode into exactly as many operations as the combat recorded.
            Assert.Equal(cob.Result.userOperate.Length, CombatUtil.BuildOperateListFromString(result.QueryArray<byte>("oper")).Count);
        }

        [Fact]
        public void ACampaignStageIsLostWhenItsRoundsRunOut()
        {
            Combat cob = Begin(new CampaginCombat(Input(1006, 11)));
            Play(cob, 3000);

            Assert.True(cob.IsEnd);
            Assert.False(cob.Result.IsWin);
            Assert.True(cob.Enemy.Life > 0);
            Assert.Equal(0, cob.LeftRound);
            // The loss came from spending every round of roundLimit on a move.
            Assert.Equal(cob.StageInfo.roundLimit, cob.TotalMoveCount);
            Assert.False(cob.BuildClientResult().QueryBoolean("win"));
        }

        /// <summary>
        /// What the server does with a client's result: the record (swipes, a replace and card
        /// casts, each on its tick of time stage 1005), replayed, gives the same combat.
        /// </summary>
        [Fact]
        public void TheRecordOfACombatReplayedGivesTheSameCombat()
        {
            Combat played = Begin(new CampaginCombat(Input(1005, 1)));
            played.Driver();
            // Turn 0 tries Up first. The Driver ticks around this swipe and the replace put them
            // on different ticks.
            Swipe(played, 0);
            played.Driver();
            BlockData piece = played.GetBlocks(b => !b.IsEmpty)[0];
            // A Replace names a piece by its row and column; here it is the first non-empty block.
            played.AddOperate(new UserOperate((int)UserOperate.Type.Replace, new int[] { piece.Row, piece.Col }));
            Play(played, 3000);
            // The result goes through JSON and back, so the replay reads the same form a server
            // would receive.
            Dbase result = Dbase.RestoreJson(played.BuildClientResult().ToString());

            CombatInput input = Input(1005, 1);
            // With IsInReplay and clientArgs set, the replay takes its operations from the result.
            // The loop below only drives ticks and adds none.
            input.IsInReplay = true;
            input.clientArgs = result;
            Combat replay = Begin(new CampaginCombat(input));
            for (int tick = 0; tick < 100000 && !replay.IsEnd; tick++)
            {
                replay.Driver();
            }

            Assert.True(replay.IsEnd);
            Assert.Equal(played.Result.IsWin, replay.Result.IsWin);
            Assert.Equal(played.TotalMoveCount, replay.TotalMoveCount);
            // On a time stage, equal TotalCostTime shows that each operation was applied at the
            // same moment as in the original.
            Assert.Equal(played.TotalCostTime, replay.TotalCostTime);
            Assert.Equal(played.Enemy.Life, replay.Enemy.Life);
            Assert.Equal(Picture(played), Picture(replay));
            Assert.Equal(result.QueryArray<byte>("oper"), replay.BuildClientResult().QueryArray<byte>("oper"));
            // These two checks make sure the record really held a replace and a card cast;
            // otherwise the comparison would prove less.
            Assert.Contains(played.Result.userOperate, o => o.type == (int)UserOperate.Type.Replace);
            Assert.Contains(played.Result.userOperate, o => o.type == (int)UserOperate.Type.UseCard);
        }

        [Fact]
        public void ASurviveStageIsGeneratedTheSameWayFromOneSeed()
        {
            var seen = new HashSet<string>();
            // Each of seeds 1 to 4 is built twice and must match itself.
            for (int seed = 1; seed <= 4; seed++)
            {
                string first = Survive(seed);
                Assert.Equal(first, Survive(seed));
                seen.Add(first);
            }
            // More than one distinct stage shows that the seed actually changes what is generated.
            Assert.True(seen.Count > 1);
        }

        /// <summary>Stage 4001 made endless (enemyCount -1), resumed at its ninth monster.</summary>
        [Fact]
        public void AnEndlessSurviveStageBuildsMonstersPastTheEighth()
        {
            // The change is made on the shared config object and is not undone, so later tests in
            // this process see an endless stage 4001.
            ConfigMgr.Instance.GetSurviveStage(4001).enemyCount = -1;
            CombatInput input = Input(4001, 2);
            input.Type = (int)Mer.COD.CombatType.Survive;
            input.CampginProgress = 1003;
            // SubStage 8 resumes the stage at its ninth monster. The rarity asserted below is that
            // of the card whose icon the generated monster uses.
            input.SubStage = 8;
            Combat cob = Begin(new SurviveCombat(input));
            Assert.Equal(3, ConfigMgr.Instance.GetCard(cob.StageInfo.Icon).rarity);
        }

        static string Survive(int seed)
        {
            CombatInput input = Input(4001, seed);
            input.Type = (int)Mer.COD.CombatType.Survive;
            input.CampginProgress = 1003;
            Combat cob = Begin(new SurviveCombat(input));
            StageInfo s = cob.StageInfo;
            // The monster's life comes from the generated stage's FullHP.
            Assert.Equal(s.FullHP, cob.Enemy.MaxLife);
            return string.Join("|", s.EnemyName, s.monsterProp, s.FullHP, s.characterType, s.ActiveSkillRound, s.ActiveSkillCount,
                s.BackGround, s.roundLimit, cob.EnemyCount, Picture(cob));
        }

        /// <summary>Card 1001's skill (UpgradeElement of swords, power 2 at skill level 1), cast with full energy.</summary>
        [Fact]
        public void ACardSkillActsOnTheBoard()
        {
            // Level-1 swords (type 2) at (0,0), (1,1) and (2,2), and a level-1 fire piece (type 3)
            // at (3,3).
            Combat cob = Board(Input(1001, 5), 0, 0, 2, 1, 1, 1, 2, 1, 2, 2, 2, 1, 3, 3, 3, 1);
            CombatCardData card = cob.GetCard(1001);
            // Cast without energy, the card changes nothing, as the next assert shows.
            cob.AddOperate(new UserOperate((int)UserOperate.Type.UseCard, new int[] { 1001 }));
            Assert.Equal(3, cob.GetBlocks(b => b.IsSword && b.SwordLv == 1).Count);

            card.AddEnergy(card.MaxEnergy, true);
            cob.AddOperate(new UserOperate((int)UserOperate.Type.UseCard, new int[] { 1001 }));

            // Power 2 raised two of the three swords; the fire piece and the third sword keep
            // level 1, and casting empties the energy.
            Assert.Equal(2, cob.GetBlocks(b => b.IsSword && b.SwordLv == 2).Count);
            Assert.Single(cob.GetBlocks(b => b.IsSword && b.SwordLv == 1));
            Assert.Equal(1, cob.GetBlock(3, 3).Level);
            Assert.Equal(0, card.Energy);
        }

        /// <summary>Stage 1002's monster destroys a row (DestroyRow) every third round.</summary>
        [Fact]
        public void AMonsterSkillActsOnTheBoard()
        {
            Combat cob = Begin(new CampaginCombat(Input(1002, 3)));
            var casts = new List<string>();
            var destroyed = new List<BlockData>();
            cob.onMonsterEffectCast = (effect, args) => casts.Add(effect.EffectName);
            cob.onBlockDestroy = b => destroyed.Add(b);
            // Each swipe is one round. Only the third one makes the monster cast.
            for (int round = 1; round <= 3; round++)
            {
                Assert.True(Swipe(cob, round));
                Assert.Equal(round < 3 ? 0 : 1, casts.Count);
            }
            Assert.Equal("DestroyRow", casts[0]);
            Assert.NotEmpty(destroyed);
            // DestroyRow leaves at least one row with every cell empty.
            Assert.Contains(cob.Blocks, row => Array.TrueForAll(row, b => b.IsEmpty));
        }

        [Fact]
        public void EqualPiecesMergeOneLevelUpAndASwordJoinsAnElement()
        {
            // row 0: hero 1, hero 1, hero 2; row 1: fire 1, ice 1; row 2: sword, fire 2; row 3: fire 5, fire 5
            int max = GlobalConst.Combat_Element_Level_MAX;
            // The groups are: hero (1) at (0,0) and (0,1) and level-2 hero at (0,2); fire (3) at
            // (1,0) and ice (4) at (1,1); sword (2) at (2,0) and level-2 fire at (2,1); max-level
            // fire at (3,0) and (3,1).
            Combat cob = Board(Input(1001, 5), 0, 0, 1, 1, 0, 1, 1, 1, 0, 2, 1, 2, 1, 0, 3, 1, 1, 1, 4, 1, 2, 0, 2, 1, 2, 1, 3, 2, 3, 0, 3, max, 3, 1, 3, max);
            // One Left swipe merges the level-1 heroes into a level-2 hero and slides the other
            // one beside it. The sword joins the level-2 fire, while differing elements and
            // max-level pieces stay unmerged.
            cob.AddOperate(Swipe(Left));

            Assert.True(cob.GetBlock(0, 0).IsHero && cob.GetBlock(0, 0).Level == 2);
            Assert.True(cob.GetBlock(0, 1).IsHero && cob.GetBlock(0, 1).Level == 2);
            Assert.True(cob.GetBlock(1, 0).IsFire && cob.GetBlock(1, 1).IsIce);
            Assert.True(cob.GetBlock(2, 0).IsFireSword && cob.GetBlock(2, 0).Level == 2 && cob.GetBlock(2, 0).SwordLv == 1);
            Assert.True(cob.GetBlock(3, 0).Level == max && cob.GetBlock(3, 1).Level == max);
            Assert.Equal(1, cob.TotalMoveCount);
        }

        [Fact]
        public void HeroesMeetingWeaponsStrikeTogetherAsACombo()
        {
            // Hero at (0,0) with fire at (0,1), hero at (1,0) with ice at (1,1), and a lone fire
            // at (3,3).
            Combat cob = Board(Input(1001, 5), 0, 0, 1, 1, 0, 1, 3, 1, 1, 0, 1, 1, 1, 1, 4, 1, 3, 3, 1, 1);
            var volleys = new List<List<DamageContainer>>();
            cob.onReceiveDamage = (list, total) => volleys.Add(new List<DamageContainer>(list));
            cob.AddOperate(Swipe(Left));

            // Both heroes strike in one volley with combo 2, and their cells end up empty.
            Assert.Single(volleys);
            Assert.Equal(2, volleys[0].Count);
            Assert.All(volleys[0], d => Assert.Equal(2, d.Combo));
            Assert.True(cob.GetBlock(0, 0).IsEmpty && cob.GetBlock(1, 0).IsEmpty);
            Assert.Equal(2, cob.Prop.MaxCombo);
            // a level-1 hero's strike in a combo of two: BasicAttack times the level and combo amps
            Assert.All(volleys[0], d => Assert.True(d.TotalDamage > 0, "a hero's strike did no damage"));
            Assert.True(cob.Enemy.Life < cob.Enemy.MaxLife);
        }

        [Fact]
        public void HitsAreCriticalAsTheCriticalRateSays()
        {
            foreach (int rate in new[] { 0, 100 })
            {
                Combat cob = Board(Input(1001, 5), 0, 0, 1, 1, 0, 1, 3, 1);
                // The offset sets the total rate to 0 or to 100. At 0 no hit may be critical, and
                // at 100 every hit must be.
                cob.Prop.ExtraCriticalRate = rate - GlobalConst.BasicCriticalRate;
                var hits = new List<DamageData>();
                cob.onReceiveDamage = (list, total) => list.ForEach(d => hits.AddRange(d.allDamages));
                cob.AddOperate(Swipe(Left));
                Assert.NotEmpty(hits);
                Assert.All(hits, h => Assert.Equal(rate == 100, h.Critical));
            }
        }

        /// <summary>
        /// CardPropertyGroupAmp is a bonus for the property mix of the equipped cards, as
        /// CardUtil.GetCardsExtraAmp reads it for the combat power: a fire card with an ice card
        /// amplifies a strike more than two fire cards of the same attack.
        /// </summary>
        [Fact]
        public void TheEquippedCardsPropertyMixAmplifiesAStrike()
        {
            // Removing the random spread lets the two damages be compared exactly. The static
            // value stays 0 for later tests.
            GlobalConst.DamageFloatRange = 0;
            var damage = new List<long>();
            var amp = new List<int>();
            foreach (int second in new[] { 1004, 1005 })
            {
                CombatInput input = Input(1001, 5);
                // Card 1002 is paired first with 1004 and then with 1005, without skillLevels or
                // talents.
                input.CardsInfo = new Dbase("cards", new int[] { 1002, second }, "levels", new int[] { 1, 1 });
                Combat cob = Board(input, 0, 0, 1, 1, 0, 1, 3, 1);
                // Crits are turned off so that only the amplification differs between the two
                // runs.
                cob.Prop.ExtraCriticalRate = -GlobalConst.BasicCriticalRate;
                cob.AddOperate(Swipe(Left));
                damage.Add(cob.Enemy.MaxLife - cob.Enemy.Life);
                amp.Add(100 + CardUtil.GetCardsExtraAmp(new int[] { 1002, second }));
            }
            Assert.True(damage[0] > 0);
            // Cross-multiplying checks damage0/amp0 == damage1/amp1 without integer division. With
            // amps 110 and 120, damage1 must equal damage0 × 120 / 110.
            Assert.Equal(damage[0] * amp[1], damage[1] * amp[0]);
        }

        /// <summary>Stage 1005 is played on time: its clock runs on the ticks, not while suspended.</summary>
        [Fact]
        public void ATimeStageIsLostWhenItsTimeRunsOut()
        {
            Combat cob = Begin(new CampaginCombat(Input(1005, 3)));
            // roundLimit times 1000 is the stage's full LeftTime.
            int limit = cob.StageInfo.roundLimit * 1000;
            Assert.Equal(limit, cob.LeftTime);
            Swipe(cob, 1);
            // 100 ticks while suspended must leave LeftTime untouched.
            cob.Suspend(true);
            for (int i = 0; i < 100; i++)
            {
                cob.Driver();
            }
            Assert.Equal(limit, cob.LeftTime);
            cob.Suspend(false);
            for (int i = 0; i < 100000 && !cob.IsEnd; i++)
            {
                cob.Driver();
            }

            Assert.False(cob.Result.IsWin);
            Assert.Equal(0, cob.LeftTime);
            // The combat ends after all of its time is spent, with only the one swipe counted as a
            // move.
            Assert.Equal(limit, cob.TotalCostTime);
            Assert.Equal(1, cob.TotalMoveCount);
        }

        /// <summary>Card 1003's skill (FrozenMove, one swipe at skill level 1): a frozen swipe costs no round.</summary>
        [Fact]
        public void AFrozenSwipeCostsNoRound()
        {
            Combat cob = Begin(new CampaginCombat(Input(1002, 3)));
            int frozenEnd = 0;
            cob.onFrozenEnd = () => frozenEnd++;
            CombatCardData frost = cob.GetCard(1003);
            frost.AddEnergy(frost.MaxEnergy, true);
            // Casting with full energy freezes moves at once.
            cob.AddOperate(new UserOperate((int)UserOperate.Type.UseCard, new int[] { 1003 }));
            Assert.True(cob.IsMoveFrozen);

            int left = cob.LeftRound;
            Assert.True(Swipe(cob, 1));
            // The frozen swipe costs no round, ends the freeze and fires onFrozenEnd once; the
            // next swipe costs one round.
            Assert.Equal(left, cob.LeftRound);
            Assert.False(cob.IsMoveFrozen);
            Assert.Equal(1, frozenEnd);
            Assert.True(Swipe(cob, 2));
            Assert.Equal(left - 1, cob.LeftRound);
        }
    }
}
