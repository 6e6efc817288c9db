/*
 * Loads the shared rule tables from the SCShare JSON configs into dictionaries, then builds the
 * lookups derived from them: stage groups, survive bands sorted by progress, talents by type and
 * level, and shop items by product id. Last of all it sets the GlobalConst values. Init must
 * finish before any getter is useful; before it every table is null, so the single-row getters
 * return null and the whole-table getters return null. The getters hand out the stored collections
 * themselves, so a caller that changes one changes it for every other reader.
 */
using System.Collections.Generic;
using Swift.Lib;

namespace Ixvera.Common
{
    /// <summary>
    /// The rule tables that client and server share (Configs/SCShare/*_json.json), loaded by Init
    /// and read through the getters, which return the loaded rows themselves. Init also sets the
    /// GlobalConst values that are derived from these tables (top levels, talents, last chapter and
    /// arena).
    /// </summary>
    public class SharedConfigMgr
    {
        /// <summary>
        /// Folder prefix joined to every table name passed to JsonHelper.ReadConfig.
        /// </summary>
        private const string DIR = "SCShare/";

        private Dictionary<int, StageInfo> stages;
        /// <summary>
        /// Every id of a stage points to one shared list object, not a copy per id.
        /// </summary>
        private Dictionary<int, List<StageInfo>> stageGroups;       // any stage id -> its sub-stages
        private Dictionary<int, List<StageInfo>> challengeStages;   // challenge number -> sub-stages
        private Dictionary<int, List<StageInfo>> selectCardStages;  // select-card number -> sub-stages
        private Dictionary<int, StageStaticRewardInfo> stageStaticRewards;
        private Dictionary<int, CardInfo> cards;
        private Dictionary<string, CardSkillInfo> cardSkills;
        private Dictionary<string, MonsterSkillInfo> monsterSkills;
        private Dictionary<string, TerrainInfo> terrains;
        private Dictionary<int, ExtraPropInfo> extraProps;
        private Dictionary<int, LevelUpInfo> levelUpInfos;
        /// <summary>
        /// Outer key is TalentInfo.type and inner key is TalentInfo.level, both taken from the row
        /// fields; the config's own keys are ignored.
        /// </summary>
        private Dictionary<int, Dictionary<int, TalentInfo>> talents;  // type -> level -> row
        private Dictionary<int, SurviveStageInfo> surviveStages;
        private List<SurviveProgressInfo> surviveProgressList;
        private Dictionary<string, SurviveInfo> surviveInfos;
        private Dictionary<int, SelectCardInfo> selectCardInfos;
        private Dictionary<int, SelectCardConflictInfo> selectCardConflicts;
        private Dictionary<int, DifficultyInfo> difficultyInfos;
        private Dictionary<int, ChapterInfo> chapterInfos;
        private Dictionary<int, CollectStarRewardInfo> collectStarRewards;
        private Dictionary<int, PvpCombatFieldInfo> pvpCombatFields;
        private Dictionary<int, ShopInfo> shops;
        private Dictionary<string, ShopInfo> shopProducts;          // productId -> item
        private Dictionary<int, BoxInfo> boxes;
        private Dictionary<int, Dbase> bonusPools;
        private Dictionary<int, SigningInfo> signingInfos;
        private Dictionary<string, SpecialOfferInfo> specialOffers;
        private Dictionary<int, AdRewardInfo> adRewards;
        private Dictionary<int, DailyTaskInfo> dailyTasks;

