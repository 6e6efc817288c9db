// Stand-in for the game's server, meta-game requests (part of the game-server stand-in): how they run on the player, the changes sent back, the work due at login and at the daily and weekly reset (pushes 1811-1814).
using System;
using System.Collections.Generic;
using Ixvera.Common;
using Ixvera.Gs;
using Swift;
using Swift.Lib;
using Swift.RandomUtil;
using Swift.Server;

namespace MileTroServer
{
    /// <summary>
    /// The requests of the meta game (cards, talents, draws, shop, mail, sign-in, daily tasks,
    /// star rewards, ads, gift codes, account, pvp and select-card), each in its own file of this
    /// class. A request runs on a PlayerData built from the account's tree, with the shared rules;
    /// when it succeeds the changed player is kept and every field it changed goes back in the
    /// reply's "extraResponse" as refresh records, except the changes of a "bonus" list that the
    /// client grants itself with BonusMgr (those are granted here with the same code, after the
    /// records were taken). A box in such a list is opened here and the client is given what was
    /// in it. The daily reset (05:00 local time, as the client counts it) and the weekly one
    /// (Monday 05:00) run at login when due, and for a logged-in player when the time passes,
    /// then with pushes 1812 / 1813 (and 1811 / 1814 for the activities they renew).
    /// </summary>
    public partial class MetaHandlers
    {
        const int ErRefreshSimpleData = 1;
        const ushort PushShoppingActivity = 1811;
        const ushort PushRefreshDaily = 1812;
        const ushort PushRefreshWeekly = 1813;
        const ushort PushSelectCardActivity = 1814;
        const long RefreshHourMs = 5 * 3600 * 1000L;

        readonly GameServer server;

        delegate Dbase MetaHandler(Call call);

        /// <summary>One request on the player.</summary>
        class Call
        {
            public ClientSession Session;
            public Account Account;
            public PlayerData Player;
            public Dbase Args;
            public readonly List<Dbase> Refresh = new List<Dbase>();
            Dbase synced;

            public Call(ClientSession session, Account account, Dbase args)
            {
                Session = session;
                Account = account;
                Args = args;
                Player = new PlayerData(account.Player);
                synced = Player.Export();
            }

            /// <summary>The changes made since the last sync become refresh records.</summary>
            public void Sync()
            {
                Dbase now = Player.Export();
                Diff(synced, now, Refresh);
                synced = now;
            }

            /// <summary>
            /// Grants a bonus list that the client grants itself from the reply: the changes so far
            /// are synced first and the bonus's own are left to the client. Returns what to send.
            /// </summary>
            public Dbase[] GiveByClient(IList<Dbase> bonus, string from)
            {
                Sync();
                Dbase[] given = Give(Player, bonus, from);
                synced = Player.Export();
                return given;
            }
        }

        MetaHandlers(GameServer server)
        {
            this.server = server;
        }

        public static void Register(GameServer server)
        {
            var h = new MetaHandlers(server);
            h.RegisterCards();
            h.RegisterRewards();
            h.RegisterShop();
            h.RegisterMail();
            h.RegisterPvp();
            h.WrapLogin(1002);
            h.WrapLogin(1003);
            server.Tick += h.OnTick;
        }

        void On(ushort id, MetaHandler handler)
        {
            server.Register(id, (session, args) => Run(session, args, handler));
        }

        Dbase Run(ClientSession session, Dbase args, MetaHandler handler)
        {
            Account acc = session.Account;
            if (acc == null || acc.Player == null)
                return RpcResponseUtil.CommonError("NotLogin");
            EnsureRules();
            var call = new Call(session, acc, args);
            Dbase reply = handler(call) ?? new Dbase();
            if (reply.QueryInt("errType") != 0)
                return reply;
            call.Sync();
            acc.Player = call.Player.Export();
            reply["errType"] = 0;
            if (call.Refresh.Count > 0)
                reply["extraResponse"] = call.Refresh.ToArray();
            return reply;
        }

        static Dbase Error(string desc)
        {
            return RpcResponseUtil.CommonError(desc);
        }

        /// <summary>The shared rules' tables, loaded once for the server (as the combat handlers do).</summary>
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

        #region changes and bonus

