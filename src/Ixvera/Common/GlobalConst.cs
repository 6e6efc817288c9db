/*
 * Holds game-wide tuning values as static fields copied from one Dbase config, plus small lookups
 * and id arithmetic built on them. LoadConstDb must run first: until then arrays are null and
 * numbers zero, and GetCardMaxLevel and GetCardFullNumber read private arrays that only
 * RefreshValue fills. RefreshValue scales hour, minute and day counts to milliseconds, then
 * derives maximum levels and full-upgrade card totals from the lengths and sums of the loaded
 * arrays. In the upgrade lookups, card types 1 to 4 select the common, rare, epic and legend
 * arrays.
 */
using Swift;
using Swift.Lib;
using System.Collections.Generic;
using XLua;

namespace Ixvera.Common
{
    public static class GlobalConst
    {
		public static string Client_Ver;
		public static string Def_Channel_Name;
		public static string Def_Channel_Type;
		public static string Def_Package;
		public static string Def_Language;

        /// <summary>
        /// Stays 0 until RefreshValue sets it to one more than the number of sword upgrade coin
        /// entries.
        /// </summary>
        public static int SwordMaxLevel = 0;	//剑等级上限
		public static readonly Float FLOAT_UNIT_100 = Float.New(100);
        /// <summary>
        /// Indexed by card type minus 1; each entry is that type's require-cards array length plus
        /// 1, set at the end of RefreshValue.
        /// </summary>
        private static int[] CardMaxLevel = null;	//卡牌等级上限
		/// <summary>
		/// Indexed by card type minus 1; each entry sums that type's require-cards array, e.g. [2,
		/// 4, 10] gives 16.
		/// </summary>
		private static int[] CardFullNumber = null;	//卡牌完全升级要求

		public static string Combat_Ver;
		public static bool CombatLog;
		public static bool CombatLocalData;
		/// <summary>
		/// Fields with no initializer also start at zero, false or null; the explicit 0 changes
		/// nothing.
		/// </summary>
		public static int Combat_Replay_Expire_Day = 0;
		public static int Check_Combat_Thread_Count = 0;
		public static bool Need_Check_Combat_Result = true;
		public static int Combat_Driver_Delta_Time = 0;
		public static int Combat_Check_Time_Max;
		public static int Combat_Buy_Limit_Cost;
		public static int Combat_Buy_Round_Count;
		public static int Combat_Buy_Time_Count;
		public static int Combat_LeftBuyLimitRoundTimes;
		public static int Combat_Element_Level_MAX = 0;
		public static int Combat_Element_Sword_Level_MAX = 0;
		public static int Combat_Special_Element_Level_Max = 0;
		public static int Combat_Create_Default_Element_Amount = 0;

        public static int ReplaceCD;		//替换手牌的CD
        public static int LeftRoundWarning;	//剩余回合告警
        public static bool NeedResendFinishCombat;

        public static int PvpWinCup;		//Pvp胜利获得的奖杯
        /// <summary>
        /// Read with QueryLong and kept in the config's own unit, unlike the hour and minute values
        /// that RefreshValue scales.
        /// </summary>
        public static long Rpc_Timeout;
        public static int GameMode_Chapter;
        public static int GameMode_Battle;
        public static int PvpLostCup;		//Pvp失败扣除的奖杯
        public static int PvpRewardCup;		//Pvp享受奖励要求的奖杯
		public static int PvpMaxRewardTimes;	//单日pvp奖励次数

		public static int PvpOperateWaitTimeAmp;
		public static int PvpOperateMinWaitTime;
		public static int PvpOperateMaxWaitTime;
		public static int PvpStageRefreshCost;
		public static int PvpMatchingRobotCup;
		public static int SelectCardCommonLevel;
		public static int SelectCardRareLevel;
		public static int SelectCardEpicLevel;
		public static int SelectCardLegendLevel;
		public static int SelectCardCostGem;

		public static int BasicAttack;		//基础轻击伤害
		public static int BasicCriticalRate;//基础轻击暴击概率
		public static int BasicCriticalAmp;	//基础轻击暴击倍率
		public static int DamageFloatRange;	//伤害浮动范围

