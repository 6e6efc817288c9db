/*
 * Helpers that read player state and config to answer game queries or to validate an action before
 * it is applied. Only the two Create*ActivityData methods add entities to the player. Stage
 * lookups route a combined index (difficulty times 1000 plus stage number) to one of five
 * per-difficulty containers on PlayerData. Most Check* methods return an empty string on success
 * or a short error key, and fill out-parameters with the costs they computed along the way.
 * CheckCombatMopup and CheckCashEnough return null instead when the action is allowed.
 */
using UnityEngine;
using Swift;
using Ixvera.Common;
using System.Collections.Generic;
using Ixvera.Gs;
using Swift.Lib;
using System;
using Swift.Server;
using System.Linq;

public static class CommonLayerExtra {

    #region StageAccess

    /// <summary>
    /// 获取关卡数据。由玩家，关卡数，游戏难度决定
    /// </summary>
    public static StageData GetStageData(PlayerData player, int stage) {
        // The combined index's difficulty picks the container. Normal, Hard and Guess containers
        // are keyed by the combined index itself. The challenge and select-card containers are
        // keyed by the config's StageNumber, so those branches load the StageInfo first and yield
        // null when it is missing. An unrecognised difficulty also yields null.
        int difficulty = GlobalConst.GetStageDifficulty(stage);
        StageData data = null;
        switch (difficulty) {
            case (int)Ixvera.Common.Difficulty.Normal:
                data = player.Stages.GetData(stage);
                break;
            case (int)Ixvera.Common.Difficulty.Hard:
                data = player.StageHards.GetData(stage);
                break;
            case (int)Ixvera.Common.Difficulty.Guess:
                data = player.StageGuess.GetData(stage);
                break;
            case (int)Ixvera.Common.Difficulty.BattleForChallenge:
                StageInfo info = ConfigMgr.Instance.GetStage(stage);
                if (info != null) {
                    data = player.StageChallenge.GetData(info.StageNumber);
                }
                break;
            case (int)Ixvera.Common.Difficulty.BattleForSelectCard:
                StageInfo detailInfo = ConfigMgr.Instance.GetStage(stage);
                if (detailInfo != null) {
                    data = player.StageSelectCard.GetData(detailInfo.StageNumber);
                }
                break;
        }

        return data;
    }

    /// <summary>
    /// 获取关卡数据。由玩家，关卡数，游戏难度决定
    /// </summary>
    public static StageData GetStageData(PlayerData player, int stageNumber, int difficulty) {
        // Builds the combined index and defers to the one-argument overload, so both overloads
        // return the same entry for the same stage.
        int stage = GetStageIndex(stageNumber, difficulty);
        return GetStageData(player,stage);
    }

    /// <summary>
    /// 获取玩家指定关卡组合
    /// </summary>
    public static StageContainer GetStageContainer(PlayerData player, int difficulty) {
        // Any difficulty outside the five known ones gives null, which GetStagesStars treats as
        // zero stars.
        switch (difficulty) {
            case (int)Ixvera.Common.Difficulty.Normal:
                return player.Stages;
            case (int)Ixvera.Common.Difficulty.Hard:
                return player.StageHards;
            case (int)Ixvera.Common.Difficulty.Guess:
                return player.StageGuess;
            case (int)Ixvera.Common.Difficulty.BattleForChallenge:
                return player.StageChallenge;
            case (int)Ixvera.Common.Difficulty.BattleForSelectCard:
                return player.StageSelectCard;
        }
        return null;
    }

    /// <summary>
    /// 获取玩家指定难度的当前关卡
    /// </summary>
    public static int GetCurrentStageIndex(PlayerData player, int difficulty) {
        // Guess has no progress field here, so it falls through to 0 along with every unknown
        // difficulty.
        switch (difficulty) {
            case (int)Ixvera.Common.Difficulty.Normal:
                return player.Profile.CurrentStage;
            case (int)Ixvera.Common.Difficulty.Hard:
                return player.Profile.CurrentStageHard;
            case (int)Ixvera.Common.Difficulty.BattleForChallenge:
                return player.Profile.CurrentStageChallenge;
            case (int)Ixvera.Common.Difficulty.BattleForSelectCard:
                return player.Profile.CurrentStageSelectCard;
        }
        return 0;
    }