        /// <summary>
        /// The refresh records ({erId 1, para1 {key, data}}) that turn the player "before" into
        /// "after": the changed fields of the profile, and per container the new objects, the
        /// changed fields of the others and null for the removed ones.
        /// </summary>
        internal static void Diff(Dbase before, Dbase after, List<Dbase> records)
        {
            foreach (KeyValuePair<string, object> kv in after)
            {
                if (kv.Key == "guid")
                    continue;
                Dbase oldSection = before.QueryDbase(kv.Key) ?? new Dbase();
                Dbase newSection = after.QueryDbase(kv.Key) ?? new Dbase();
                Dbase changes = kv.Key == "profile" ? FieldChanges(oldSection, newSection) : ContainerChanges(oldSection, newSection);
                if (changes.Count > 0)
                    records.Add(Record(kv.Key, changes));
            }
        }

        static Dbase FieldChanges(Dbase before, Dbase after)
        {
            var changes = new Dbase();
            foreach (KeyValuePair<string, object> kv in after)
            {
                if (!before.ContainsKey(kv.Key) || Json(before.Query(kv.Key)) != Json(kv.Value))
                    changes[kv.Key] = kv.Value;
            }
            foreach (KeyValuePair<string, object> kv in before)
            {
                if (!after.ContainsKey(kv.Key))
                    changes[kv.Key] = null;
            }
            return changes;
        }

        static Dbase ContainerChanges(Dbase before, Dbase after)
        {
            var changes = new Dbase();
            foreach (KeyValuePair<string, object> kv in after)
            {
                Dbase old = before.QueryDbase(kv.Key);
                Dbase now = after.QueryDbase(kv.Key) ?? new Dbase();
                if (old == null)
                {
                    changes[kv.Key] = now;
                    continue;
                }
                Dbase fields = FieldChanges(old, now);
                if (fields.Count > 0)
                    changes[kv.Key] = fields;
            }
            foreach (KeyValuePair<string, object> kv in before)
            {
                if (!after.ContainsKey(kv.Key))
                    changes[kv.Key] = null;
            }
            return changes;
        }

        static string Json(object value)
        {
            return value == null ? "null" : new Dbase("v", value).ToString();
        }

        static Dbase Record(string key, Dbase changes)
        {
            return new Dbase("erId", ErRefreshSimpleData, "para1", new Dbase("key", key, "data", changes));
        }

        /// <summary>
        /// Grants the records with BonusMgr and returns them as the client is to grant them: a box
        /// is opened here and its contents take its place.
        /// </summary>
        static Dbase[] Give(PlayerData player, IList<Dbase> bonus, string from)
        {
            var given = new List<Dbase>();
            if (bonus == null)
                return given.ToArray();
            for (int i = 0; i < bonus.Count; i++)
            {
                Dbase b = bonus[i];
                if (b == null)
                    continue;
                if (!b.ContainsKey("from"))
                    b["from"] = from;
                BonusMgr.Instance.DoBonus(player, b, from);
                if (b.QueryInt("type") == BonusFunc.FUNCTYPE_BOX)
                {
                    Dbase[] contents = b.QueryDbaseArray("bonus");
                    if (contents != null)
                        given.AddRange(contents);
                }
                else
                {
                    given.Add(b);
                }
            }
            return given.ToArray();
        }

        /// <summary>A reward string of the tables ("type*num#..."); null or empty gives none.</summary>
        static Dbase[] ParseReward(string reward, string from)
        {
            if (string.IsNullOrEmpty(reward))
                return new Dbase[0];
            return BonusUtil.ParseBonusFromString(reward, from);
        }

        /// <summary>
        /// Takes a price: coins, or gems (the bought "diamond" ones first when
        /// GlobalConst.UseDiamondFirst, else the free ones first). Null when paid, else the reason.
        /// </summary>
        internal static string Pay(PlayerData player, int costType, int cost)
        {
            Dbase error = CommonLayerExtra.CheckCashEnough(player, costType, cost);
            if (error != null)
                return RpcResponseUtil.Desc(error);
            PlayerProfile profile = player.Profile;
            if (costType == (int)MoneyType.Coin)
            {
                profile.AddCoin(-cost);
                return null;
            }
            if (GlobalConst.UseDiamondFirst)
            {
                int fromDiamond = Math.Min(cost, profile.Diamond);
                profile.AddDiamond(-fromDiamond);
                profile.AddGem(-(cost - fromDiamond));
            }
            else
            {
                int fromGem = Math.Min(cost, profile.Gem);
                profile.AddGem(-fromGem);
                profile.AddDiamond(-(cost - fromGem));
            }
            return null;
        }

        /// <summary>Counts a trigger on today's tasks of that type.</summary>
        static void TriggerTask(PlayerData player, string type, params object[] args)
        {
            TaskTriggerMgr.Trigger(player.DailyTask.Values, type, args);
        }

        #endregion

        #region login and resets