        /// <summary>
        /// The order matters. BuildStageGroups needs stages already loaded, and SetGlobalConsts
        /// reads levelUpInfos, talents, chapterInfos and pvpCombatFields, so it runs last. Calling
        /// Init again replaces every table and recomputes the GlobalConst values.
        /// </summary>
        public virtual void Init()
        {
            this.stages = ReadIntConfig<StageInfo>("Stage_json");
            this.stageStaticRewards = ReadIntConfig<StageStaticRewardInfo>("StageStaticReward_json");
            this.cards = ReadIntConfig<CardInfo>("Card_json");
            this.cardSkills = JsonHelper.ReadConfig<CardSkillInfo>(DIR + "CardSkill_json");
            this.monsterSkills = JsonHelper.ReadConfig<MonsterSkillInfo>(DIR + "MonsterSkill_json");
            this.terrains = JsonHelper.ReadConfig<TerrainInfo>(DIR + "Terrain_json");
            this.extraProps = ReadIntConfig<ExtraPropInfo>("ExtraProp_json");
            this.levelUpInfos = ReadIntConfig<LevelUpInfo>("LevelUp_json");
            this.surviveStages = ReadIntConfig<SurviveStageInfo>("SurviveStage_json");
            this.surviveInfos = JsonHelper.ReadConfig<SurviveInfo>(DIR + "Survive_json");
            this.selectCardInfos = ReadIntConfig<SelectCardInfo>("SelectCard_json");
            this.selectCardConflicts = ReadIntConfig<SelectCardConflictInfo>("SelectCardConflict_json");
            this.difficultyInfos = ReadIntConfig<DifficultyInfo>("Difficulty_json");
            this.chapterInfos = ReadIntConfig<ChapterInfo>("Chapter_json");
            this.collectStarRewards = ReadIntConfig<CollectStarRewardInfo>("CollectStarReward_json");
            this.pvpCombatFields = ReadIntConfig<PvpCombatFieldInfo>("PvpCombatField_json");
            this.shops = ReadIntConfig<ShopInfo>("Shop_json");
            this.boxes = ReadIntConfig<BoxInfo>("Box_json");
            // Bonus pools have no typed row class and are kept as raw Dbase objects.
            this.bonusPools = ReadIntConfig<Dbase>("BonusPool_json");
            this.signingInfos = ReadIntConfig<SigningInfo>("Signing_json");
            this.specialOffers = JsonHelper.ReadConfig<SpecialOfferInfo>(DIR + "SpecialOffer_json");
            this.adRewards = ReadIntConfig<AdRewardInfo>("AdReward_json");
            this.dailyTasks = ReadIntConfig<DailyTaskInfo>("DailyTask_json");

            BuildStageGroups();

            // Progress bands are searched in order for the first one above the player's progress.
            this.surviveProgressList = new List<SurviveProgressInfo>(JsonHelper.ReadConfig<SurviveProgressInfo>(DIR + "SurviveProgress_json").Values);
            // Sorted ascending, so a band with progress 10 comes before one with 50. List.Sort is
            // not stable, so bands with equal progress may end up in either order.
            this.surviveProgressList.Sort((a, b) => a.progress.CompareTo(b.progress));

            this.talents = new Dictionary<int, Dictionary<int, TalentInfo>>();
            // Groups the talent rows by type, creating the inner dictionary the first time a type
            // appears. A repeated (type, level) pair makes levels.Add throw ArgumentException and
            // stops Init.
            foreach (TalentInfo info in JsonHelper.ReadConfig<TalentInfo>(DIR + "Talent_json").Values)
            {
                Dictionary<int, TalentInfo> levels;
                if (!this.talents.TryGetValue(info.type, out levels))
                {
                    levels = new Dictionary<int, TalentInfo>();
                    this.talents.Add(info.type, levels);
                }
                levels.Add(info.level, info);
            }

            // Only items with a non-empty productId are indexed here. Two items sharing a
            // productId make Add throw ArgumentException.
            this.shopProducts = new Dictionary<string, ShopInfo>();
            foreach (ShopInfo info in this.shops.Values)
            {
                if (!string.IsNullOrEmpty(info.productId))
                    this.shopProducts.Add(info.productId, info);
            }

            SetGlobalConsts();
        }