    /// <summary>
    /// Challenge and select-card ids resolve to a list of config entries and the last one is taken;
    /// an empty or missing list leaves null. Every other difficulty looks the id up directly with
    /// GetStage.
    /// </summary>
    public static StageInfo GetStageInfo(int diffculty, int id) {
        StageInfo info = null;
        if (diffculty == (int)Ixvera.Common.Difficulty.BattleForChallenge) {
            var ls = ConfigMgr.Instance.GetChallengeStage(id);
            if (ls != null && ls.Count > 0) {
                //挑战取最大一层的时候
                info = ls[ls.Count - 1];
            }
        }
        else if (diffculty == (int)Ixvera.Common.Difficulty.BattleForSelectCard) {
            var ls = ConfigMgr.Instance.GetSelectCardStage(id);
            if (ls != null && ls.Count > 0) {
                //选卡取最大一层的时候
                info = ls[ls.Count - 1];
            }
        }
        else {
            info = ConfigMgr.Instance.GetStage(id);
        }
        return info;
    }

    /// <summary>
    /// 获取容器索引
    /// </summary>
    public static int GetStageIndex(int stageNumber, int diffculty) {
        // Packs difficulty and stage number into one key, e.g. difficulty 2 and stage 15 give
        // 2015. Stage numbers must stay below 1000 for keys of different difficulties to stay
        // apart.
        return diffculty * 1000 + stageNumber;
    }

    /// <summary>
    /// 获取指定难度下的总星数
    /// </summary>
    public static int GetStagesStars(PlayerData player, int diffculty) {
        // Sums BestStar over every StageData in the difficulty's container and skips entries of
        // other types; an unknown difficulty gives 0.
        int totalStars = 0;
        StageContainer container = GetStageContainer(player, diffculty);
        if (container != null) {
            foreach (Entity entity in container.Values) {
                StageData sd = entity as StageData;
                if (sd != null) {
                    totalStars += sd.BestStar;
                }
            }
        }
        return totalStars;
    }

    #endregion

    #region 广告

    //every day data。获取一个免费礼包。如果返回值是null。则不能获得任何值。
    public static AdRewardData GetAdReward(PlayerData player) {
        // Gathers every configured reward whose use count is still below its daily limit, then
        // picks one of them at random, so repeated calls may return different rewards.
        List<AdRewardData> freeInfos = new List<AdRewardData>();
        Dictionary<int, AdRewardInfo> testInfo = ConfigMgr.Instance.GetAdRewards();
        if (testInfo == null) {
            return null;
        }
        foreach(KeyValuePair<int, AdRewardInfo> item in testInfo) {
            AdRewardData data = player.AdReward.GetData(item.Key);
            if(data.RewardTimes < data.Cfg.dailyTime) {
                freeInfos.Add(data);
            }
        }
        if(freeInfos.Count > 0) {
            int index = RandomUtil.Instance.RandomRange(0, freeInfos.Count);
            return freeInfos[index];
        }
        return null;
    }

    #endregion

    #region
    public static bool IsPassNewChapter(int passStageId) {
        // True only when the next id exists in config and belongs to another chapter; passing the
        // last configured stage gives false.
        StageInfo curStage = ConfigMgr.Instance.GetStage(passStageId);
        if (curStage == null) {
            return false;
        }
        StageInfo nextStage = ConfigMgr.Instance.GetStage(passStageId + 1);
        return nextStage != null && curStage.Chapter != nextStage.Chapter;
    }
    #endregion

    #region 
    #region
    /// <summary>
    /// 卡牌升级
    /// </summary>
    public static string CheckUpgradeCard(PlayerData player, int cardId,bool isPvp, out int needCards, out int needCoins) {
        // Outputs are zeroed first so callers see 0 when a check fails before the costs are known.
        needCards = 0;
        needCoins = 0;
        CardData card = player.Cards.Query(cardId.ToString()) as CardData;
        if (card == null) {
            return "NoGetCard";
        }

        int currentLevel = card.Level;

        CardInfo info = ConfigMgr.Instance.GetCard(cardId);
        int maxLevel = GlobalConst.GetCardMaxLevel(info.rarity);
        //如果在竞技场里面。最大级别需要变化
        if (isPvp) {
            PvpCombatFieldInfo combatFiledInfo = ConfigMgr.Instance.GetPvpCombatFieldByCup(player.Profile.Cup);
            if (combatFiledInfo != null) {
                // cardLimits is indexed by rarity minus one, so rarity 1 reads element 0. Without
                // a field config for the cup, the rarity cap stays in force.
                maxLevel = combatFiledInfo.cardLimits[info.rarity - 1];
            }
        }

        if (currentLevel >= maxLevel) {
            return "CardIsMaxLevel";
        }

        // Both costs are looked up for the current level, and a -1 from either table rejects the
        // card. Cards are checked before coins, so when both fall short the card error is
        // reported.
        needCards = GlobalConst.GetUpgradeRequireCards(info.rarity, currentLevel);
        needCoins = GlobalConst.GetUpgradeRequireCoins(info.rarity, currentLevel);
        if (needCards == -1 || needCoins == -1) {
            return "UnValidCard";
        } 
        else if (card.Count < needCards) {
            return "NoEnoughCardToUpgrade";
        }
        else if (player.Profile.Coin < needCoins) {
            return "NoEnoughCoinToUpgrade";
        }

        return string.Empty;
    }