		public static int IceStormAttackCount;//冰风暴攻击次数
		public static int FirePillarAttackCount;//火柱攻击次数
		public static int FireSeaAttackCount;//火海攻击次数
		public static int CrazyAttackCount;//疯狂攻击次数
		/// <summary>
		/// Damage multiplier tables stored as read; nothing in this class indexes them.
		/// </summary>
		public static int[] HeroLvDamageAmp;//英雄等级的伤害倍率
		public static int[] ElementLvDamageAmp;//元素等级的伤害倍率
		public static int[] SwordLvDamageAmp;//剑等级的伤害倍率
		public static int[] ComboDamageAmp;//连击伤害加成
		/// <summary>
		/// Nested Dbase sections kept whole rather than copied into typed fields.
		/// </summary>
		public static Dbase CardPropertyGroupAmp;//卡牌属性组加成
		public static Dbase CombineAddEnergy;


		public static int ReplaceUnlockStage;//解锁替换功能的关卡
		public static int ChallengeUpgradeBlockLeftRound;	//挑战模式升级战斗提示的阈值（包括）
		public static int SurvieUpgradeBlockLeftRound;	//生存模式升级战斗提示的阈值（包括）

        public static int Max_Stage_Count;	//普通关卡数
        public static int Max_Hard_Stage_Count;	//困难关卡数
		public static int Max_Guess_Stage_Count;	//猜卡关卡数
		public static int ResetGetCardTimesCostGem;//重置验证次数消耗的钻石
		public static int ResetGetCardTimesMaxTimes;	//重置验证次数后的次数
		public static int PassStageRewardGem;//普通闯关胜利通关时的奖励
		public static int StageStarMaxRewardGem;//三星奖励终值
        public static int GetCardMaxTimes;	//每个难度的免费抽卡次数上限
        public static int ChallengeGetCardMaxTimes;	//挑战模式的免费抽卡次数上限
        /// <summary>
        /// This and the next field hold milliseconds: RefreshValue multiplies the configured hours
        /// by 3600000.
        /// </summary>
        public static long ChallengeResetInterval;	//每个挑战对应的获得卡牌次数的次数的重置间隔
        public static long Free_Get_Card_Interval_Time;	//免费次数恢复间隔
        public static int Free_Get_Card_Remain_Times;	//免费次数上限

        public static int Max_Cards_Group;	//卡牌分组数上限
        public static int Max_Cards_In_Combat;

		/// <summary>
		/// Each array is indexed by level minus 1 through the upgrade lookups, and its length plus
		/// 1 becomes that rarity's max level.
		/// </summary>
		public static int[] CommonRequireCards;
		public static int[] CommonRequireCoins;
		public static int[] RareRequireCards;
		public static int[] RareRequireCoins;
		public static int[] EpicRequireCards;
		public static int[] EpicRequireCoins;
		public static int[] LegendRequireCards;
		public static int[] LegendRequireCoins;
		/// <summary>
		/// Indexed by card type minus 1 in GetCardReturnCoin.
		/// </summary>
		public static int[] CardReturnCoins;
		public static int[] SwordUpgradeRequireCoin;
		public static int[] SwordUpgradeLevelRequire;
		/// <summary>
		/// Indexed by sword level minus 1 in GetOpenHoleCount.
		/// </summary>
		public static int[] HoleNumbers;


		/// <summary>
		/// Returns the upgrade card-count array for type 1 (common) to 4 (legend), or null for any
		/// other type; it is also null before LoadConstDb runs.
		/// </summary>
		public static int[] GetUpgradeRequireCards(int cardType)
		{
			switch(cardType)
			{
				case 1:{
					return CommonRequireCards;
				}
				case 2:{
					return RareRequireCards;
				}
				case 3:{
					return EpicRequireCards;
				}
				case 4:{
					return LegendRequireCards;
				}
				default:{
					return null;
				}
			}
		}

		/// <summary>
		/// Level is 1-based and selects entry level-1. With a three-entry array, levels 1 to 3
		/// return entries, while level 4 (the derived max level) and an unknown rarity return -1; a
		/// level of 0 or below indexes before the array and throws.
		/// </summary>
		public static int GetUpgradeRequireCards(int rarity, int level)
		{
			var requireCards = GetUpgradeRequireCards(rarity);
			if(requireCards != null && level <= requireCards.Length){
				return requireCards[level-1];
			}

			return -1;
		}