        /// <summary>
        /// Wraps the login (1002) or re-login (1003) handler: once it has answered with the
        /// player, the work due is done on it (missing records, the resets, the activities; a new
        /// player gets the welcome mail) and the reply carries the player as it is then; the
        /// day's sign-in dialog counts as opened from then on until the daily reset.
        /// </summary>
        void WrapLogin(ushort id)
        {
            GameServer.Handler inner = server.GetHandler(id);
            if (inner == null)
                return;
            server.Register(id, (session, args) =>
            {
                Dbase reply = inner(session, args);
                Account acc = session.Account;
                if (reply == null || reply.QueryInt("errType") != 0 || acc == null || acc.Player == null)
                    return reply;
                EnsureRules();
                var player = new PlayerData(acc.Player);
                long now = TimeUtil.GetTime();
                EnsureRecords(player);
                DoDueResets(acc, player, now, null);
                acc.Player = player.Export();
                if (reply.QueryBoolean("newCreate"))
                    AddWelcomeMail(acc);
                reply.CopyDbase(acc.Player);
                // The client opens the day's sign-in dialog once it has this reply (hasOpenSign).
                acc.Player.QueryDbase("profile")["hasOpenSign"] = true;
                return reply;
            });
        }

        /// <summary>
        /// Records a player needs from the start: each talent at level 0, the first star reward
        /// to claim, a pvp opponent stage of the player's arena.
        /// </summary>
        static void EnsureRecords(PlayerData player)
        {
            if (GlobalConst.Talents != null)
            {
                foreach (int type in GlobalConst.Talents)
                {
                    if (player.Talents.GetData(type) == null)
                        player.Talents.New(type.ToString(), new Dbase("level", 0));
                }
            }
            if (ConfigMgr.Instance.GetCollectStarReward(player.Profile.CollectStarRewardKey) == null)
            {
                int first = int.MaxValue;
                foreach (int key in ConfigMgr.Instance.GetCollectStarRewards().Keys)
                    first = Math.Min(first, key);
                if (first != int.MaxValue && player.Profile.CollectStarRewardKey < first)
                    player.Profile.CollectStarRewardKey = first;
            }
            PvpCombatFieldInfo field = ConfigMgr.Instance.GetPvpCombatFieldByCup(player.Profile.Cup);
            if (field != null && ConfigMgr.Instance.GetStage(GlobalConst.GetPvpStageId(field.fieldId, player.Profile.NextPvpStage)) == null)
                player.Profile.NextPvpStage = PickPvpStage(field.fieldId, 0);
        }

        static int DayOf(long time)
        {
            return TimeUtil.GetLocalDay(time - RefreshHourMs);
        }

        static DateTime WeekOf(long time)
        {
            return TimeUtil.GetCurMonday(TimeUtil.GetDateTime(time - RefreshHourMs));
        }

        static long NextDailyReset(long now)
        {
            return TimeUtil.GetLocalTimeByDay(DayOf(now) + 1) + RefreshHourMs;
        }

        static long NextWeeklyReset(long now)
        {
            return TimeUtil.GetTime(WeekOf(now).AddDays(7)) + RefreshHourMs;
        }

        static bool DailyDue(Dbase profile, long now)
        {
            long last = profile == null ? 0 : profile.QueryLong("lastDailyDataRefreshTime");
            return last == 0 || DayOf(last) != DayOf(now);
        }

        static bool WeeklyDue(Dbase profile, long now)
        {
            long last = profile == null ? 0 : profile.QueryLong("lastWeeklyDataRefreshTime");
            return last == 0 || WeekOf(last) != WeekOf(now);
        }

        /// <summary>
        /// The resets due at now. pushes is null at login (the reply carries the player); for a
        /// logged-in player it gets the pushes to send: 1812 / 1813 with the refresh records of
        /// the sections they carry, 1811 / 1814 for the activities renewed, 1810 for new mails.
        /// </summary>
        void DoDueResets(Account acc, PlayerData player, long now, List<KeyValuePair<ushort, Dbase>> pushes)
        {
            Dbase profile = player.Export().QueryDbase("profile");
            if (DailyDue(profile, now))
            {
                Dbase before = player.Export();
                DailyReset(player, now);
                RenewShopActivity(player, now, pushes);
                if (pushes != null)
                    pushes.Add(new KeyValuePair<ushort, Dbase>(PushRefreshDaily, PushRecords(before, player.Export())));
                if (player.Profile.MonthCardExpiredTime > now)
                    AddMonthCardMail(acc, pushes);
            }
            if (WeeklyDue(profile, now))
            {
                Dbase before = player.Export();
                WeeklyReset(player, now);
                RenewSelectCardActivity(player, now, pushes);
                if (pushes != null)
                    pushes.Add(new KeyValuePair<ushort, Dbase>(PushRefreshWeekly, PushRecords(before, player.Export())));
            }
        }