    #endregion
    #region 卡牌技能升级
    public static string CheckUpgradeSkill(PlayerData player, int cardId, out int cost) {
        cost = 0;
        CardInfo info = ConfigMgr.Instance.GetCard(cardId);
        if (info == null) {
            return "UnValidCard";
        }
        CardData card = player.Cards.GetCard(cardId);
        if (card == null) {
            return "NoGetCard";
        }

        // Without a cost table the skill has a single level. The current skill level indexes both
        // tables directly: with three cost entries, level 2 reads element 2 and level 3 is already
        // max.
        int maxLength = info.skillUpgradeCost == null?1:info.skillUpgradeCost.Length;
        int curSkillLevel = card.SkillLevel;
        if (curSkillLevel >= maxLength) {
            return "IsMaxLevel";
        }
        int reqCardLevel = CombatUtil.SafeAccessArray<int>(info.skillUpgradeLvRequired, curSkillLevel);
        if (card.Level < reqCardLevel) {
            return "CardLevelNotEnough";
        }
        // cost is filled before the rune check, so a RuneNotEnough result still tells the caller
        // the amount needed.
        cost = CombatUtil.SafeAccessArray<int>(info.skillUpgradeCost, curSkillLevel);
        if (player.Profile.Rune < cost) {
            return "RuneNotEnough";
        }
        return string.Empty;
    }
    #endregion
    #endregion

    #region 天赋升级（冥想升级）
    public static string CheckUpgradeTalent(PlayerData player, int type, out int cost) {
        cost = 0;
        TalentData talent = player.Talents.GetData(type);
        if (talent == null) {
            return "NoTalentData";
        }
        // The config row is chosen by talent type and current level, so its requirement and cost
        // apply to reaching the next level.
        TalentInfo info = ConfigMgr.Instance.GetTalent(type, talent.Level);
        if (info == null) {
            return "NoTalentConfig";
        }
        int maxLevel = 0;
        // A type missing from TalentMaxLevel leaves maxLevel at 0, so such a talent always reports
        // TalentIsMaxLevel.
        GlobalConst.TalentMaxLevel.TryGetValue(type, out maxLevel);
        if (talent.Level >= maxLevel) {
            return "TalentIsMaxLevel";
        }
        if (player.Profile.Level < info.requiredLevel) {
            return "HeroLevelNotEnough";
        }
        cost = info.upgradeCost;
        if (player.Profile.Rune < info.upgradeCost) {
            return "RuneNotEnough";
        }
        return string.Empty;
    }
    #endregion

    #region 卡槽相关
    #region 解锁卡槽
    public static string CheckUnlockCardSlot(PlayerData player, int slotIndex, out int needRunes) {
        needRunes = 0;
        int currentSlotCount = player.Profile.CardSlotCount;
        int initSlotCount = GlobalConst.CardSlotInitCount;
        if (currentSlotCount >= GlobalConst.Max_Cards_In_Combat) {
            return "SlotIsMaxCount";
        }
        // Slots unlock strictly in order: slotIndex must equal the current count, which is the
        // zero-based index of the next locked slot.
        if (slotIndex != currentSlotCount) {
            return "UnlockNearestSlot";
        }
        // Both requirement tables start at the first slot beyond the initial ones; with 4 initial
        // slots and 5 unlocked, element 1 is read.
        if (player.Profile.Level < GlobalConst.CardSlotUnlockLevelRequire[currentSlotCount - initSlotCount]) {
            return "HeroLevelNotEnough";
        }
        needRunes = GlobalConst.CardSlotUnlockRequireRune[currentSlotCount - initSlotCount];
        if (player.Profile.Rune < needRunes) {
            return "RuneNotEnough";
        }
        return string.Empty;
    }
    #endregion