        /// <summary>
        /// The level table has a row for every level below the top one, so the top level is one
        /// past its last row. A talent's top level is its last row. The last chapter and arena are
        /// the highest keys of their tables.
        /// </summary>
        private void SetGlobalConsts()
        {
            // With LevelUp rows for levels 1..29, MaxKey gives 29 and PlayerMaxLevel becomes 30.
            // An empty table gives 0 + 1 = 1.
            GlobalConst.PlayerMaxLevel = MaxKey(this.levelUpInfos.Keys) + 1;

            // Talent types are published in ascending order, whatever order the dictionary
            // enumerates them in.
            List<int> talentTypes = new List<int>(this.talents.Keys);
            talentTypes.Sort();
            GlobalConst.Talents = talentTypes.ToArray();
            GlobalConst.TalentMaxLevel = new Dictionary<int, int>();
            foreach (KeyValuePair<int, Dictionary<int, TalentInfo>> pair in this.talents)
            {
                // Each type's highest level key; a type with only a level-0 row gets 0.
                GlobalConst.TalentMaxLevel.Add(pair.Key, MaxKey(pair.Value.Keys));
            }

            // MaxKey starts from 0, so an empty chapter or arena table yields 0 here rather than
            // throwing.
            GlobalConst.MaxChapter = MaxKey(this.chapterInfos.Keys);
            GlobalConst.MaxPvpCombatField = MaxKey(this.pvpCombatFields.Keys);
        }

        /// <summary>
        /// Rows with the same Difficulty and StageNumber form one stage whose sub-stages run in id
        /// order; every id of such a stage leads to the same list.
        /// </summary>
        private void BuildStageGroups()
        {
            // Sorting by id first makes every group list come out in id order, whatever order the
            // dictionary enumerates its values in.
            List<StageInfo> ordered = new List<StageInfo>(this.stages.Values);
            ordered.Sort((a, b) => a.id.CompareTo(b.id));

            Dictionary<long, List<StageInfo>> groups = new Dictionary<long, List<StageInfo>>();
            this.stageGroups = new Dictionary<int, List<StageInfo>>();
            this.challengeStages = new Dictionary<int, List<StageInfo>>();
            this.selectCardStages = new Dictionary<int, List<StageInfo>>();
            foreach (StageInfo info in ordered)
            {
                // Combines mode and number into one key. Example: Difficulty 3 and StageNumber 12
                // give 3 * 1000000 + 12 = 3000012. The long cast keeps the multiplication from
                // overflowing int.
                long groupKey = (long)info.Difficulty * 1000000L + info.StageNumber;
                List<StageInfo> group;
                if (!groups.TryGetValue(groupKey, out group))
                {
                    group = new List<StageInfo>();
                    groups.Add(groupKey, group);
                    // Only the row that creates a group registers it by StageNumber. Because the
                    // list is shared, the later sub-stages added to it appear in challengeStages
                    // and selectCardStages too.
                    if (info.Difficulty == StageDiffculty.Challenge)
                        this.challengeStages.Add(info.StageNumber, group);
                    else if (info.Difficulty == StageDiffculty.SelectCard)
                        this.selectCardStages.Add(info.StageNumber, group);
                }
                group.Add(info);
                // Keyed by the row's id field, not by the config key. Two rows carrying the same
                // id make Add throw ArgumentException.
                this.stageGroups.Add(info.id, group);
            }
        }

        /// <summary>
        /// Turns a table's string keys into ints with int.Parse. A non-numeric key throws
        /// FormatException. Keys that parse to the same number, such as "01" and "1", make Add
        /// throw ArgumentException.
        /// </summary>
        private static Dictionary<int, T> ReadIntConfig<T>(string name)
        {
            Dictionary<int, T> ret = new Dictionary<int, T>();
            foreach (KeyValuePair<string, T> pair in JsonHelper.ReadConfig<T>(DIR + name))
            {
                ret.Add(int.Parse(pair.Key), pair.Value);
            }
            return ret;
        }