        /// <summary>A reset push: section name to its refresh record {key, data}.</summary>
        static Dbase PushRecords(Dbase before, Dbase after)
        {
            var records = new List<Dbase>();
            Diff(before, after, records);
            var push = new Dbase();
            foreach (Dbase record in records)
            {
                Dbase para = record.QueryDbase("para1");
                push[para.QueryString("key")] = para;
            }
            return push;
        }

        /// <summary>
        /// The daily reset of the sections push 1812 carries: the day's counters of the profile,
        /// the card drops of the stages, the shop's counts, new card offers, new daily tasks and
        /// new ad rewards.
        /// </summary>
        void DailyReset(PlayerData player, long now)
        {
            PlayerProfile profile = player.Profile;
            profile.LastDailyDataRefreshTime = now;
            profile.TodayCup = 0;
            profile.PvpRewardTimes = 0;
            profile.ChallengeTimes = 0;
            profile.CurrentStageSurvive = 0;
            profile.DailyTaskFullRewardFlag = false;
            profile.HasOpenSign = false;

            foreach (StageData stage in player.Stages.Values)
                stage.UpdateGetCardsTimes();
            foreach (StageData stage in player.StageHards.Values)
                stage.UpdateGetCardsTimes();

            Clear(player.Shopping);
            foreach (ShopInfo info in ConfigMgr.Instance.GetShops().Values)
            {
                if (string.IsNullOrEmpty(info.productId))
                    player.Shopping.New(info.id.ToString(), new Dbase("buyTimes", 0, "discountBuyTimes", 0));
            }

            Clear(player.ShoppingDaily);
            NewCardOffers(player);

            Clear(player.DailyTask);
            foreach (DailyTaskInfo info in ConfigMgr.Instance.GetDailyTasks().Values)
                player.DailyTask.New(info.id.ToString(), new Dbase("rewarded", false));

            Clear(player.AdReward);
            Dictionary<int, AdRewardInfo> ads = ConfigMgr.Instance.GetAdRewards();
            if (ads != null)
            {
                foreach (int id in ads.Keys)
                    player.AdReward.New(id.ToString(), new Dbase("rewardTimes", 0, "bonus", RollAdBonus(id)));
            }
        }

        /// <summary>The weekly reset: the survive times and the challenge progress start again.</summary>
        static void WeeklyReset(PlayerData player, long now)
        {
            PlayerProfile profile = player.Profile;
            profile.LastWeeklyDataRefreshTime = now;
            profile.SurviveTimes = 0;
            profile.CurrentStageChallenge = 0;
        }

        static void Clear<T>(PlayerEntityContainer<T> container) where T : PlayerEntity, new()
        {
            foreach (string index in new List<string>(Indexes(container)))
                container.Remove(index);
        }

        static IEnumerable<string> Indexes<T>(PlayerEntityContainer<T> container) where T : PlayerEntity, new()
        {
            foreach (T entity in container.Values)
                yield return entity.Index;
        }

        /// <summary>
        /// The card offers of the day (GlobalConst.DailyShoppingCount of them, by chapter): cards
        /// the player can draw (CardUtil's pools and choice), in the amount and at the price that
        /// settings "dailyCards" gives for their rarity.
        /// </summary>
        void NewCardOffers(PlayerData player)
        {
            Dbase prices = server.Settings.QueryDbase("dailyCards");
            int[] counts = GlobalConst.DailyShoppingCount;
            if (prices == null || counts == null || counts.Length == 0)
                return;
            int chapter = Math.Max(1, CommonLayerExtra.GetCurChapter(player));
            int count = counts[Math.Min(chapter, counts.Length) - 1];
            var pool = new List<int>();
            foreach (List<int> cards in CardUtil.BuildDrawPools(player).Values)
                pool.AddRange(cards);
            for (int i = 1; i <= count && pool.Count > 0; i++)
            {
                int cardId = CardUtil.ChooseCardInPool(player, RandomUtil.Instance, pool);
                pool.RemoveAll(c => c == cardId);
                CardInfo info = ConfigMgr.Instance.GetCard(cardId);
                Dbase price = info == null ? null : prices.QueryDbase(info.rarity.ToString());
                if (price == null)
                    continue;
                player.ShoppingDaily.New(i.ToString(), new Dbase("cardId", cardId, "num", price.QueryInt("num"),
                    "cost", price.QueryInt("cost"), "costType", price.QueryInt("costType"), "buyTimes", 0));
            }
        }