    #region 解锁隐藏技能
    public static string CheckUnlockSubSkill(PlayerData player, int cardId, int slot, bool isPvp, out int costRune) {
        costRune = 0;
        CardData card = player.Cards.GetCard(cardId);
        if (card == null) {
            return "NoGetCard";
        }
        Dbase subSkills = card.Info.subSkills;
        if (subSkills == null || subSkills.Count == 0) {
            return "NoSubSkill";
        }
        Dbase skillTemp = null;
        CardSkillInfo skillInfo = null;
        // Finds the sub-skill whose "slot" field matches, and the first match wins. Its dictionary
        // key is the skill id used for the config lookup.
        foreach (var kv in subSkills) {
            string skillId = kv.Key;
            Dbase temp = new Dbase(kv.Value as Dictionary<string, object>);
            int tempSlot = temp.QueryInt("slot");
            if (tempSlot == slot) {
                skillTemp = temp;
                skillInfo = ConfigMgr.Instance.GetCardSkill(skillId);
                break;
            }
        }
        if (skillTemp == null || skillInfo == null) {
            return "NoSubSkill";
        }
        if (skillInfo.disable) {
            return "WaitForOpen";
        }
        int currentLevel = card.Level;
        int requireLevel = skillTemp.QueryInt("baseLv");
        //如果在竞技场里面。最大级别需要变化
        if (isPvp) {
            PvpCombatFieldInfo combatFiledInfo = ConfigMgr.Instance.GetPvpCombatFieldByCup(player.Profile.Cup);
            if (combatFiledInfo != null) {
                int maxLevel = combatFiledInfo.cardLimits[card.Info.rarity - 1];
                if (currentLevel > maxLevel) {
                    currentLevel = maxLevel;
                }
            }
        }
        if (currentLevel < requireLevel) {
            return "CardLevelNotEnough";
        }
        // The already-unlocked check comes after the rune check, so a player short of runes gets
        // RuneNotEnough even for an unlocked slot.
        costRune = skillTemp.QueryInt("unlockCost");
        if (player.Profile.Rune < costRune) {
            return "RuneNotEnough";
        }
        if (card.IsSkillUnlock(slot)) {
            return "IsUnlocked";
        }
        
        return string.Empty;
    }

    #endregion

    #region 获取可获得卡牌的次数
    /// <summary>
    /// 检查是否可以重置获取卡牌的次数
    /// </summary>
    public static string CheckResetGetCardTimes(PlayerData player, int stage, out int gemCost) {
        gemCost = 0;
        // stage is the combined index. Resets per stage are capped by ResetGetCardTimesMaxTimes,
        // and each reset costs a fixed gem amount.
        StageData sd = GetStageData(player,stage);
        if(sd == null){
            return "NoExistStage";
        }
        if(sd.ResetTimes >= GlobalConst.ResetGetCardTimesMaxTimes) {
            return "ResetCardTimesIsOver";
        }
        gemCost = GlobalConst.ResetGetCardTimesCostGem;
        if(player.Profile.GemTotal < gemCost) {
            return "GemNotEnough";
        }
        return string.Empty;
    }
    #endregion

    #region 星星
    //收集星星获取礼包
    public static string CheckClaimCollectStarReward(PlayerData player, int key, out CollectStarRewardInfo info) {
        // info is returned through the out parameter even when a later check fails. key must equal
        // the profile's CollectStarRewardKey, and stars are counted over the difficulty named in
        // that config row.
        info = ConfigMgr.Instance.GetCollectStarReward(key);
        if (info == null) {
            return RpcResponseUtil.NoConfig;
        }
        if (!info.valid) {
            return "Unvalid";
        }
        if (key != player.Profile.CollectStarRewardKey) {
            return "UnMatch";
        }
        int starNum = GetStagesStars(player, info.diffculty);
        if (starNum < info.needStar) {
            return "StarNotEnough";
        }
        return string.Empty;
    }
    #endregion

    #region

    /// <summary>
    /// 计算当前周签到情况
    /// </summary>
    public static bool SigningIsFirstWeek(PlayerData player) {
        if (player == null) {
            return false;
        }
        // With fewer than 7 sign-ins the first week is still running. Exactly 7 still counts on
        // the day of the seventh sign-in, but no longer from the next day on.
        if (player.Profile.SignDays < 7) {
            return true;
        } else if (player.Profile.SignDays == 7) {
            var current = Swift.TimeUtil.GetTime();
            var signedTime = player.Profile.SignLastTime;
            var isSameDay = Swift.TimeUtil.IsSameDay(current, signedTime);
            if (isSameDay) {
                return true;
            }
        }

        return false;
    }
    /// <summary>
    /// 检查玩家是否可以签到，以及已经签到
    /// </summary>
    public static string CheckCanSigning(PlayerData player, int dayOfWeek) {
        // An empty result means signing is allowed. A clock earlier than the last sign-in time is
        // treated as an error.
        string result = string.Empty;
        if (player == null) {
            return "SingingException";
        }
        int days = player.Profile.SignDays;
        var current = Swift.TimeUtil.GetTime();
        var signedTime = player.Profile.SignLastTime;
        var isSameDay = Swift.TimeUtil.IsSameDay(current, signedTime);

        if (current < signedTime) {
            result = "SingingException";
        } else {
            // Later checks can overwrite this value, so SignTomorrow is kept only when no
            // received-bonus or out-of-order result applies.
            if (days > 0 && isSameDay) {
                result = "SignTomorrow";
            }
            string hasBonusResult = CheckHasSigned(player, dayOfWeek, current);
            if (!string.IsNullOrEmpty(hasBonusResult)) {
                result = hasBonusResult;
            }
            else if (dayOfWeek > days % 7 + 1) {
                result = "TakeRecentBonus";
            }
        }
        return result;
    }