		/// <summary>
		/// Same type mapping as GetUpgradeRequireCards, over the coin-cost arrays.
		/// </summary>
		public static int[] GetUpgradeRequireCoins(int cardType)
		{
			switch(cardType)
			{
				case 1:{
					return CommonRequireCoins;
				}
				case 2:{
					return RareRequireCoins;
				}
				case 3:{
					return EpicRequireCoins;
				}
				case 4:{
					return LegendRequireCoins;
				}
				default:{
					return null;
				}
			}
		}

		/// <summary>
		/// Same rules as the card-count overload: -1 past the last entry or for an unknown rarity,
		/// and a level below 1 throws.
		/// </summary>
		public static int GetUpgradeRequireCoins(int rarity, int level)
		{
			var requireCoins = GetUpgradeRequireCoins(rarity);
			if(requireCoins != null && level <= requireCoins.Length){
				return requireCoins[level-1];
			}

			return -1;
		}


		//获取完全升级所要求的同名卡牌数量
		public static int GetCardFullNumber(int cardType)
		{
			// Types outside 1 to 4 return 0 instead of indexing the four-entry array.
			if(cardType < 1 || cardType > 4){
				return 0;
			}

			return CardFullNumber[cardType - 1];
		}
			
		/// <summary>
		/// Gives the level one past the last upgrade entry, e.g. 4 for a three-entry array.
		/// </summary>
		public static int GetCardMaxLevel(int cardType)
		{
			if(cardType < 1 || cardType > 4){
				return 0;
			}

			return CardMaxLevel[cardType - 1];
		}

		public static int GetCardReturnCoin(int cardType)
		{
			if(cardType < 1 || cardType > 4){
				return 0;
			}

			return CardReturnCoins[cardType - 1];
		}

		/// <summary>
		/// swordLv is 1-based with no range check, so it must lie between 1 and the length of
		/// HoleNumbers.
		/// </summary>
		public static int GetOpenHoleCount(int swordLv)
		{
			return HoleNumbers[swordLv-1];
		}

		/// <summary>
		/// Stage ids pack difficulty in the thousands: stage 2015 is difficulty 2.
		/// </summary>
		public static int GetStageDifficulty(int stage)
		{
			return stage / 1000;
		}

		/// <summary>
		/// Gives the part below 1000, e.g. 15 for stage 2015.
		/// </summary>
		public static int GetStageNumber(int stage)
		{
			return stage % 1000;
		}

		/// <summary>
		/// Every multiple of 18 counts, e.g. 18 and 36; a stage number of 0 also returns true.
		/// </summary>
		public static bool IsLastStageInChapter(int stageNumber)
		{
			return stageNumber % 18 == 0;
		}

		/// <summary>
		/// Example: field 3, stage 5 gives 10305; ids stay distinct only while pvpStage is between
		/// 0 and 99.
		/// </summary>
		public static int GetPvpStageId(int fieldId, int pvpStage)
		{
			return 10000 + fieldId * 100 + pvpStage;
		}

		/// <summary>
		/// Levels at or above PlayerMaxLevel reuse the entry for PlayerMaxLevel - 1, and a missing
		/// entry yields int.MaxValue. PlayerMaxLevel is not assigned in RefreshValue.
		/// </summary>
		public static int GetNextLevelExp(int playerLevel)
		{
			LevelUpInfo info = null;

			if(playerLevel < PlayerMaxLevel){
				info = ConfigMgr.Instance.GetLevelUpInfo(playerLevel);
			}else{
				info = ConfigMgr.Instance.GetLevelUpInfo(PlayerMaxLevel - 1);
			}

			if(info != null){
				return info.nextLevelExp;
			}

			return int.MaxValue;
		}

        /// <summary>
        /// Uses the same level clamping as GetNextLevelExp and falls back to 100 when no entry is
        /// found.
        /// </summary>
        public static int GetMaxHeart(int playerLevel){
			LevelUpInfo info = null;

			if(playerLevel < PlayerMaxLevel){
				info = ConfigMgr.Instance.GetLevelUpInfo(playerLevel);
			}else{
				info = ConfigMgr.Instance.GetLevelUpInfo(PlayerMaxLevel - 1);
			}

			if(info != null){
				return info.maxHeart;
			}

			return 100;
        }

