using Swift.Lib;
using Ixvera.Common;

namespace Ixvera.Gs
{
    /// <summary>
    /// The player's single values: name and portrait, level and exp, the currencies (coin, the
    /// free "gem" and bought "diamond" gems, rune, chip, hearts, clear tickets), progress in each
    /// mode, sign-in, shop and free-card timers, and flags. Times are server milliseconds.
    /// Section "profile", one object with the fields named in the properties.
    /// </summary>
    public class PlayerProfile : PlayerEntity
    {
        public string Name { get { return data.QueryString("name"); } set { Set("name", value); } }
        public int Portrait { get { return data.QueryInt("portrait"); } set { Set("portrait", value); } }
        public int Platform { get { return data.QueryInt("platform"); } set { Set("platform", value); } }
        public int Level { get { return data.QueryInt("level"); } set { Set("level", value); } }
        public int Exp { get { return data.QueryInt("exp"); } set { Set("exp", value); } }

        public int Coin { get { return data.QueryInt("coin"); } set { Set("coin", value); } }
        public int Gem { get { return data.QueryInt("gem"); } set { Set("gem", value); } }
        public int Diamond { get { return data.QueryInt("diamond"); } set { Set("diamond", value); } }
        public int GemTotal { get { return Gem + Diamond; } }
        public int Rune { get { return data.QueryInt("rune"); } set { Set("rune", value); } }
        public int Chip { get { return data.QueryInt("chip"); } set { Set("chip", value); } }
        public int Heart { get { return data.QueryInt("heart"); } set { Set("heart", value); } }
        public long LastGetHeartTime { get { return data.QueryLong("lastGetHeartTime"); } set { Set("lastGetHeartTime", value); } }
        public int ClearTicket { get { return data.QueryInt("clearTicket"); } set { Set("clearTicket", value); } }

        public int Cup { get { return data.QueryInt("cup"); } set { Set("cup", value); } }
        public int TodayCup { get { return data.QueryInt("todayCup"); } set { Set("todayCup", value); } }
        public int PvpRewardTimes { get { return data.QueryInt("pvpRewardTimes"); } set { Set("pvpRewardTimes", value); } }
        public int NextPvpStage { get { return data.QueryInt("nextPvpStage"); } set { Set("nextPvpStage", value); } }

        public int CurrentStage { get { return data.QueryInt("currentStage"); } set { Set("currentStage", value); } }
        public int CurrentStageHard { get { return data.QueryInt("currentStageHard"); } set { Set("currentStageHard", value); } }
        public int CurrentStageChallenge { get { return data.QueryInt("currentStageChallenge"); } set { Set("currentStageChallenge", value); } }
        public int CurrentStageSelectCard { get { return data.QueryInt("currentStageSelectCard"); } set { Set("currentStageSelectCard", value); } }
        public int CurrentStageSurvive { get { return data.QueryInt("currentStageSurvive"); } set { Set("currentStageSurvive", value); } }
        public int CurrentChapter { get { return data.QueryInt("currentChapter"); } set { Set("currentChapter", value); } }
        public int LastMaxStageGuess { get { return data.QueryInt("lastMaxStageGuess"); } set { Set("lastMaxStageGuess", value); } }
        public int ChallengeTimes { get { return data.QueryInt("challengeTimes"); } set { Set("challengeTimes", value); } }
        public int SurviveTimes { get { return data.QueryInt("surviveTimes"); } set { Set("surviveTimes", value); } }
        public bool SelectCardModeUnlockState { get { return data.QueryBoolean("selectCardModeUnlockState"); } set { Set("selectCardModeUnlockState", value); } }
        public int SelectCardModeUnlockTime { get { return data.QueryInt("selectCardModeUnlockTime"); } set { Set("selectCardModeUnlockTime", value); } }
        /// <summary>
        /// The mode the player is playing, compared with GlobalConst.GameMode_Chapter/_Battle.
        /// </summary>
        public int GameMode { get { return data.QueryInt("gameMode"); } set { Set("gameMode", value); } }
        /// <summary>
        /// The last combat, kept so that an interrupted one can be resumed ("type", "stage"...).
        /// </summary>
        public Dbase CurCombat { get { return data.QueryDbase("curCombat"); } set { Set("curCombat", value); } }

        public bool GetNewCard { get { return data.QueryBoolean("getNewCard"); } set { Set("getNewCard", value); } }
        public int CardSlotCount { get { return data.QueryInt("cardSlotCount"); } set { Set("cardSlotCount", value); } }
        public int CombatCardIndex { get { return data.QueryInt("combatCardIndex"); } set { Set("combatCardIndex", value); } }
        public int FreeCardRemain { get { return data.QueryInt("freeCardRemain"); } set { Set("freeCardRemain", value); } }
        public long LastFreeCardTime { get { return data.QueryLong("lastFreeCardTime"); } set { Set("lastFreeCardTime", value); } }