    /// <summary>
    /// 检查是否已签到
    /// </summary>
    public static string CheckHasSigned(PlayerData player, int dayOfWeek, long signTime) { 
        string result = string.Empty;
        if (player == null) {
            return "SingingException";
        }
        // days is the position within the current seven-day cycle. With SignDays 3, any dayOfWeek
        // up to 3 counts as received. A positive multiple of 7 means the week is complete; it
        // counts as received only on the same day as the last sign-in, so a new week opens the
        // next day.
        int days = player.Profile.SignDays % 7;
        long signedTime = player.Profile.SignLastTime;
        var isSameDay = TimeUtil.IsSameDay(signTime, signedTime);
        if(player.Profile.SignDays > 0) {
            if(days != 0 && dayOfWeek <= days) {
                result = "BonusHasReceived";
            }
            else if(days == 0 && isSameDay) {
                result = "BonusHasReceived";
            }
        }
        return result;
    }
    #endregion

    #region 战力
    /// <summary>
    /// 获取战力
    /// </summary>
    /// <param name="swordLv">拿剑等级</param>
    /// <param name="cards">基础卡牌</param>
    /// <param name="levels">对应卡牌等级</param>
    public static int GetCombatEffectiveness(int swordLv, int[] cards, int[] levels) {
        int total = CardUtil.GetCardsTotalAttack(cards,levels); //总攻击
        int extraAmp = CardUtil.GetCardsExtraAmp(cards); //卡牌额外增伤
        int amp = GetSwordAmp(swordLv); //剑攻击倍率
        // Total attack times the sword multiplier times one plus the extra percentage, rounded up
        // to an int.
        Float value = Float.New(total) * amp * (1+extraAmp/GlobalConst.FLOAT_UNIT_100);
        return Float.Ceil(value).int_value;
    }

    /// <summary>
    /// 获取剑等级伤害
    /// </summary>
    public static int GetSwordAmp(int swordLv) {
        // The sword level indexes SwordLvDamageAmp directly.
        return CombatUtil.SafeAccessArray<int>(GlobalConst.SwordLvDamageAmp, swordLv);
    }