        /// <summary>
        /// An ad reward's bonus: one entry of the bonus pool of the same id ({type, min, max}),
        /// its amount rolled between min and max.
        /// </summary>
        static Dbase[] RollAdBonus(int id)
        {
            Dbase pool = ConfigMgr.Instance.GetBonusPool(id);
            if (pool == null || pool.Count == 0)
                return new Dbase[0];
            var entries = new List<Dbase>();
            foreach (KeyValuePair<string, object> kv in pool)
            {
                Dbase entry = pool.QueryDbase(kv.Key);
                if (entry != null)
                    entries.Add(entry);
            }
            if (entries.Count == 0)
                return new Dbase[0];
            Dbase pick = entries[RandomUtil.Instance.Random(entries.Count)];
            int min = pick.QueryInt("min");
            int max = Math.Max(min, pick.QueryInt("max"));
            int num = RandomUtil.Instance.RandomRange(min, max + 1);
            return new Dbase[] { BonusUtil.BuildSimpleBonus(pick.QueryInt("type"), num, "ad") };
        }

        /// <summary>
        /// Settings "shopActivity" {id, shopId, title, content}: a shop activity of one day,
        /// renewed at each daily reset (push 1811, the old one removed first).
        /// </summary>
        void RenewShopActivity(PlayerData player, long now, List<KeyValuePair<ushort, Dbase>> pushes)
        {
            Dbase cfg = server.Settings.QueryDbase("shopActivity");
            if (cfg == null)
                return;
            string key = cfg.QueryInt("id").ToString();
            if (player.ShoppingActivity.Remove(key) && pushes != null)
                pushes.Add(new KeyValuePair<ushort, Dbase>(PushShoppingActivity, new Dbase("id", cfg.QueryInt("id"), "remove", true)));
            var args = new Dbase("id", cfg.QueryInt("id"), "shopId", cfg.QueryInt("shopId"), "overTime", NextDailyReset(now),
                "title", cfg.QueryString("title"), "content", cfg.QueryString("content"));
            CommonLayerExtra.CreateShoppingActivityData(player, key, args);
            if (pushes != null)
                pushes.Add(new KeyValuePair<ushort, Dbase>(PushShoppingActivity, args));
        }

        /// <summary>
        /// Settings "selectCardActivity" {id}: a select-card activity of one week, renewed at each
        /// weekly reset (push 1814); the mode is locked again and free to unlock.
        /// </summary>
        void RenewSelectCardActivity(PlayerData player, long now, List<KeyValuePair<ushort, Dbase>> pushes)
        {
            Dbase cfg = server.Settings.QueryDbase("selectCardActivity");
            if (cfg == null)
                return;
            string key = cfg.QueryInt("id").ToString();
            if (player.SelectCardActivity.Remove(key) && pushes != null)
                pushes.Add(new KeyValuePair<ushort, Dbase>(PushSelectCardActivity, new Dbase("id", cfg.QueryInt("id"), "remove", true)));
            var args = new Dbase("id", cfg.QueryInt("id"), "overTime", NextWeeklyReset(now));
            CommonLayerExtra.CreateSelectCardActivityData(player, key, args);
            if (pushes != null)
                pushes.Add(new KeyValuePair<ushort, Dbase>(PushSelectCardActivity, args));
            player.Profile.SelectCardModeUnlockState = false;
            player.Profile.SelectCardModeUnlockTime = 0;
            player.Profile.CurrentStageSelectCard = 0;
        }

        /// <summary>
        /// About once a second: the resets due for each logged-in player, with their pushes.
        /// </summary>
        void OnTick()
        {
            try
            {
                long now = TimeUtil.GetTime();
                foreach (Account acc in new List<Account>(server.Accounts))
                {
                    if (acc.Session == null || acc.Player == null)
                        continue;
                    Dbase profile = acc.Player.QueryDbase("profile");
                    if (!DailyDue(profile, now) && !WeeklyDue(profile, now))
                        continue;
                    EnsureRules();
                    var player = new PlayerData(acc.Player);
                    var pushes = new List<KeyValuePair<ushort, Dbase>>();
                    DoDueResets(acc, player, now, pushes);
                    acc.Player = player.Export();
                    GameServer.Log("{0}: reset pushes {1}", acc.Guid, pushes.Count);
                    foreach (KeyValuePair<ushort, Dbase> push in pushes)
                        acc.Session.Conn.SendPush(push.Key, push.Value);
                }
            }
            catch (Exception e)
            {
                GameServer.Log("reset failed: {0}", e);
            }
        }

        #endregion
    }
}
