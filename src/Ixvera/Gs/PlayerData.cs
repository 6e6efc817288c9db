/*
 * Holds one player's state and keeps it current. The constructor turns each section of the login
 * reply into the profile or a container, gives each container this object as its domain, then
 * makes itself PlayerDataOperator.Current, which raw reads go through. Refresh sends each server
 * record to the part whose key it names, and Export writes every part back under its key. The
 * remaining methods hand this player to shared helpers.
 */
using System.Collections.Generic;
using Swift;
using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// Everything the server keeps about one player, built from the player part of the login reply
    /// and kept in step by the refresh records the server sends afterwards. The reply holds
    /// "guid" and one section per part, under the part's refresh key: "profile" (the profile's
    /// fields) and, index to fields, "cards", "equipingCards", "talents", "stage", "stageHard",
    /// "stageGuess", "stageChallenge", "stageSelectCard", "selectingCards", "shopping",
    /// "shoppingD", "shoppingActivity", "selectCardActivity", "dailyTask", "adReward". A missing
    /// section is empty. A refresh record is {"key": refresh key, "data": section changes}:
    /// fields are merged, an index set to null is removed.
    /// </summary>
    public class PlayerData : IDataDomain
    {
        public PlayerData(Dbase db)
        {
            // A null reply is read as an empty one, so every part starts with no data instead of
            // the constructor failing.
            if (db == null)
                db = new Dbase();
            Guid = db.QueryString("guid");
            // The profile is created empty and then filled through Refresh, which also reports its
            // fields to the registered sync routines.
            Profile = new PlayerProfile();
            Profile.Refresh(db.QueryDbase("profile"));
            Cards = new CardContainer(this, db.QueryDbase("cards"));
            EquipingCards = new EquipingCardContainer(this, db.QueryDbase("equipingCards"));
            Talents = new TalentContainer(this, db.QueryDbase("talents"));
            Stages = new StageContainer(this, db.QueryDbase("stage"));
            // Four extra StageContainers share one type and differ in the section name and
            // difficulty passed here; Stages uses the shorter constructor.
            StageHards = new StageContainer(this, null, "stageHard", (int)Difficulty.Hard, db.QueryDbase("stageHard"));
            StageGuess = new StageContainer(this, null, "stageGuess", (int)Difficulty.Guess, db.QueryDbase("stageGuess"));
            StageChallenge = new StageContainer(this, null, "stageChallenge", (int)Difficulty.BattleForChallenge, db.QueryDbase("stageChallenge"));
            StageSelectCard = new StageContainer(this, null, "stageSelectCard", (int)Difficulty.BattleForSelectCard, db.QueryDbase("stageSelectCard"));
            SelectingCards = new SelectingCardContainer(this, db.QueryDbase("selectingCards"));
            Shopping = new ShoppingContainer(this, db.QueryDbase("shopping"));
            ShoppingDaily = new ShoppingDailyContainer(this, db.QueryDbase("shoppingD"));
            ShoppingActivity = new ShoppingActivityContainer(this, db.QueryDbase("shoppingActivity"));
            // With a null creation callback, CreateEntity falls back to new T(), so every entry is
            // a plain SelectCardStageData.
            SelectCardActivity = new PlayerEntityContainer<SelectCardStageData>(this, "selectCardActivity", null, db.QueryDbase("selectCardActivity"));
            DailyTask = new DailyTaskContainer(this, db.QueryDbase("dailyTask"));
            AdReward = new AdRewardContainer(this, db.QueryDbase("adReward"));
            // Set last, so Current changes only after every part is built; a newer PlayerData
            // takes its place once it is built.
            PlayerDataOperator.Current = this;
        }

        public string Guid { get; private set; }
        public PlayerProfile Profile { get; private set; }
        public CardContainer Cards { get; private set; }
        public EquipingCardContainer EquipingCards { get; private set; }
        public TalentContainer Talents { get; private set; }
        public StageContainer Stages { get; private set; }
        public StageContainer StageHards { get; private set; }
        public StageContainer StageGuess { get; private set; }
        public StageContainer StageChallenge { get; private set; }
        public StageContainer StageSelectCard { get; private set; }
        public SelectingCardContainer SelectingCards { get; private set; }
        public ShoppingContainer Shopping { get; private set; }
        public ShoppingDailyContainer ShoppingDaily { get; private set; }
        public ShoppingActivityContainer ShoppingActivity { get; private set; }
        public PlayerEntityContainer<SelectCardStageData> SelectCardActivity { get; private set; }
        public DailyTaskContainer DailyTask { get; private set; }
        public AdRewardContainer AdReward { get; private set; }

        /// <summary>
        /// Applies one refresh record; a record with an unknown key is logged and skipped.
        /// </summary>
        public void Refresh(Dbase record)
        {
            if (record == null)
                return;
            string key = record.QueryString("key");
            // The data may be absent; PlayerEntity.Refresh and PlayerEntityContainer.Refresh both
            // return at once on null.
            Dbase changes = record.QueryDbase("data");
            // Keys are matched as literals, the same names the constructor reads, so adding a part
            // needs a new case here as well as in the constructor and Export. "guid" has no case,
            // so a record cannot change Guid.
            switch (key)
            {
                case "profile": Profile.Refresh(changes); break;
                case "cards": Cards.Refresh(changes); break;
                case "equipingCards": EquipingCards.Refresh(changes); break;
                case "talents": Talents.Refresh(changes); break;
                case "stage": Stages.Refresh(changes); break;
                case "stageHard": StageHards.Refresh(changes); break;
                case "stageGuess": StageGuess.Refresh(changes); break;
                case "stageChallenge": StageChallenge.Refresh(changes); break;
                case "stageSelectCard": StageSelectCard.Refresh(changes); break;
                case "selectingCards": SelectingCards.Refresh(changes); break;
                case "shopping": Shopping.Refresh(changes); break;
                case "shoppingD": ShoppingDaily.Refresh(changes); break;
                case "shoppingActivity": ShoppingActivity.Refresh(changes); break;
                case "selectCardActivity": SelectCardActivity.Refresh(changes); break;
                case "dailyTask": DailyTask.Refresh(changes); break;
                case "adReward": AdReward.Refresh(changes); break;
                default:
                    // An unknown key is only logged; when called from the array overload, the
                    // remaining records are still applied.
                    LogManager.Instance.Warning("PlayerData.Refresh: unknown key " + key);
                    break;
            }
        }

        /// <summary>
        /// Applies the records in order.
        /// </summary>
        public void Refresh(Dbase[] records)
        {
            if (records == null)
                return;
            // Order matters: records are applied one by one, so a later record overrides fields
            // set by an earlier one, and in a PlayerEntityContainer an index removed by one record
            // is created again by a later one that carries its fields.
            for (int i = 0; i < records.Length; i++)
                Refresh(records[i]);
        }

        /// <summary>
        /// The player in the layout of the login reply.
        /// </summary>
        public Dbase Export()
        {
            // A new Dbase is built on every call from each part's own Export, a cost
            // GetRawPlayerDbase pays even when only one section is asked for.
            Dbase db = new Dbase();
            db["guid"] = Guid;
            // The profile goes under the literal "profile" because it is a single PlayerEntity,
            // not a container with a RefreshKey.
            db["profile"] = Profile.Export();
            // Containers write under their RefreshKey while the constructor reads fixed names, so
            // the two must agree for an exported player to load again.
            db[Cards.RefreshKey] = Cards.Export();
            db[EquipingCards.RefreshKey] = EquipingCards.Export();
            db[Talents.RefreshKey] = Talents.Export();
            db[Stages.RefreshKey] = Stages.Export();
            db[StageHards.RefreshKey] = StageHards.Export();
            db[StageGuess.RefreshKey] = StageGuess.Export();
            db[StageChallenge.RefreshKey] = StageChallenge.Export();
            db[StageSelectCard.RefreshKey] = StageSelectCard.Export();
            db[SelectingCards.RefreshKey] = SelectingCards.Export();
            db[Shopping.RefreshKey] = Shopping.Export();
            db[ShoppingDaily.RefreshKey] = ShoppingDaily.Export();
            db[ShoppingActivity.RefreshKey] = ShoppingActivity.Export();
            db[SelectCardActivity.RefreshKey] = SelectCardActivity.Export();
            db[DailyTask.RefreshKey] = DailyTask.Export();
            db[AdReward.RefreshKey] = AdReward.Export();
            return db;
        }

        /// <summary>
        /// These queries do no work here: each passes this player to a shared helper and returns
        /// its result unchanged.
        /// </summary>
        public StageData GetStageData(int stage)
        {
            return CommonLayerExtra.GetStageData(this, stage);
        }

        public int GetStagesStars(int diffculty)
        {
            return CommonLayerExtra.GetStagesStars(this, diffculty);
        }

        public int GetSwordLevel()
        {
            return PlayerUtil.GetSwordLevel(this);
        }

        /// <summary>
        /// The card level is the return value; the skill state and both maxima come back through
        /// the out parameters filled by the same helper.
        /// </summary>
        public int GetPvpCardLevel(int cardId, int skillSlot, out bool skillUnlock, out int skillLevel, out int maxSkillLv, out int maxCardLv)
        {
            return CommonLayerExtra.GetPvpCardLevel(this, cardId, skillSlot, out skillUnlock, out skillLevel, out maxSkillLv, out maxCardLv);
        }
    }
}