    /// <summary>
    /// 是否有关卡成就
    /// </summary>
    public static bool HaveAchievementInCfg(StageInfo info, string key) {
        // A stage without an achievement list has none. Each entry's key is rebuilt with
        // BuildAchievementKey, so the key argument must use that same format.
        if (info.achLs == null) {
            return false;
        }
        for (int i = 0; i < info.achLs.Count; i++) {
            string temp = BuildAchievementKey(info.achLs[i].ach, info.achLs[i].id);
            if (key.Equals(temp)) {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获取玩家完成的成就
    /// </summary>
    public static string[] GetFinishAchievements(PlayerData player, int stage) {
        // Yields the ach names of finished achievements, not their full keys. Returns null when
        // the stage or its achievement list is missing, and an empty array when none is finished.
        StageData sd = GetStageData(player,stage);
        if(player == null || sd == null) {
            return null;
        }
        if(sd.Info == null || sd.Info.achLs == null ||sd.Info.achLs.Count == 0) {
            return null;
        }
        List<string> temp = new List<string>();
        for (int index = 0; index < sd.Info.achLs.Count; index++) {
            StageAchievementInfo info = sd.Info.achLs[index];
            if (info == null) {
                continue;
            }
            string key = BuildAchievementKey(info.ach, info.id);
            if (sd.IsFinishAchievement(key)) {
                temp.Add(info.ach);
            }
        }

        return temp.ToArray();
    }
    #endregion

    #region
    public static int GetCurChapter(PlayerData player) {
        // The stage after CurrentStage, capped at the last normal-difficulty combined index,
        // decides the chapter; a stage missing from config gives chapter 1.
        int stageCount = GetStageIndex(GlobalConst.Max_Stage_Count, (int)Ixvera.Common.Difficulty.Normal);
        int nextStage = player.Profile.CurrentStage + 1;
        if (nextStage > stageCount) {
            nextStage = stageCount;
        }
        StageInfo stage = ConfigMgr.Instance.GetStage(nextStage);
        if (stage == null) {
            return 1;
        }
        return stage.Chapter;
    }

    public static int GetCurChapterShopping(PlayerData player) {
        int stageCount = GetStageIndex(GlobalConst.Max_Stage_Count, (int)Ixvera.Common.Difficulty.Normal);
        // Same as GetCurChapter but looks two stages ahead, so the shop chapter moves on one stage
        // earlier.
        int nextStage = player.Profile.CurrentStage + 2;
        if (nextStage > stageCount) {
            nextStage = stageCount;
        }
        StageInfo stage = ConfigMgr.Instance.GetStage(nextStage);
        if (stage == null) {
            return 1;
        }
        return stage.Chapter;
    }
    #endregion

    #region 打折计算
    /// <summary>
    /// 是否可打折购买该物品，并且计算可够买的价格
    /// </summary>
    public static bool TryDiscount(PlayerData player, ShopInfo info, ShoppingData data,out int cost) {
        // cost starts at full price and stays there whenever false is returned. A discount below
        // 100 percent applies while today's discounted buys are under the daily limit, and a
        // negative discount clamps to 0, making the item free. The price rounds up: cost 99 at 50
        // gives 49.5, charged as 50; cost 150 at 30 gives 45.
        cost = info.cost;
        if (data == null ) {
            return false;
        }
        int discount = info.dailyDiscount;
        if (data.DiscountBuyTimes < GlobalConst.MaxDiscountBuyTimesInDay
            && discount < 100) {
            if (discount < 0) {
                discount = 0;
            }
            cost = (int)Math.Ceiling(info.cost * discount / 100.0);
            return true;
        }
        return false;
    }

    public static Dbase CheckCashEnough(PlayerData player, int costType, int cost) {
        // Returns null when the player can pay. Only gem and coin costs are supported; any other
        // currency type is rejected with WaitForOpen.
        if (costType == (int)Ixvera.Common.MoneyType.Gem) {
            if (player.Profile.GemTotal < cost) {
                return RpcResponseUtil.CommonError("GemNotEnough");
            }
        }
        else if (costType == (int)Ixvera.Common.MoneyType.Coin) {
            if (player.Profile.Coin < cost) {
                return RpcResponseUtil.CommonError("CoinNotEnough");
            }
        }
        else {
            return RpcResponseUtil.CommonError("WaitForOpen");
        }
        return null;
    }
    #endregion

    #region 商店章节特惠

    /// <summary>
    /// 是否推送章节特惠商品
    /// </summary>
    public static bool HaveChapterSpecailOffer(PlayerData player) {
        int chapter = player.Profile.CurChapterShopIndex;
        long overTime = player.Profile.ChapterShopOverTime;
        long serverTime = CommonLayer.GetServerTime();
        // The offer counts only while a non-zero end time has not passed, and then only if some
        // chapter-type shop entry with show 1 matches the player's chapter shop index.
        if (overTime != 0L && overTime >= serverTime) {
            var shopInfos = ConfigMgr.Instance.GetShops();
            foreach (var pair in shopInfos) {
                ShopInfo info = pair.Value;
                if (info.type == (int)ShopType.Chapter && info.show == 1 && info.chapter == chapter) {
                    return true;
                }
            }
        }
        return false;
    }
    #endregion

    #region 限时活动
    public static ShoppingData CreateShoppingActivityData(PlayerData player, string index, Dbase args) {
        // Only shopId, overTime, title and content are copied from args into the new entity stored
        // under index. The result is null if the created entity is not a ShoppingData.
        Dbase propsDb = new Dbase();
        propsDb.Add("shopId", args.QueryInt("shopId"));
        propsDb.Add("overTime", args.QueryLong("overTime"));
        propsDb.Add("title", args.QueryString("title"));
        propsDb.Add("content", args.QueryString("content"));
        return player.ShoppingActivity.New(index, propsDb) as ShoppingData;
    }
    public static SelectCardStageData CreateSelectCardActivityData(PlayerData player, string index, Dbase args) {
        // Same pattern as the shopping helper, carrying overTime only.
        Dbase propsDb = new Dbase();
        propsDb.Add("overTime", args.QueryLong("overTime"));
        return player.SelectCardActivity.New(index, propsDb) as SelectCardStageData;
    }


    #endregion

    #region 猜中活动相关
    public static int GetUnlockMaxStageGuess(PlayerData player) {
        // -1 means no guess stage is open: either there is no difficulty config, or
        // normal-difficulty stars are below a positive lockStarts. Otherwise guess stages are
        // sorted by descending key, and the first whose NeedStar the star total reaches is
        // returned.
        DifficultyInfo info = ConfigMgr.Instance.GetDifficultyInfo((int)Ixvera.Common.Difficulty.Guess);
        if (info == null) {
            return -1;
        }
        int starsNum = GetStagesStars(player, (int)Ixvera.Common.Difficulty.Normal);
        if (info.lockStarts > 0 && starsNum < info.lockStarts) {
            return -1;
        }
        var guessStages = CommonLayerExtra.GetGuessStages();
        var guessStagesOrder = guessStages.OrderByDescending(o => o.Key).ToDictionary(o => o.Key, p => p.Value);
        foreach (var pair in guessStagesOrder) {
            StageInfo stageInfo = pair.Value;
            if (stageInfo.NeedStar <= starsNum) {
                return stageInfo.id;
            }
        }
        return -1;
    }
    public static Dictionary<int, StageInfo> GetGuessStages() {
        // Keeps only the configured stages whose key decodes to the Guess difficulty.
        Dictionary<int, StageInfo> guessStages = new Dictionary<int, StageInfo>();
        Dictionary<int, StageInfo> stages = ConfigMgr.Instance.GetStages();
        foreach (var pair in stages) {
            int k = GlobalConst.GetStageDifficulty(pair.Key);
            if (k == (int)Ixvera.Common.Difficulty.Guess) {
                guessStages.Add(pair.Key, pair.Value);
            }
        }
        return guessStages;
    }
    #endregion

    #region 扫荡
    /// <summary>
    /// 挑战扫荡。检查通关情况
    /// </summary>
    public static string CheckCombatMopup(PlayerData player, int stage, int passCount) {
        // Returns null when mop-up is allowed, otherwise an error key. The stage is read from the
        // normal container. Mop-up needs three stars, every achievement, and card-bonus times left
        // after UpdateGetCardsTimes runs. It also needs one clear ticket per pass and hearts for
        // all passes, e.g. CostHeart 6 and 3 passes need 18.
        StageInfo info = ConfigMgr.Instance.GetStage(stage);
        if (info == null) {
            return "NoStageConfig";
        }
        if (passCount <= 0) {
            return "IllegalPassCount";
        }
        StageData sd = player.Stages.GetData(stage);
        if (sd == null) {
            return "NoCombatConfig";
        }
        if (sd.BestStar < 3) {
            return "StageReachThreeStar";
        }
        if (!sd.IsFinishAllAchievement()) {
            return "StageGetAllAchievement";
        }
        sd.UpdateGetCardsTimes();
        if (sd.GetCardsTimes <= 0) {
            return "StageNoBonusTip";
        }
        if (player.Profile.ClearTicket < passCount) {
            return "ClearTickNotEnough";
        }
        int cost = info.CostHeart * passCount;
        if (player.Profile.Heart < cost) {
            return "HeartNotEnough";
        }
        return null;
    }
    #endregion
    public static string BuildAchievementKey(string classId,int achievementId) {
        // Both achievement helpers build keys here, so classId "a" and id 3 give "a:3" on both
        // sides.
        return string.Format("{0}:{1}",classId,achievementId);
    }
    /// <summary>
    /// 获取竞技场卡牌的等级
    /// </summary>
    /// <param name="maxSkillLv">技能等级上限</param>
    /// <param name="maxCardLv">卡牌等级上限</param>
    /// <returns>卡牌实际等级</returns>
    public static int GetPvpCardLevel(PlayerData player, int cardId, int skillSlot, out bool skillUnlock, out int skillLevel, out int maxSkillLv, out int maxCardLv) {
        // These defaults are also the result for a missing player or an unowned card.
        skillUnlock = false;
        skillLevel = 1;
        //实际值
        maxSkillLv = 1;
        maxCardLv = 1;
        if (player == null) {
            return 1;
        }
        PvpCombatFieldInfo info = ConfigMgr.Instance.GetPvpCombatFieldByCup(player.Profile.Cup);
        CardData card = player.Cards.Query(cardId.ToString())as CardData;
        if (card != null) {
            int curLevel = card.Level;
            int rarity = card.Info.rarity;
            // Without an arena field config the rarity cap applies.
            maxCardLv = info != null ? info.cardLimits[rarity - 1] : GlobalConst.GetCardMaxLevel(rarity);
            //实际卡牌等级
            if (curLevel > maxCardLv) {
                curLevel = maxCardLv;
            }
            //重新计算技能
            int skillFlag = card.SkillFlag;
            if (card.Info.subSkills != null)
            foreach (Dictionary<string, object> skill in card.Info.subSkills.Values) {
                // Clears the unlock bit, 1 shifted by slot, of each sub-skill whose baseLv the
                // capped level no longer reaches.
                int tempSkillFlag = 1 << (int)skill["slot"];
                int baseLevel = (int)skill["baseLv"];
                if (curLevel < baseLevel && (skillFlag & tempSkillFlag) != 0) {
                    skillFlag = skillFlag & (~tempSkillFlag);
                }
            }
            //实际技能
            int[] skillLvRequired = card.Info.skillUpgradeLvRequired;
            // maxLv counts the leading skill requirements the capped level meets: with
            // requirements {1,5,9} and level 7 it is 2.
            int maxLv = skillLvRequired.Length;
            //实际
            for (int i = 0; i < skillLvRequired.Length; i++) {
                if (curLevel < skillLvRequired[i]) {
                    maxLv = i;
                    break;
                }
            }

            // maxSkillLv is the full table length when the field cap reaches every requirement.
            maxSkillLv = skillLvRequired.Length;
            // With the same table and a cap of 10, maxSkillLv is 3.
            for (int i = 0; i < skillLvRequired.Length; i++) {
                if (maxCardLv < skillLvRequired[i]) {
                    maxSkillLv = i;
                    break;
                }
            }

            // The owned skill level is cut to maxLv, and skillUnlock reads the adjusted flag's bit
            // for skillSlot.
            skillLevel = card.SkillLevel > maxLv ? maxLv : card.SkillLevel;
            skillUnlock =((skillFlag & 1 << skillSlot) != 0);
            return curLevel;
        }
        else {
            //玩家没有拥有的卡牌，使用1级卡牌
            return 1;
        }
    }
    #endregion
    /// <summary>
    /// 是否有竞技场奖励
    /// </summary>
    public static bool HasPvpReward(PlayerData player) {
        // Needs both today's cups at the threshold and reward claims under the maximum.
        return player.Profile.TodayCup >= GlobalConst.PvpRewardCup&&player.Profile.PvpRewardTimes < GlobalConst.PvpMaxRewardTimes;
    }

    #region 选卡活动相关
    public static int GetSelectCardLevel(int cardId) {
        // Each rarity maps to a fixed select-card level; an unknown card or rarity gives 1.
        CardInfo info = ConfigMgr.Instance.GetCard(cardId);
        if (info != null) {
            if (info.rarity == (int)Ixvera.Common.CardRarity.Common) {
                return GlobalConst.SelectCardCommonLevel;
            }
            else if (info.rarity == (int)Ixvera.Common.CardRarity.Rare) {
                return GlobalConst.SelectCardRareLevel;
            }
            else if (info.rarity == (int)Ixvera.Common.CardRarity.Epic) {
                return GlobalConst.SelectCardEpicLevel;
            }
            else if (info.rarity == (int)Ixvera.Common.CardRarity.Legend) {
                return GlobalConst.SelectCardLegendLevel;
            }
        }
        return 1;
    }
    public static int GetSelectCardSkillLevel(int cardId) {
        int result = 1;
        CardInfo info = ConfigMgr.Instance.GetCard(cardId);
        if (info != null) {
            int cardLevel = GetSelectCardLevel(cardId);
            int[] requireArray = info.skillUpgradeLvRequired;
            // The result is one plus the last index whose requirement the fixed level meets:
            // requirements {1,5,9} and level 6 give 2.
            for (int i = 0; i < requireArray.Length; i++) {
                if (cardLevel >= requireArray[i]) {
                    result = i + 1;
                }
            }
        }
        return result;
    }
    public static int GetSelectCardSkillFlag(int cardId) {
        int result = 0;
        CardInfo info = ConfigMgr.Instance.GetCard(cardId);
        if (info != null) {
            int cardLevel = GetSelectCardLevel(cardId);
            // Sets bit 1 shifted by slot for each sub-skill the fixed level reaches; slots 0 and 2
            // give 5.
            if (info.subSkills != null)
            foreach (Dictionary<string, object> so in info.subSkills.Values) {
                int slot = (int)so["slot"];
                int baseLv = (int)so["baseLv"];
                if (cardLevel >= baseLv) {
                    result = result | (1 << slot);
                }

            }
        }
        return result;
    }
    #endregion
}
