// Stand-in for the game's server, combat requests: start (4100), finish (4101), sub-stage (4102), cancel (4103), card group (4105), sweep (4104), reset of card drops (4008), stage rank and its replays (7100, 7102; pushes 7101, 7103), the last pvp replay (4031).
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using MileTro;
using Swift;
using Swift.Lib;
using Swift.RandomUtil;
using Swift.Server;
using COD = Mer.COD;

namespace MileTroServer
{
    /// <summary>
    /// The server keeps the combat it started for each player (the "server" part of the start
    /// reply: stage, seed, cards...). A finished campaign, guess or pvp combat is checked by
    /// playing its operation record again with the shared rules (Ixvera.Gs.Combat) on that start;
    /// the result the rules give is stored (stage records, progress, cups, rank) and answered
    /// with the rewards, which both sides grant (the client with BonusMgr, on its copy of the
    /// player). A changed player field the client does not work out itself goes back as a refresh
    /// record in "extraResponse", and so do the daily tasks the combat counted (the client's
    /// combat counts them on its copy as it plays). Sub-stages of the challenge, survive and
    /// select-card modes are counted here; their record is the client's.
    /// </summary>
    public class CombatHandlers
    {
        const int ErRefreshSimpleData = 1;
        const ushort PushRankInfo = 7101;
        const ushort PushCombatReplay = 7103;
        const int RankSize = 20;
        const int MaxCheckTicks = 200000;

        /// <summary>A combat a player fights now.</summary>
        class RunningCombat
        {
            public Dbase server;
            public int subStage;
        }

        /// <summary>One player's best result of a stage, with its record for replays.</summary>
        class RankEntry
        {
            public string guid;
            public Dbase info;
            public Dbase cOper;
            public Dbase sOper;
        }

        readonly GameServer server;
        readonly Dictionary<Account, RunningCombat> running = new Dictionary<Account, RunningCombat>();
        readonly Dictionary<int, List<RankEntry>> ranks = new Dictionary<int, List<RankEntry>>();
        readonly Dictionary<string, RankEntry> replays = new Dictionary<string, RankEntry>();
        readonly Dictionary<Account, RankEntry> lastPvp = new Dictionary<Account, RankEntry>();
        readonly Random random = new Random();
        int lastCombatGuid;

        CombatHandlers(GameServer server)
        {
            this.server = server;
        }

        public static void Register(GameServer server)
        {
            var handlers = new CombatHandlers(server);
            server.Register(CombatMgr.C2GS_StartCombat, (session, args) => handlers.Run(session, args, handlers.Start));
            server.Register(CombatMgr.C2GS_FinishCombat, (session, args) => handlers.Run(session, args, handlers.Finish));
            server.Register(CombatMgr.C2GS_FinishSubStage, (session, args) => handlers.Run(session, args, handlers.FinishSubStage));
            server.Register(CombatMgr.C2GS_CancelCombat, (session, args) => handlers.Run(session, args, handlers.Cancel));
            server.Register(CombatMgr.C2GS_SwitchCombatCardGroup, (session, args) => handlers.Run(session, args, handlers.SwitchCardGroup));
            server.Register(4104, (session, args) => handlers.Run(session, args, handlers.Mopup));
            server.Register(4008, (session, args) => handlers.Run(session, args, handlers.ResetGetCardTimes));
            server.Register(7100, (session, args) => handlers.Run(session, args, handlers.QueryRank));
            server.Register(7102, (session, args) => handlers.Run(session, args, handlers.QueryReplay));
            server.Register(4031, (session, args) => handlers.Run(session, args, handlers.LastPvpReplay));
        }

        delegate Dbase PlayerHandler(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args);

        /// <summary>
        /// Runs a handler on the player built from the account's tree; the changed player is kept
        /// and the refresh records the handler made go with its reply.
        /// </summary>
        Dbase Run(ClientSession session, Dbase args, PlayerHandler handler)
        {
            Account acc = session.Account;
            if (acc == null || acc.Player == null)
                return RpcResponseUtil.CommonError("NotLogin");
            EnsureRules();
            var player = new PlayerData(acc.Player);
            var refresh = new List<Dbase>();
            Dbase reply = handler(session, acc, player, refresh, args);
            if (reply == null)
                reply = new Dbase();
            if (reply.QueryInt("errType") != 0)
                return reply;
            acc.Player = player.Export();
            reply["errType"] = 0;
            if (refresh.Count > 0)
                reply["extraResponse"] = refresh.ToArray();
            return reply;
        }