        /// <summary>
        /// Starts from 0, so an empty sequence, or one holding only negative keys, returns 0.
        /// </summary>
        private static int MaxKey(IEnumerable<int> keys)
        {
            int max = 0;
            foreach (int key in keys)
            {
                if (key > max)
                    max = key;
            }
            return max;
        }

        /// <summary>
        /// Shared lookup for the single-row getters: it returns null for a null table, a null key
        /// or a missing row. The null check matters for string keys, where TryGetValue would throw
        /// on null; a boxed int key is never null.
        /// </summary>
        private static T Get<TKey, T>(Dictionary<TKey, T> table, TKey key) where T : class
        {
            T ret;
            if (table != null && key != null && table.TryGetValue(key, out ret))
                return ret;
            return null;
        }

        #region stages

        public Dictionary<int, StageInfo> GetStages()
        {
            return this.stages;
        }

        public StageInfo GetStage(int id)
        {
            return Get(this.stages, id);
        }

        /// <summary>
        /// The sub-stages of the stage that id belongs to, in order; a single stage gives a list of
        /// one, an unknown id null.
        /// </summary>
        public List<StageInfo> GetStages(int id)
        {
            return Get(this.stageGroups, id);
        }

        public Dictionary<int, List<StageInfo>> GetAllChallenge()
        {
            return this.challengeStages;
        }

        public List<StageInfo> GetChallengeStage(int stageNumber)
        {
            return Get(this.challengeStages, stageNumber);
        }

        public Dictionary<int, List<StageInfo>> GetAllSelectCard()
        {
            return this.selectCardStages;
        }

        public List<StageInfo> GetSelectCardStage(int stageNumber)
        {
            return Get(this.selectCardStages, stageNumber);
        }

        public SelectCardInfo GetSelectCardInfo(int stageNumber)
        {
            return Get(this.selectCardInfos, stageNumber);
        }

        /// <summary>
        /// True when the two cards must not be offered together (either lists the other).
        /// </summary>
        public bool CheckSelectCardConflict(int cardId, int otherCardId)
        {
            // Checks both directions, so one listing is enough. If card 5 lists 9 and card 9 lists
            // nothing, both (5, 9) and (9, 5) return true.
            return Conflicts(cardId, otherCardId) || Conflicts(otherCardId, cardId);
        }

        private bool Conflicts(int cardId, int otherCardId)
        {
            SelectCardConflictInfo info = Get(this.selectCardConflicts, cardId);
            // A card with no row, or a row whose conflictCards is null, conflicts with nothing.
            // IndexOf scans the array linearly.
            return info != null && info.conflictCards != null && System.Array.IndexOf(info.conflictCards, otherCardId) >= 0;
        }

        public StageStaticRewardInfo GetStageStaticReward(int stageId)
        {
            return Get(this.stageStaticRewards, stageId);
        }

        public DifficultyInfo GetDifficultyInfo(int difficulty)
        {
            return Get(this.difficultyInfos, difficulty);
        }

        public ChapterInfo GetChapterInfo(int chapter)
        {
            return Get(this.chapterInfos, chapter);
        }

        public Dictionary<int, CollectStarRewardInfo> GetCollectStarRewards()
        {
            return this.collectStarRewards;
        }

        public CollectStarRewardInfo GetCollectStarReward(int key)
        {
            return Get(this.collectStarRewards, key);
        }

        #endregion

        #region cards, skills, terrain

        public Dictionary<int, CardInfo> GetCards()
        {
            return this.cards;
        }

        public CardInfo GetCard(int id)
        {
            return Get(this.cards, id);
        }

        public CardSkillInfo GetCardSkill(string skillId)
        {
            return Get(this.cardSkills, skillId);
        }

        public MonsterSkillInfo GetMonsterSkill(string skillName)
        {
            return Get(this.monsterSkills, skillName);
        }