		/// <summary>
		/// Raw config object kept after loading; null until LoadConstDb runs.
		/// </summary>
		public static Dbase ConstDb = null;

		/// <summary>
		/// Reads the config, then copies it into the fields; calling it again overwrites every
		/// field RefreshValue sets.
		/// </summary>
		public static void LoadConstDb()
		{
			ConstDb = JsonHelper.ReadSingleConfig<Dbase>("SCShare/GlobalConst_json");
			RefreshValue();
		}

		/// <summary>
		/// Plain values are copied first because the derived values at the end read the arrays
		/// assigned above them; moving that tail earlier would read null or stale arrays.
		/// </summary>
		private static void RefreshValue()
		{
			Client_Ver = ConstDb.QueryString("Client_Ver");
			Def_Channel_Name = ConstDb.QueryString("Def_Channel_Name");
			Def_Channel_Type = ConstDb.QueryString("Def_Channel_Type");
			Def_Package = ConstDb.QueryString("Def_Package");
			Def_Language = ConstDb.QueryString("Def_Language");

			EnableChangeLang = ConstDb.QueryBoolean("EnableChangeLang");
			Foreign = ConstDb.QueryBoolean("Foreign");
			
			Combat_Ver = ConstDb.QueryString("Combat_Ver");
			CombatLog = ConstDb.QueryBoolean("CombatLog");
			CombatLocalData = ConstDb.QueryBoolean("CombatLocalData");
			Combat_Replay_Expire_Day = ConstDb.QueryInt("Combat_Replay_Expire_Day");
			Check_Combat_Thread_Count = ConstDb.QueryInt("Check_Combat_Thread_Count");
			Need_Check_Combat_Result = ConstDb.QueryBoolean("Need_Check_Combat_Result");
			Combat_Driver_Delta_Time = ConstDb.QueryInt("Combat_Driver_Delta_Time");
			Combat_Check_Time_Max = ConstDb.QueryInt("Combat_Check_Time_Max");
			Combat_Buy_Limit_Cost = ConstDb.QueryInt("Combat_Buy_Limit_Cost");
			Combat_Buy_Round_Count = ConstDb.QueryInt("Combat_Buy_Round_Count");
			Combat_Buy_Time_Count = ConstDb.QueryInt("Combat_Buy_Time_Count");
			Combat_LeftBuyLimitRoundTimes = ConstDb.QueryInt("Combat_LeftBuyLimitRoundTimes");
			Combat_Element_Level_MAX = ConstDb.QueryInt("Combat_Element_Level_MAX");
			Combat_Element_Sword_Level_MAX = ConstDb.QueryInt("Combat_Element_Sword_Level_MAX");
			Combat_Special_Element_Level_Max = ConstDb.QueryInt("Combat_Special_Element_Level_Max");
			Combat_Create_Default_Element_Amount = ConstDb.QueryInt("Combat_Create_Default_Element_Amount");


            ReplaceCD = ConstDb.QueryInt("ReplaceCD");
            LeftRoundWarning = ConstDb.QueryInt("LeftRoundWarning");
            NeedResendFinishCombat = ConstDb.QueryBoolean("NeedResendFinishCombat");

            PvpWinCup = ConstDb.QueryInt("PvpWinCup");
            Rpc_Timeout = ConstDb.QueryLong("Rpc_Timeout");
            GameMode_Chapter = ConstDb.QueryInt("GameMode_Chapter");
            GameMode_Battle = ConstDb.QueryInt("GameMode_Battle");
            PvpLostCup = ConstDb.QueryInt("PvpLostCup");
            PvpRewardCup = ConstDb.QueryInt("PvpRewardCup");
			PvpMaxRewardTimes = ConstDb.QueryInt("PvpMaxRewardTimes");

            PvpOperateWaitTimeAmp = ConstDb.QueryInt("PvpOperateWaitTimeAmp");
            PvpOperateMinWaitTime = ConstDb.QueryInt("PvpOperateMinWaitTime");
            PvpOperateMaxWaitTime = ConstDb.QueryInt("PvpOperateMaxWaitTime");
            PvpStageRefreshCost = ConstDb.QueryInt("PvpStageRefreshCost");
            PvpMatchingRobotCup = ConstDb.QueryInt("PvpMatchingRobotCup");
            SelectCardCommonLevel = ConstDb.QueryInt("SelectCardCommonLevel");
            SelectCardRareLevel = ConstDb.QueryInt("SelectCardRareLevel");
            SelectCardEpicLevel = ConstDb.QueryInt("SelectCardEpicLevel");
            SelectCardLegendLevel = ConstDb.QueryInt("SelectCardLegendLevel");
            SelectCardCostGem = ConstDb.QueryInt("SelectCardCostGem");

            BasicAttack = ConstDb.QueryInt("BasicAttack");
            BasicCriticalRate = ConstDb.QueryInt("BasicCriticalRate");
            BasicCriticalAmp = ConstDb.QueryInt("BasicCriticalAmp");
            DamageFloatRange = ConstDb.QueryInt("DamageFloatRange");
			
			IceStormAttackCount = ConstDb.QueryInt("IceStormAttackCount");
			FirePillarAttackCount = ConstDb.QueryInt("FirePillarAttackCount");
			FireSeaAttackCount = ConstDb.QueryInt("FireSeaAttackCount");
			CrazyAttackCount = ConstDb.QueryInt("CrazyAttackCount");

			CardPropertyGroupAmp = ConstDb.QueryDbase("CardPropertyGroupAmp");

			HeroLvDamageAmp = ConstDb.QueryIntArray("HeroLvDamageAmp");
			ElementLvDamageAmp = ConstDb.QueryIntArray("ElementLvDamageAmp");
			SwordLvDamageAmp = ConstDb.QueryIntArray("SwordLvDamageAmp");
			ComboDamageAmp = ConstDb.QueryIntArray("ComboDamageAmp");

			CombineAddEnergy = ConstDb.QueryDbase("CombineAddEnergy");

            ReplaceUnlockStage = ConstDb.QueryInt("ReplaceUnlockStage");
			ChallengeUpgradeBlockLeftRound = ConstDb.QueryInt("ChallengeUpgradeBlockLeftRound");
			SurvieUpgradeBlockLeftRound = ConstDb.QueryInt("SurvieUpgradeBlockLeftRound");

			Max_Stage_Count = ConstDb.QueryInt("Max_Stage_Count");
			Max_Hard_Stage_Count = ConstDb.QueryInt("Max_Hard_Stage_Count");
			Max_Guess_Stage_Count = ConstDb.QueryInt("Max_Guess_Stage_Count");


			ResetGetCardTimesCostGem = ConstDb.QueryInt("ResetGetCardTimesCostGem");
			ResetGetCardTimesMaxTimes = ConstDb.QueryInt("ResetGetCardTimesMaxTimes");

			PassStageRewardGem = ConstDb.QueryInt("PassStageRewardGem");

			StageStarMaxRewardGem = ConstDb.QueryInt("StageStarMaxRewardGem");
			GetCardMaxTimes = ConstDb.QueryInt("GetCardMaxTimes");
			ChallengeGetCardMaxTimes = ConstDb.QueryInt("ChallengeGetCardMaxTimes");
			// Hours are multiplied by a long constant so the product is 64-bit: 24 hours gives
			// 86,400,000 ms, while 600 hours (2,160,000,000) would overflow an int.
			ChallengeResetInterval = ConstDb.QueryInt("ChallengeResetInterval") * 3600000L;
			Free_Get_Card_Interval_Time = ConstDb.QueryInt("Free_Get_Card_Interval_Time") * 3600000L;
			Free_Get_Card_Remain_Times = ConstDb.QueryInt("Free_Get_Card_Remain_Times");

			Max_Cards_Group = ConstDb.QueryInt("Max_Cards_Group");
			Max_Cards_In_Combat = ConstDb.QueryInt("Max_Cards_In_Combat");


			CommonRequireCards = ConstDb.QueryIntArray("CommonRequireCards");
			CommonRequireCoins = ConstDb.QueryIntArray("CommonRequireCoins");
			RareRequireCards = ConstDb.QueryIntArray("RareRequireCards");
			RareRequireCoins = ConstDb.QueryIntArray("RareRequireCoins");
			EpicRequireCards = ConstDb.QueryIntArray("EpicRequireCards");
			EpicRequireCoins = ConstDb.QueryIntArray("EpicRequireCoins");
			LegendRequireCards = ConstDb.QueryIntArray("LegendRequireCards");
			LegendRequireCoins = ConstDb.QueryIntArray("LegendRequireCoins");
			CardReturnCoins = ConstDb.QueryIntArray("CardReturnCoins");

			SwordUpgradeRequireCoin = ConstDb.QueryIntArray("SwordUpgradeRequireCoin");
			SwordUpgradeLevelRequire = ConstDb.QueryIntArray("SwordUpgradeLevelRequire");

			HoleNumbers = ConstDb.QueryIntArray("HoleNumbers");

			TalentOpenLv = ConstDb.QueryInt("TalentOpenLv");

			ChallengeOpenStage = ConstDb.QueryInt("ChallengeOpenStage");

			CardSlotInitCount = ConstDb.QueryInt("CardSlotInitCount");
			CardSlotUnlockRequireRune = ConstDb.QueryIntArray("CardSlotUnlockRequireRune");
			CardSlotUnlockLevelRequire = ConstDb.QueryIntArray("CardSlotUnlockLevelRequire");

			Max_Buy_Clear_Ticket_Times_In_Day = ConstDb.QueryInt("Max_Buy_Clear_Ticket_Times_In_Day");
			Max_Buy_Shop_Items_Times_In_Day = ConstDb.QueryInt("Max_Buy_Shop_Items_Times_In_Day");
			MaxDiscountBuyTimesInDay = ConstDb.QueryInt("MaxDiscountBuyTimesInDay");

			// Minutes to milliseconds, e.g. 30 gives 1,800,000.
			Get_Heart_Interval_Time = ConstDb.QueryInt("Get_Heart_Interval_Time") * 60000L;
			Get_Ad_Interval_Time = ConstDb.QueryInt("Get_Ad_Interval_Time") * 60000L;

			//每日任务完成
			MAX_CHANLLEGE_MODE_TIMES = ConstDb.QueryInt("MAX_CHANLLEGE_MODE_TIMES");
			MAX_SURVIVE_MODE_TIMES = ConstDb.QueryInt("MAX_SURVIVE_MODE_TIMES");
			//邮箱
			MAIL_COUNT_LIMIT = ConstDb.QueryInt("MAIL_COUNT_LIMIT");
			OnlineBonusBoxId = ConstDb.QueryInt("OnlineBonusBoxId");
			DailyTaskFullRewardBoxId = ConstDb.QueryInt("DailyTaskFullRewardBoxId");

			EnableTutorial = ConstDb.QueryBoolean("EnableTutorial");
			UseDiamondFirst = ConstDb.QueryBoolean("UseDiamondFirst");
			InitGemCount = ConstDb.QueryInt("InitGemCount");
			InitCoinCount = ConstDb.QueryInt("InitCoinCount");

			// Days to milliseconds, e.g. 7 gives 604,800,000.
			NameCd = ConstDb.QueryInt("NameCd") * 86400000L;
			PortaitNeedCardLevel = ConstDb.QueryInt("PortaitNeedCardLevel");
			DefaultPortrait = ConstDb.QueryInt("DefaultPortrait");

			ShopTypeOrder = ConstDb.QueryIntArray("ShopTypeOrder");
			DailyShoppingCount = ConstDb.QueryIntArray("DailyShoppingCount");
			ChapterShoppingOverTime = ConstDb.QueryInt("ChapterShoppingOverTime");
			NextChapterShoppingOverTime = ConstDb.QueryInt("NextChapterShoppingOverTime");
			ChapterPushInterval = ConstDb.QueryInt("ChapterPushInterval");

			EnableCharge = ConstDb.QueryBoolean("EnableCharge");
			MonthCardExpiredDays = ConstDb.QueryInt("MonthCardExpiredDays");
			MonthCardRewardGemNum = ConstDb.QueryInt("MonthCardRewardGemNum");
			MonthCardFirstRewardGemNum = ConstDb.QueryInt("MonthCardFirstRewardGemNum");
			MonthCardShopId = ConstDb.QueryInt("MonthCardShopId");

			// One more than the entry count, e.g. 9 coin entries allow levels 1 to 10.
			SwordMaxLevel = SwordUpgradeRequireCoin.Length + 1;

			// Same rule per card type; each array must be loaded or Length throws here.
			CardMaxLevel = new int[4]{
				CommonRequireCards.Length + 1, 
				RareRequireCards.Length + 1, 
				EpicRequireCards.Length + 1, 
				LegendRequireCards.Length + 1};

			// Sums each type's require-cards array, the count GetCardFullNumber later returns.
			CardFullNumber = new int[4]{
				_GetCardFullNumber(1), 
				_GetCardFullNumber(2), 
				_GetCardFullNumber(3), 
				_GetCardFullNumber(4)
			};
		}