        /// <summary>The shared rules' tables, loaded once for the server.</summary>
        static void EnsureRules()
        {
            if (ConfigMgr.Instance == null)
            {
                ConfigMgr.Instance = new ConfigMgr();
                ConfigMgr.Instance.Init();
            }
            if (BonusMgr.Instance == null)
            {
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
        }

        static Dbase Record(string key, Dbase changes)
        {
            return new Dbase("erId", ErRefreshSimpleData, "para1", new Dbase("key", key, "data", changes));
        }

        #region start

        /// <summary>
        /// {type, stage, cardGroup, buyHeart, cVersion} (or {type, stage, resume} to go on with the
        /// combat held) -> {server: the combat}. A campaign stage must be open and costs its
        /// hearts (the missing ones bought with gems when buyHeart); a survive stage must be the
        /// next of the day's progress (stage 1 at first) and takes one of the week's
        /// MAX_SURVIVE_MODE_TIMES. The profile keeps the combat as curCombat until it ends.
        /// </summary>
        Dbase Start(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            int type = args.QueryInt("type");
            int stage = args.QueryInt("stage");
            RunningCombat held;
            if (args.QueryBoolean("resume"))
            {
                if (!running.TryGetValue(acc, out held) || held.server.QueryInt("type") != type || held.server.QueryInt("stage") != stage)
                    return RpcResponseUtil.CommonError("NoCombatConfig");
                return new Dbase("server", held.server);
            }
            string version = args.QueryString("cVersion", GlobalConst.Combat_Ver);
            if (!string.IsNullOrEmpty(GlobalConst.Combat_Ver) && version != GlobalConst.Combat_Ver)
                return RpcResponseUtil.CommonError("CobVersionNoMatch");

            var profile = player.Profile;
            var profileChanges = new Dbase();
            int sVersion = 0;
            int progress = 0;
            Dbase storedDb = null;
            Dbase opponent = null;
            Dbase myData = null;
            if (type == (int)COD.CombatType.Survive)
            {
                SurviveStageInfo survive = ConfigMgr.Instance.GetSurviveStage(stage);
                if (survive == null)
                    return RpcResponseUtil.CommonError("NoExistStage");
                if (profile.CurrentStageSurvive > 0 ? stage != profile.CurrentStageSurvive + 1 : survive.stage != 1)
                    return RpcResponseUtil.CommonError("StageLocked");
                if (profile.SurviveTimes >= GlobalConst.MAX_SURVIVE_MODE_TIMES)
                    return RpcResponseUtil.CommonError("SurviveTimesOver");
                profileChanges["surviveTimes"] = profile.SurviveTimes = profile.SurviveTimes + 1;
                progress = profile.CurrentStage;
            }
            else
            {
                var info = ConfigMgr.Instance.GetStage(stage);
                if (info == null)
                    return RpcResponseUtil.CommonError("NoExistStage");
                sVersion = info.stageVersion;
                if (type == (int)COD.CombatType.Campaign)
                {
                    string error = PayCampaign(player, info, args.QueryBoolean("buyHeart"), profileChanges);
                    if (!string.IsNullOrEmpty(error))
                        return RpcResponseUtil.CommonError(error);
                }
                else if (type == (int)COD.CombatType.Pvp)
                {
                    opponent = BuildRobot(player, info);
                    myData = new Dbase("name", profile.Name, "level", profile.Level, "portrait", profile.Portrait, "cup", profile.Cup);
                }
            }

            int group = args.ContainsKey("cardGroup") ? args.QueryInt("cardGroup") : profile.CombatCardIndex;
            var sOper = new Dbase();
            sOper["cGuid"] = ++lastCombatGuid;
            sOper["type"] = type;
            sOper["stage"] = stage;
            sOper["subStage"] = 0;
            sOper["seed"] = random.Next(1, int.MaxValue);
            sOper["cVersion"] = GlobalConst.Combat_Ver;
            sOper["sVersion"] = sVersion;
            sOper["progress"] = progress;
            sOper["cardsInfo"] = BuildCardsInfo(player, group);
            if (storedDb != null)
                sOper["storedDb"] = storedDb;
            if (opponent != null)
                sOper["opponent"] = opponent;
            if (myData != null)
                sOper["myData"] = myData;
            running[acc] = new RunningCombat { server = sOper };

            var curCombat = new Dbase("type", type, "stage", stage, "cVersion", GlobalConst.Combat_Ver, "sVersion", sVersion, "cGuid", sOper.QueryInt("cGuid"));
            profile.CurCombat = curCombat;
            profileChanges["curCombat"] = curCombat;
            refresh.Add(Record("profile", profileChanges));
            GameServer.Log("{0} starts combat {1} (type {2}, stage {3})", acc.Guid, sOper.QueryInt("cGuid"), type, stage);
            return new Dbase("server", sOper);
        }

        /// <summary>
        /// A campaign stage is open when it is passed or the next one (the stage before it passed);
        /// the hearts it costs are taken, gems buying the ones missing.
        /// </summary>
        static string PayCampaign(PlayerData player, StageInfo info, bool buyHeart, Dbase changes)
        {
            var profile = player.Profile;
            int current = CommonLayerExtra.GetCurrentStageIndex(player, info.Difficulty);
            if (current > 0 && info.id > current + 1)
                return "StageLocked";
            profile.UpdateHeart();
            int missing = info.CostHeart - profile.Heart;
            if (missing > 0)
            {
                if (!buyHeart)
                    return "HeartNotEnough";
                if (profile.GemTotal < missing)
                    return "GemNotEnough";
                CostGem(player, missing, changes);
                profile.AddHeart(missing);
            }
            profile.AddHeart(-info.CostHeart);
            changes["heart"] = profile.Heart;
            changes["lastGetHeartTime"] = profile.LastGetHeartTime;
            return null;
        }

        /// <summary>Takes gems as the meta-game requests do (GlobalConst.UseDiamondFirst).</summary>
        static void CostGem(PlayerData player, int cost, Dbase changes)
        {
            MetaHandlers.Pay(player, (int)MoneyType.Gem, cost);
            changes["gem"] = player.Profile.Gem;
            changes["diamond"] = player.Profile.Diamond;
        }

        /// <summary>
        /// The cards of the group (its key, else the first group) with their levels, and the
        /// player's talents.
        /// </summary>
        static Dbase BuildCardsInfo(PlayerData player, int group)
        {
            EquipingCard equiping = player.EquipingCards.Query(group.ToString());
            if (equiping == null)
            {
                foreach (var e in player.EquipingCards.Values)
                {
                    equiping = e;
                    break;
                }
            }
            int[] cards = equiping != null && equiping.Cards != null ? equiping.Cards : new int[0];
            var levels = new int[cards.Length];
            var skillLevels = new int[cards.Length];
            for (int i = 0; i < cards.Length; i++)
            {
                CardData card = player.Cards.GetCard(cards[i]);
                levels[i] = card != null ? Math.Max(1, card.Level) : 1;
                skillLevels[i] = card != null && card.SkillLevel > 0 ? card.SkillLevel : levels[i];
            }
            var talents = new Dbase();
            foreach (var talent in player.Talents.Values)
                talents[talent.Index] = talent.Level;
            return new Dbase("cards", cards, "levels", levels, "skillLevels", skillLevels, "talents", talents);
        }

        /// <summary>
        /// The opponent of a pvp fight, a player of the same level and cups whose three rounds did
        /// between half and all of each round's monster life as damage.
        /// </summary>
        Dbase BuildRobot(PlayerData player, StageInfo info)
        {
            var stages = ConfigMgr.Instance.GetStages(info.id);
            var records = new Dbase[PvpCombat.RoundCount];
            for (int i = 0; i < records.Length; i++)
            {
                StageInfo round = stages != null && stages.Count > 0 ? stages[Math.Min(i, stages.Count - 1)] : info;
                long life = (long)round.FullHP * Math.Max(1, round.HPRate);
                records[i] = new Dbase("damage", life / 2 + (long)(random.NextDouble() * life / 2), "cards", new int[0]);
            }
            var profile = player.Profile;
            return new Dbase("name", "Robot", "level", profile.Level, "portrait", profile.Portrait, "cup", profile.Cup,
                "records", records, "cardsInfo", new Dbase("cards", new int[0], "levels", new int[0]));
        }

        #endregion

        #region end

        /// <summary>
        /// {cGuid, type, cVersion, oper, score} of a finished sub-stage -> {win, subStage} (the next
        /// sub-stage).
        /// </summary>
        Dbase FinishSubStage(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            RunningCombat held;
            if (!running.TryGetValue(acc, out held) || held.server.QueryInt("cGuid") != args.QueryInt("cGuid"))
                return RpcResponseUtil.CommonError("NoCombatConfig");
            held.subStage++;
            held.server["subStage"] = held.subStage;
            return new Dbase("win", true, "subStage", held.subStage);
        }

        /// <summary>
        /// The client's result (Combat.BuildClientResult: cGuid, type, stage, win, oper, score,
        /// ach, task...) -> {result: {type, stage, subStage, win, score, stat {maxDamage}, reward,
        /// isPassLatest, cup}}. The rules play the record again and their outcome counts, with the
        /// stage achievements and daily-task events of that play (a GM quick win, and a sub-stage
        /// mode's combat, is taken as sent). A pvp win's cups also count towards today's. The
        /// rounds or time bought after a loss are Buy operations of the record: the replay goes on
        /// with them, and their gems are taken.
        /// </summary>
        Dbase Finish(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            RunningCombat held;
            if (!running.TryGetValue(acc, out held) || held.server.QueryInt("cGuid") != args.QueryInt("cGuid"))
                return RpcResponseUtil.CommonError("NoCombatConfig");
            Dbase sOper = held.server;
            int type = sOper.QueryInt("type");
            int stage = sOper.QueryInt("stage");

            bool win = args.QueryBoolean("win");
            int score = args.QueryInt("score");
            long maxDamage = 0;
            string[] ach = args.QueryArray<string>("ach");
            Dbase tasks = args.QueryDbase("task");
            int bought = CountBuys(args);
            if (!args.QueryBoolean("quickWin") && IsChecked(type))
            {
                Combat cob = Replay(sOper, args);
                if (cob == null || !cob.IsEnd || cob.Result.IsWin != win)
                {
                    GameServer.Log("{0} combat {1} failed its check", acc.Guid, sOper.QueryInt("cGuid"));
                    return RpcResponseUtil.CommonError("CombatCheckFailed");
                }
                score = cob.GetScore();
                maxDamage = cob.Prop.MaxDamage;
                ach = type == (int)COD.CombatType.Campaign ? cob.Achievement.BuildFinishAchievements() : null;
                tasks = cob.ExportDailyTask();
                bought = cob.BuyTimes;
            }
            string payError = PayBuys(player, bought, refresh);
            if (payError != null)
                return RpcResponseUtil.CommonError(payError);
            running.Remove(acc);

            var result = new Dbase();
            result["type"] = type;
            result["stage"] = stage;
            result["subStage"] = held.subStage;
            result["win"] = win;
            result["score"] = score;
            result["stat"] = new Dbase("maxDamage", maxDamage);

            var profile = player.Profile;
            var profileChanges = new Dbase("curCombat", null);
            profile.CurCombat = null;
            var rewards = new List<Dbase>();
            if (type == (int)COD.CombatType.Pvp)
            {
                int cup = win ? GlobalConst.PvpWinCup : -Math.Min(GlobalConst.PvpLostCup, profile.Cup);
                profile.Cup = profile.Cup + cup;
                profileChanges["cup"] = profile.Cup;
                if (win)
                    profileChanges["todayCup"] = profile.TodayCup = profile.TodayCup + cup;
                result["cup"] = cup;
                lastPvp[acc] = new RankEntry { guid = acc.Guid, cOper = args, sOper = sOper };
            }
            else if (win)
            {
                StoreStage(player, sOper, score, ach, result, profileChanges, rewards, refresh);
                rewards.AddRange(StageRewards(player, stage, type == (int)COD.CombatType.Campaign ? args : null));
                if (type == (int)COD.CombatType.Campaign)
                    AddRank(acc, player, stage, score, maxDamage, args, sOper);
            }
            refresh.Add(Record("profile", profileChanges));
            TriggerTasks(player, tasks, refresh);

            Dbase[] reward = rewards.ToArray();
            BonusMgr.Instance.DoBonus(player, reward, "combat");
            result["reward"] = reward;
            GameServer.Log("{0} finished combat {1}: {2}, score {3}", acc.Guid, sOper.QueryInt("cGuid"), win ? "won" : "lost", score);
            return new Dbase("result", result);
        }

        /// <summary>
        /// The modes whose whole combat is one record (the sub-stage modes start each sub-stage
        /// anew).
        /// </summary>
        static bool IsChecked(int type)
        {
            return type == (int)COD.CombatType.Campaign || type == (int)COD.CombatType.StageGuess || type == (int)COD.CombatType.Pvp;
        }

        /// <summary>
        /// Plays the client's record on the combat the server started, on a clock of its own, to
        /// the end (or, for a record that stops before the end, until its last operation).
        /// </summary>
        static Combat Replay(Dbase sOper, Dbase clientResult)
        {
            var input = new CombatInput();
            input.StageId = sOper.QueryInt("stage");
            input.SubStage = 0;
            input.Type = sOper.QueryInt("type");
            input.Version = sOper.QueryString("cVersion");
            input.StageVersion = sOper.QueryInt("sVersion");
            input.RandomSeed = sOper.QueryInt("seed");
            input.CombatGuid = sOper.QueryInt("cGuid");
            input.CampginProgress = sOper.QueryInt("progress");
            input.CardsInfo = sOper.QueryDbase("cardsInfo");
            input.StoredDb = sOper.QueryDbase("storedDb");
            input.OpponentData = sOper.QueryDbase("opponent");
            input.serverArgs = sOper;
            input.clientArgs = new Dbase("oper", clientResult.Query("oper"));
            input.IsInReplay = true;

            Combat cob;
            if (input.Type == (int)COD.CombatType.Pvp)
                cob = new PvpCombat(input);
            else if (input.Type == (int)COD.CombatType.StageGuess)
                cob = new GuessCombat(input);
            else
                cob = new CampaginCombat(input);
            cob.Init(null);
            long now = 0;
            cob.Start(() => now);

            int lastFrame = 0;
            object oper = clientResult.Query("oper");
            byte[] bytes = oper as byte[] ?? clientResult.QueryArray<byte>("oper");
            List<UserOperate> operates = CombatUtil.BuildOperateListFromString(bytes);
            if (operates != null)
            {
                for (int i = 0; i < operates.Count; i++)
                    lastFrame = Math.Max(lastFrame, operates[i].frame);
            }
            int delta = GlobalConst.Combat_Driver_Delta_Time > 0 ? GlobalConst.Combat_Driver_Delta_Time : 100;
            bool timeStage = cob.StageInfo != null && cob.StageInfo.CheckType == StageCheckType.Time;
            for (int tick = 0; tick < MaxCheckTicks && !cob.IsEnd; tick++)
            {
                now += delta;
                cob.Driver();
                // A round stage only ends with an operation; a time stage also runs out.
                if (!timeStage && tick > lastFrame + 1)
                    break;
            }
            cob.Dispose();
            return cob;
        }

        /// <summary>
        /// A won stage's record, sent whole (a new one must reach the client with its card drops):
        /// best score and stars, a card drop of the day taken (campaign), the stage achievements
        /// done (ach, the keys the combat gives; each one done for the first time adds its reward
        /// to rewards), the progress of its mode, and whether it was the newest stage passed
        /// (isPassLatest). A survive stage has no record: StoreSurvive.
        /// </summary>
        static void StoreStage(PlayerData player, Dbase sOper, int score, string[] ach, Dbase result, Dbase profileChanges, List<Dbase> rewards, List<Dbase> refresh)
        {
            int type = sOper.QueryInt("type");
            int stage = sOper.QueryInt("stage");
            var profile = player.Profile;
            var info = ConfigMgr.Instance.GetStage(stage);
            if (type == (int)COD.CombatType.Survive)
                StoreSurvive(player, stage, result, profileChanges, rewards);
            if (type == (int)COD.CombatType.Survive || info == null)
                return;
            StageContainer container = CommonLayerExtra.GetStageContainer(player, info.Difficulty);
            if (container == null)
                return;
            bool numbered = info.Difficulty == (int)Difficulty.BattleForChallenge || info.Difficulty == (int)Difficulty.BattleForSelectCard;
            int index = numbered ? info.StageNumber : stage;
            StageData data = container.GetData(index) ?? container.CreateStage(index);
            int star = type == (int)COD.CombatType.Campaign ? CombatUtil.CalcStar(stage, score) : 3;
            var changes = new Dbase();
            if (data.BestStar < star)
                changes["bestStar"] = star;
            if (data.BestScore == 0 || score < data.BestScore)
                changes["bestScore"] = score;
            var achieved = new List<string>(data.Export().QueryArray<string>("achievements") ?? new string[0]);
            foreach (StageAchievementInfo achInfo in info.achLs)
            {
                string key = CommonLayerExtra.BuildAchievementKey(achInfo.ach, achInfo.id);
                if (ach == null || Array.IndexOf(ach, key) < 0 || achieved.Contains(key))
                    continue;
                achieved.Add(key);
                changes["achievements"] = achieved.ToArray();
                rewards.AddRange(BonusUtil.ParseBonusFromString(achInfo.reward, "combat") ?? new Dbase[0]);
            }
            if (type == (int)COD.CombatType.Campaign)
            {
                data.UpdateGetCardsTimes();
                changes["getCardsTimes"] = Math.Max(0, data.GetCardsTimes - 1);
            }
            data.Refresh(changes);
            refresh.Add(Record(container.RefreshKey, new Dbase(index.ToString(), data.Export())));

            bool latest = false;
            switch (info.Difficulty)
            {
                case (int)Difficulty.Normal:
                    latest = stage > profile.CurrentStage;
                    if (latest)
                        profileChanges["currentStage"] = profile.CurrentStage = stage;
                    break;
                case (int)Difficulty.Hard:
                    latest = stage > profile.CurrentStageHard;
                    if (latest)
                        profileChanges["currentStageHard"] = profile.CurrentStageHard = stage;
                    break;
                case (int)Difficulty.Guess:
                    latest = stage > profile.LastMaxStageGuess;
                    if (latest)
                        profileChanges["lastMaxStageGuess"] = profile.LastMaxStageGuess = stage;
                    break;
                case (int)Difficulty.BattleForChallenge:
                    latest = info.StageNumber > profile.CurrentStageChallenge;
                    if (latest)
                        profileChanges["currentStageChallenge"] = profile.CurrentStageChallenge = info.StageNumber;
                    break;
                case (int)Difficulty.BattleForSelectCard:
                    latest = info.StageNumber > profile.CurrentStageSelectCard;
                    if (latest)
                        profileChanges["currentStageSelectCard"] = profile.CurrentStageSelectCard = info.StageNumber;
                    break;
            }
            result["isPassLatest"] = latest;
        }

        /// <summary>
        /// A won survive stage: the day's progress (currentStageSurvive) and the reward the
        /// SurviveDlg shows, each entry of the stage's bonus pool rolled between its min and max,
        /// times the bonusCount of the campaign progress's SurviveProgress band.
        /// </summary>
        static void StoreSurvive(PlayerData player, int stage, Dbase result, Dbase profileChanges, List<Dbase> rewards)
        {
            var profile = player.Profile;
            bool latest = stage > profile.CurrentStageSurvive;
            if (latest)
                profileChanges["currentStageSurvive"] = profile.CurrentStageSurvive = stage;
            result["isPassLatest"] = latest;
            int multiple = 1;
            foreach (SurviveProgressInfo band in ConfigMgr.Instance.GetSurviveProgressList())
            {
                if (profile.CurrentStage - 1000 < band.progress)
                {
                    multiple = band.bonusCount;
                    break;
                }
            }
            Dbase pool = ConfigMgr.Instance.GetBonusPool(ConfigMgr.Instance.GetSurviveStage(stage).bonus);
            foreach (KeyValuePair<string, object> kv in pool ?? new Dbase())
            {
                Dbase entry = pool.QueryDbase(kv.Key);
                int min = entry.QueryInt("min");
                int num = RandomUtil.Instance.RandomRange(min, Math.Max(min, entry.QueryInt("max")) + 1);
                rewards.Add(BonusUtil.BuildSimpleBonus(entry.QueryInt("type"), num * multiple, "combat"));
            }
        }

        /// <summary>
        /// The stage's fixed reward, the coin and exp the combat's cards made (campaign), and the
        /// contents of its box rolled here (the client is given the contents).
        /// </summary>
        static List<Dbase> StageRewards(PlayerData player, int stage, Dbase clientResult)
        {
            var rewards = new List<Dbase>();
            var staticReward = ConfigMgr.Instance.GetStageStaticReward(stage);
            if (staticReward != null && !string.IsNullOrEmpty(staticReward.reward))
            {
                Dbase[] parsed = BonusUtil.ParseBonusFromString(staticReward.reward, "combat");
                if (parsed != null)
                    rewards.AddRange(parsed);
            }
            if (clientResult != null)
            {
                int coin = clientResult.QueryInt("coin");
                int exp = clientResult.QueryInt("exp");
                if (coin > 0)
                    rewards.Add(BonusUtil.BuildCoinBonus(coin, "combat"));
                if (exp > 0)
                    rewards.Add(BonusUtil.BuildExpBonus(exp, "combat"));
            }
            var info = ConfigMgr.Instance.GetStage(stage);
            if (info != null && info.BoxId > 0 && ConfigMgr.Instance.GetBox(info.BoxId) != null)
            {
                Dbase rolled = BonusMgr.Instance.GetBonusInPool(player, RandomUtil.Instance, null, CardUtil.BuildDrawPools(player), info.BoxId, "combat", 1);
                Dbase[] bonus = rolled.QueryDbaseArray("bonus");
                if (bonus != null)
                    rewards.AddRange(bonus);
            }
            return rewards;
        }

        /// <summary>
        /// Counts a combat's daily-task events (Combat.ExportDailyTask: trigger type to the
        /// arguments of each event) on the player's tasks with the shared rules, as the client's
        /// combat counted them on its copy; the tasks' changes go back as a refresh record.
        /// Returns the ids of the tasks finished.
        /// </summary>
        static List<int> TriggerTasks(PlayerData player, Dbase events, List<Dbase> refresh)
        {
            var finished = new List<int>();
            if (events == null)
                return finished;
            Dbase before = player.DailyTask.Export();
            foreach (KeyValuePair<string, object> kv in events)
            {
                var list = kv.Value as Array;
                for (int i = 0; list != null && i < list.Length; i++)
                {
                    var one = list.GetValue(i) as Array;
                    var eventArgs = new object[one != null ? one.Length : 0];
                    if (one != null)
                        Array.Copy(one, eventArgs, one.Length);
                    foreach (DailyTaskData task in TaskTriggerMgr.Trigger(player.DailyTask.Values, kv.Key, eventArgs))
                        finished.Add(task.TaskId);
                }
            }
            string key = player.DailyTask.RefreshKey;
            MetaHandlers.Diff(new Dbase(key, before), new Dbase(key, player.DailyTask.Export()), refresh);
            return finished;
        }

        /// <summary>
        /// {cGuid, type, stage, subStage, lost, oper, task}: the combat is given up, as lost; the
        /// daily-task events of its play count (task, as in the finish), and the gems of the
        /// record's purchases are taken.
        /// </summary>
        Dbase Cancel(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            string payError = PayBuys(player, CountBuys(args), refresh);
            if (payError != null)
                return RpcResponseUtil.CommonError(payError);
            RunningCombat held;
            if (running.TryGetValue(acc, out held) && held.server.QueryInt("cGuid") == args.QueryInt("cGuid"))
                running.Remove(acc);
            player.Profile.CurCombat = null;
            refresh.Add(Record("profile", new Dbase("curCombat", null)));
            TriggerTasks(player, args.QueryDbase("task"), refresh);
            GameServer.Log("{0} gave up combat {1} ({2})", acc.Guid, args.QueryInt("cGuid"), args.QueryBoolean("lost") ? "lost" : "quit");
            return null;
        }

        /// <summary>
        /// The Buy operations of a record (more rounds or time after a loss), at most
        /// GlobalConst.Combat_LeftBuyLimitRoundTimes.
        /// </summary>
        static int CountBuys(Dbase args)
        {
            object oper = args.Query("oper");
            List<UserOperate> operates = CombatUtil.BuildOperateListFromString(oper as byte[] ?? args.QueryArray<byte>("oper"));
            int count = 0;
            for (int i = 0; operates != null && i < operates.Count; i++)
            {
                if (operates[i].type == (int)UserOperate.Type.Buy)
                    count++;
            }
            return Math.Min(count, GlobalConst.Combat_LeftBuyLimitRoundTimes);
        }

        /// <summary>
        /// The gems of a combat's purchases (Combat_Buy_Limit_Cost each) are taken when it ends or
        /// is given up; too few gems refuse the end (GemNotEnough).
        /// </summary>
        static string PayBuys(PlayerData player, int bought, List<Dbase> refresh)
        {
            int cost = bought * GlobalConst.Combat_Buy_Limit_Cost;
            if (cost <= 0)
                return null;
            if (player.Profile.GemTotal < cost)
                return "GemNotEnough";
            var changes = new Dbase();
            CostGem(player, cost, changes);
            refresh.Add(Record("profile", changes));
            return null;
        }

        /// <summary>{group}: the card group of the next combats.</summary>
        Dbase SwitchCardGroup(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            player.Profile.CombatCardIndex = args.QueryInt("group");
            return null;
        }

        #endregion

        #region sweep and drops

        /// <summary>
        /// {stage, passCount} -> {rewards: {"1": the rewards of the first pass}, finishedTask: the
        /// ids of the daily tasks the passes finished}. A stage passed with three stars and all its
        /// achievements is swept with clear tickets and its hearts, one card drop a pass; each
        /// pass counts as a campaign win for the daily tasks.
        /// </summary>
        Dbase Mopup(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            int stage = args.QueryInt("stage");
            int passCount = args.QueryInt("passCount");
            player.Profile.UpdateHeart();
            string error = CommonLayerExtra.CheckCombatMopup(player, stage, passCount);
            if (!string.IsNullOrEmpty(error))
                return RpcResponseUtil.CommonError(error);
            var info = ConfigMgr.Instance.GetStage(stage);
            var profile = player.Profile;
            profile.AddClearTicket(-passCount);
            profile.AddHeart(-info.CostHeart * passCount);
            refresh.Add(Record("profile", new Dbase("clearTicket", profile.ClearTicket, "heart", profile.Heart, "lastGetHeartTime", profile.LastGetHeartTime)));
            StageData data = player.Stages.GetData(stage);
            data.GetCardsTimes = data.GetCardsTimes - 1;
            refresh.Add(Record(player.Stages.RefreshKey, new Dbase(data.Index, data.Export())));

            var rewards = new Dbase();
            var all = new List<Dbase>();
            var wins = new object[passCount];
            for (int i = 1; i <= passCount; i++)
            {
                Dbase[] reward = StageRewards(player, stage, null).ToArray();
                rewards[i.ToString()] = reward;
                all.AddRange(reward);
                wins[i - 1] = new object[] { (int)COD.CombatType.Campaign, info.Difficulty };
            }
            BonusMgr.Instance.DoBonus(player, all.ToArray(), "mopup");
            List<int> finished = TriggerTasks(player, new Dbase(TaskTriggerType.CombatWin, wins), refresh);
            return new Dbase("rewards", rewards, "finishedTask", finished);
        }

        /// <summary>
        /// {stage}: the day's card drops of the stage are full again, for gems.
        /// </summary>
        Dbase ResetGetCardTimes(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            int stage = args.QueryInt("stage");
            int cost;
            string error = CommonLayerExtra.CheckResetGetCardTimes(player, stage, out cost);
            if (!string.IsNullOrEmpty(error))
                return RpcResponseUtil.CommonError(error);
            var changes = new Dbase();
            CostGem(player, cost, changes);
            refresh.Add(Record("profile", changes));
            StageData data = CommonLayerExtra.GetStageData(player, stage);
            int difficulty = GlobalConst.GetStageDifficulty(stage);
            data.UpdateGetCardsTimes();
            data.GetCardsTimes = difficulty == (int)Difficulty.BattleForChallenge ? GlobalConst.ChallengeGetCardMaxTimes : GlobalConst.GetCardMaxTimes;
            data.ResetTimes = data.ResetTimes + 1;
            refresh.Add(Record(CommonLayerExtra.GetStageContainer(player, difficulty).RefreshKey, new Dbase(data.Index, data.Export())));
            return null;
        }

        #endregion

        #region rank and replays

        /// <summary>
        /// Keeps the player's best (lowest) score of a campaign stage with its record; the
        /// players' ranks of the stage that changed are pushed (1704).
        /// </summary>
        void AddRank(Account acc, PlayerData player, int stage, int score, long maxDamage, Dbase cOper, Dbase sOper)
        {
            List<RankEntry> list;
            if (!ranks.TryGetValue(stage, out list))
            {
                list = new List<RankEntry>();
                ranks.Add(stage, list);
            }
            RankEntry entry = list.Find(e => e.guid == acc.Guid);
            if (entry != null && entry.info.QueryInt("score") <= score)
                return;
            if (entry != null)
            {
                list.Remove(entry);
                replays.Remove(entry.info.QueryString("cGUID"));
            }
            var profile = player.Profile;
            Dbase cards = sOper.QueryDbase("cardsInfo");
            int[] ids = cards != null ? cards.QueryIntArray("cards") : new int[0];
            int[] levels = cards != null ? cards.QueryIntArray("levels") : new int[0];
            string cGuid = sOper.QueryInt("cGuid").ToString();
            entry = new RankEntry { guid = acc.Guid, cOper = cOper, sOper = sOper };
            entry.info = new Dbase("name", profile.Name, "portrait", profile.Portrait, "score", score, "maxDamage", maxDamage,
                "useTime", cOper.QueryInt("time") / 1000, "cards", ids, "levels", levels,
                "fight", CommonLayerExtra.GetCombatEffectiveness(player.GetSwordLevel(), ids, levels), "cGUID", cGuid);
            list.Add(entry);
            list.Sort((a, b) => a.info.QueryInt("score").CompareTo(b.info.QueryInt("score")));
            if (list.Count > RankSize)
                list.RemoveRange(RankSize, list.Count - RankSize);
            if (list.Contains(entry))
                replays[cGuid] = entry;
            for (int i = 0; i < list.Count; i++)
            {
                foreach (Account other in server.Accounts)
                {
                    if (other.Guid == list[i].guid && other.Session != null)
                        other.Session.PushAfterReply(1704, new Dbase("stage", stage, "rank", i + 1));
                }
            }
        }

        /// <summary>{stage} -> push 7101 {stage, ls: the rank entries, best first}.</summary>
        Dbase QueryRank(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            int stage = args.QueryInt("stage");
            List<RankEntry> list;
            var ls = new List<Dbase>();
            if (ranks.TryGetValue(stage, out list))
            {
                for (int i = 0; i < list.Count; i++)
                {
                    var copy = new Dbase();
                    copy.CopyDbase(list[i].info);
                    ls.Add(copy);
                }
            }
            session.PushAfterReply(PushRankInfo, new Dbase("stage", stage, "ls", ls.ToArray()));
            return null;
        }

        /// <summary>{cGUID} -> push 7103 {cOper, sOper}: the record of a rank entry.</summary>
        Dbase QueryReplay(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            RankEntry entry;
            if (!replays.TryGetValue(args.QueryString("cGUID") ?? string.Empty, out entry))
                return RpcResponseUtil.CommonError("NoCombatConfig");
            session.PushAfterReply(PushCombatReplay, new Dbase("cOper", entry.cOper, "sOper", entry.sOper));
            return null;
        }

        /// <summary>-> {cData {cOper, sOper}, pData}: the player's last pvp fight.</summary>
        Dbase LastPvpReplay(ClientSession session, Account acc, PlayerData player, List<Dbase> refresh, Dbase args)
        {
            RankEntry entry;
            if (!lastPvp.TryGetValue(acc, out entry))
                return RpcResponseUtil.CommonError("NoCombatConfig");
            return new Dbase("cData", new Dbase("cOper", entry.cOper, "sOper", entry.sOper), "pData", entry.sOper.QueryDbase("myData"));
        }

        #endregion
    }
}