        public TerrainInfo GetTerrain(string name)
        {
            return Get(this.terrains, name);
        }

        public ExtraPropInfo GetExtraProp(int prop)
        {
            return Get(this.extraProps, prop);
        }

        #endregion

        #region player

        public LevelUpInfo GetLevelUpInfo(int level)
        {
            return Get(this.levelUpInfos, level);
        }

        /// <summary>
        /// Null when the type is unknown or the level has no row, for example one past the talent's
        /// top level.
        /// </summary>
        public TalentInfo GetTalent(int type, int level)
        {
            Dictionary<int, TalentInfo> levels = Get(this.talents, type);
            return levels == null ? null : Get(levels, level);
        }

        public Dictionary<int, SigningInfo> GetSigningInfos()
        {
            return this.signingInfos;
        }

        public Dictionary<int, DailyTaskInfo> GetDailyTasks()
        {
            return this.dailyTasks;
        }

        public DailyTaskInfo GetDailyTask(int id)
        {
            return Get(this.dailyTasks, id);
        }

        public Dictionary<int, AdRewardInfo> GetAdRewards()
        {
            return this.adRewards;
        }

        #endregion

        #region survive

        public Dictionary<int, SurviveStageInfo> GetSurviveStages()
        {
            return this.surviveStages;
        }

        public SurviveStageInfo GetSurviveStage(int id)
        {
            return Get(this.surviveStages, id);
        }

        /// <summary>
        /// Progress bands in ascending order of progress.
        /// </summary>
        public List<SurviveProgressInfo> GetSurviveProgressList()
        {
            return this.surviveProgressList;
        }

        public Dictionary<string, SurviveInfo> GetSurviveInfos()
        {
            return this.surviveInfos;
        }

        public Dbase GetBonusPool(int poolId)
        {
            return Get(this.bonusPools, poolId);
        }

        #endregion

        #region pvp

        public PvpCombatFieldInfo GetPvpCombatField(int fieldId)
        {
            return Get(this.pvpCombatFields, fieldId);
        }

        /// <summary>
        /// The first arena (by id) whose maxCup is above cup; past the last arena's maxCup the last
        /// arena.
        /// </summary>
        public PvpCombatFieldInfo GetPvpCombatFieldByCup(int cup)
        {
            // Example with arena 1 at maxCup 400 and arena 2 at maxCup 1000: cup 399 gives arena 1
            // and cup 400 gives arena 2. Cup 5000 exits the loop with ret still holding arena 2.
            // An empty table returns null.
            PvpCombatFieldInfo ret = null;
            // The ids are copied and sorted on every call, so the result does not depend on
            // dictionary enumeration order.
            List<int> ids = new List<int>(this.pvpCombatFields.Keys);
            ids.Sort();
            for (int i = 0; i < ids.Count; i++)
            {
                ret = this.pvpCombatFields[ids[i]];
                // Strictly below: a cup equal to maxCup already belongs to the next arena.
                if (cup < ret.maxCup)
                    break;
            }
            return ret;
        }

        #endregion

        #region shop

        public Dictionary<int, ShopInfo> GetShops()
        {
            return this.shops;
        }

        public ShopInfo GetShopInfo(int id)
        {
            return Get(this.shops, id);
        }

        /// <summary>
        /// The real-money items keyed by store product id.
        /// </summary>
        public Dictionary<string, ShopInfo> GetShopProducts()
        {
            return this.shopProducts;
        }

        /// <summary>
        /// Looks up real-money items only, since shopProducts holds just the items that have a
        /// productId. An unknown or null productId returns null.
        /// </summary>
        public ShopInfo GetProductInfo(string productId)
        {
            return Get(this.shopProducts, productId);
        }

        public BoxInfo GetBox(int id)
        {
            return Get(this.boxes, id);
        }

        public Dictionary<string, SpecialOfferInfo> GetSpecialOffers()
        {
            return this.specialOffers;
        }

        #endregion
    }
}