		/// <summary>
		/// Only called with types 1 to 4; any other type gets a null array and Length throws.
		/// </summary>
		private static int _GetCardFullNumber(int cardType){
			var requireCards = GetUpgradeRequireCards(cardType);
			int totalCount = 0;
			for(int i=0; i<requireCards.Length; i++){
				totalCount += requireCards[i];
			}

			return totalCount;
		}

        public static int Max_Buy_Clear_Ticket_Times_In_Day;//每日可购买扫荡卷的最大次数
        public static int Max_Buy_Shop_Items_Times_In_Day;//每日可购买商店东西的最大次数
		public static int MaxDiscountBuyTimesInDay;//每日最大特价商品购买次数
		public static int[] ShopTypeOrder;
		public static int[] DailyShoppingCount;//每日首次登录商店抽取次数
		public static int ChapterShoppingOverTime;//章节通关商店关闭时间
		public static int NextChapterShoppingOverTime;//首次购买一件商品将下次商店开启时间
		public static int ChapterPushInterval;//测试账号触发剧情间隔

        /// <summary>
        /// Both hold milliseconds after RefreshValue scales the configured minutes.
        /// </summary>
        public static long Get_Heart_Interval_Time;	//多少时间获得一点体力
        public static long Get_Ad_Interval_Time;	//多少时间能看一轮广告