        public int SignDays { get { return data.QueryInt("signDays"); } set { Set("signDays", value); } }
        public long SignLastTime { get { return data.QueryLong("signLastTime"); } set { Set("signLastTime", value); } }
        public bool HasOpenSign { get { return data.QueryBoolean("hasOpenSign"); } set { Set("hasOpenSign", value); } }
        public int CollectStarRewardKey { get { return data.QueryInt("collectStarRewardKey"); } set { Set("collectStarRewardKey", value); } }
        public bool DailyTaskFullRewardFlag { get { return data.QueryBoolean("dailyTaskFullRewardFlag"); } set { Set("dailyTaskFullRewardFlag", value); } }

        public int CurChapterShopIndex { get { return data.QueryInt("curChapterShopIndex"); } set { Set("curChapterShopIndex", value); } }
        public long ChapterShopOverTime { get { return data.QueryLong("chapterShopOverTime"); } set { Set("chapterShopOverTime", value); } }
        public long MonthCardExpiredTime { get { return data.QueryLong("monthCardExpiredTime"); } set { Set("monthCardExpiredTime", value); } }

        public long LastNameTime { get { return data.QueryLong("lastNameTime"); } set { Set("lastNameTime", value); } }
        /// <summary>
        /// Seconds, unlike the other times.
        /// </summary>
        public int LastOfflineTime { get { return data.QueryInt("lastOfflineTime"); } set { Set("lastOfflineTime", value); } }
        public long LastDailyDataRefreshTime { get { return data.QueryLong("lastDailyDataRefreshTime"); } set { Set("lastDailyDataRefreshTime", value); } }
        public long LastWeeklyDataRefreshTime { get { return data.QueryLong("lastWeeklyDataRefreshTime"); } set { Set("lastWeeklyDataRefreshTime", value); } }

        /// <summary>
        /// The ids of the tutorials done, one after another (the client appends an id as it
        /// reports it).
        /// </summary>
        public string TutorialComplete { get { return data.QueryString("tutorialComplete", string.Empty); } set { Set("tutorialComplete", value); } }

        public bool IsTutorialComplete(string id)
        {
            return !string.IsNullOrEmpty(id) && TutorialComplete.Contains(id);
        }

        /// <summary>
        /// Operations reported once (bit n = operation n), in field "operationComplete".
        /// </summary>
        public bool IsOperationComplete(int oper)
        {
            return (data.QueryInt("operationComplete") & (1 << oper)) != 0;
        }

        public void SetOperationComplete(int oper)
        {
            Set("operationComplete", data.QueryInt("operationComplete") | (1 << oper));
        }

        /// <summary>
        /// Marks the server sets on the player (bit n = sign n), in field "specialSign".
        /// </summary>
        public bool HaveSpecialSign(int sign)
        {
            return (data.QueryInt("specialSign") & (1 << sign)) != 0;
        }

        public void AddCoin(int num)
        {
            Add("coin", num);
        }

        public void AddGem(int num)
        {
            Add("gem", num);
        }

        public void AddDiamond(int num)
        {
            Add("diamond", num);
        }

        public void AddRune(int num)
        {
            Add("rune", num);
        }

        public void AddChip(int num)
        {
            Add("chip", num);
        }

        public void AddHeart(int num)
        {
            Add("heart", num);
        }

        public void AddClearTicket(int num)
        {
            Add("clearTicket", num);
        }

        /// <summary>
        /// Adds exp; each time it reaches the next level's need the level goes up and the rest
        /// carries over (90/100 + 15 gives the next level at 5). No level up past PlayerMaxLevel.
        /// </summary>
        public void AddExp(int num)
        {
            int level = Level;
            int exp = Exp + num;
            while (level < GlobalConst.PlayerMaxLevel)
            {
                int need = GlobalConst.GetNextLevelExp(level);
                if (need <= 0 || exp < need)
                    break;
                exp -= need;
                level++;
            }
            Exp = exp;
            if (level != Level)
                Level = level;
        }

        /// <summary>
        /// Hearts come back one per Get_Heart_Interval_Time since the last one, up to the level's
        /// maximum; the time of the last heart moves on by the intervals used, or to now once full.
        /// </summary>
        public void UpdateHeart()
        {
            long now = CommonLayer.GetServerTime();
            int maxHeart = GlobalConst.GetMaxHeart(Level);
            long interval = GlobalConst.Get_Heart_Interval_Time;
            if (Heart >= maxHeart || interval <= 0)
                return;
            long count = (now - LastGetHeartTime) / interval;
            if (count <= 0)
                return;
            if (Heart + count >= maxHeart)
            {
                Heart = maxHeart;
                LastGetHeartTime = now;
            }
            else
            {
                Heart = Heart + (int)count;
                LastGetHeartTime = LastGetHeartTime + count * interval;
            }
        }
    }
}