        public static int MAX_CHANLLEGE_MODE_TIMES = 0;//每日挑战模式的最大次数
        public static int MAX_SURVIVE_MODE_TIMES = 0;//每日生存模式的最大次数
        public static int MAIL_COUNT_LIMIT = 0;//邮箱邮件上限
        public static int OnlineBonusBoxId;//在线宝箱ID
        public static int DailyTaskFullRewardBoxId;//每日任务满级宝箱ID

        public static int TalentOpenLv;//天赋开启等级限制

        public static int ChallengeOpenStage;//挑战开启关卡
		
		public static bool EnableTutorial;//是否开启教程
		public static bool UseDiamondFirst;//是否优先使用钻石
		public static bool EnableChangeLang;//是否允许游戏内改语言

		/// <summary>
		/// Not set by RefreshValue; GetNextLevelExp and GetMaxHeart compare the player level
		/// against it.
		/// </summary>
		public static int PlayerMaxLevel;	//账号最大等级
		public static int[] Talents;	//天赋

		public static Dictionary<int, int> TalentMaxLevel;//天赋最大等级

		public static int MaxChapter;	//最终章节
		public static int MaxPvpCombatField;	//pvp最大角斗场

		public static bool Foreign;//海外版本

		public static int CardSlotInitCount;//卡牌槽初始数量
		public static int[] CardSlotUnlockRequireRune;//解锁卡槽需要符文数量
		public static int[] CardSlotUnlockLevelRequire;//解锁卡槽要求英雄等级

		public static int InitGemCount;//初始同心晶
		public static int InitCoinCount;//初始核心碎片

		/// <summary>
		/// Milliseconds, scaled from configured days in RefreshValue.
		/// </summary>
		public static long NameCd;//改名冷却时间
		public static int PortaitNeedCardLevel;//领取头像需要的卡牌等级
		public static int DefaultPortrait;//默认头像id

		public static int MonthCardExpiredDays;//月卡过期基础时长
		public static int MonthCardRewardGemNum;//月卡每日可领取的同心晶数量
		public static int MonthCardFirstRewardGemNum;//月卡当天可领取的同心晶数量
		public static int MonthCardShopId;//月卡ID
		public static bool EnableCharge;//是否允许测试充值
    }
}
