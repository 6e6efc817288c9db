/*
 * Makes the static side of Ixvera.Common.GlobalConst visible to a Lua state through xLua, so
 * scripts can call its static methods and read or assign its static members by name. __Register
 * finds the translator tied to the state, then registers an instance side with no members. It then
 * opens the class table and fills it with 13 static functions, one value captured at registration
 * time, 122 named getters and 122 setters with the same names, and closes it. Getters run on each
 * Lua read, so Lua sees the member's value at that moment. The calls must keep this order between
 * each Begin and End pair, because they work on tables held at fixed positions on the Lua stack.
 */
using System;
using XLua;
using Ixvera.Common;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public partial class MerCommonGlobalConstWrap 
    {
        /// <summary>
        /// Receives the raw native Lua state as a RealStatePtr, an alias for IntPtr. The same L
        /// must be passed to every Utils call below so that all registrations land in one state's
        /// tables.
        /// </summary>
        public static void __Register(RealStatePtr L)
        {
			// Each Lua state has its own ObjectTranslator, and Find returns the one bound to L. It
			// is passed to the Begin and End calls and to RegisterObject, which uses it to push
			// the FLOAT_UNIT_100 value into Lua.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// One Type object drives both registration passes, so the instance metatable and the
			// class table refer to the same C# type.
			System.Type type = typeof(Ixvera.Common.GlobalConst);
			// The four zeros are the instance metamethod, method, getter and setter counts.
			// GlobalConst objects reached from Lua therefore get a metatable with nothing
			// registered on it, and every useful entry sits on the class side.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			
			// Closes the instance pass opened by BeginObjectRegister; the two calls must stay
			// paired. The null arguments mean no custom index or newindex handlers are installed
			// for instances.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Opens the class table and the static getter and setter tables on the Lua stack. The
		    // numbers are size hints for those tables: 122 matches the getter block and the setter
		    // block, and 15 covers the 13 functions, the FLOAT_UNIT_100 value and one further
		    // entry. __CreateInstance is the handler used when Lua calls the class table like a
		    // constructor.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 15, 122, 122);
			// Entries under CLS_IDX go straight into the class table, so a script calls them as
			// plain static functions on GlobalConst with no instance. Each string is the exact Lua
			// key, and it does not need to match the C# handler name.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUpgradeRequireCards", _m_GetUpgradeRequireCards_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUpgradeRequireCoins", _m_GetUpgradeRequireCoins_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCardFullNumber", _m_GetCardFullNumber_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCardMaxLevel", _m_GetCardMaxLevel_xlua_st_);
			// Static functions and member getters use separate tables. A new function name should
			// not reuse any of the 122 member names below, or a script could not tell which one a
			// key means.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCardReturnCoin", _m_GetCardReturnCoin_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetOpenHoleCount", _m_GetOpenHoleCount_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStageDifficulty", _m_GetStageDifficulty_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStageNumber", _m_GetStageNumber_xlua_st_);
			// Like every entry in this block, the Lua name here is fixed by the string literal.
			// Renaming the C# method alone does not change what scripts must call, and renaming
			// the string breaks any script that uses the old key.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsLastStageInChapter", _m_IsLastStageInChapter_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPvpStageId", _m_GetPvpStageId_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNextLevelExp", _m_GetNextLevelExp_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetMaxHeart", _m_GetMaxHeart_xlua_st_);
			// Last of the 13 functions. ConstDb is registered below as a separate getter and
			// setter, so a script sees LoadConstDb as a callable and ConstDb as a readable and
			// assignable member.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "LoadConstDb", _m_LoadConstDb_xlua_st_);
			// FLOAT_UNIT_100 is stored in the class table as a value read once when __Register
			// runs, not through a getter. Lua keeps seeing that captured value even if the C# side
			// changes later, unlike the 122 getter-backed members.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "FLOAT_UNIT_100", Ixvera.Common.GlobalConst.FLOAT_UNIT_100);
            
			// Start of the static getter table. A Lua read such as GlobalConst.Client_Ver finds
			// the name here and runs the handler, which produces the value at the time of the
			// read. The block runs to ConstDb and holds 122 names, the same number given to
			// BeginClassRegister.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Client_Ver", _g_get_Client_Ver);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Def_Channel_Name", _g_get_Def_Channel_Name);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Def_Channel_Type", _g_get_Def_Channel_Type);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Def_Package", _g_get_Def_Package);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Def_Language", _g_get_Def_Language);
            // The combat entries keep their mixed underscore and camel-case spelling as Lua keys.
            // Scripts must use each string exactly as written, because Lua table lookups compare
            // keys exactly.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Ver", _g_get_Combat_Ver);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CombatLog", _g_get_CombatLog);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CombatLocalData", _g_get_CombatLocalData);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Replay_Expire_Day", _g_get_Combat_Replay_Expire_Day);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Check_Combat_Thread_Count", _g_get_Check_Combat_Thread_Count);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Need_Check_Combat_Result", _g_get_Need_Check_Combat_Result);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Driver_Delta_Time", _g_get_Combat_Driver_Delta_Time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Check_Time_Max", _g_get_Combat_Check_Time_Max);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Buy_Limit_Cost", _g_get_Combat_Buy_Limit_Cost);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Buy_Round_Count", _g_get_Combat_Buy_Round_Count);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Buy_Time_Count", _g_get_Combat_Buy_Time_Count);
            // Lua sees this key spelled exactly as written, with both underscore and camel-case
            // parts, and it has a matching setter further down like its neighbours.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_LeftBuyLimitRoundTimes", _g_get_Combat_LeftBuyLimitRoundTimes);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Element_Level_MAX", _g_get_Combat_Element_Level_MAX);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Element_Sword_Level_MAX", _g_get_Combat_Element_Sword_Level_MAX);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Special_Element_Level_Max", _g_get_Combat_Special_Element_Level_Max);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Combat_Create_Default_Element_Amount", _g_get_Combat_Create_Default_Element_Amount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ReplaceCD", _g_get_ReplaceCD);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LeftRoundWarning", _g_get_LeftRoundWarning);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NeedResendFinishCombat", _g_get_NeedResendFinishCombat);
            // Each Pvp getter has a setter with the same name in the setter block, so scripts can
            // overwrite these values as well as read them.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpWinCup", _g_get_PvpWinCup);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpLostCup", _g_get_PvpLostCup);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpRewardCup", _g_get_PvpRewardCup);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpMaxRewardTimes", _g_get_PvpMaxRewardTimes);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpOperateWaitTimeAmp", _g_get_PvpOperateWaitTimeAmp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpOperateMinWaitTime", _g_get_PvpOperateMinWaitTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpOperateMaxWaitTime", _g_get_PvpOperateMaxWaitTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpStageRefreshCost", _g_get_PvpStageRefreshCost);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PvpMatchingRobotCup", _g_get_PvpMatchingRobotCup);
            // The SelectCard entries are plain member getters. They are not tied to any of the
            // static functions registered above.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SelectCardCommonLevel", _g_get_SelectCardCommonLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SelectCardRareLevel", _g_get_SelectCardRareLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SelectCardEpicLevel", _g_get_SelectCardEpicLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SelectCardLegendLevel", _g_get_SelectCardLegendLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SelectCardCostGem", _g_get_SelectCardCostGem);
            // Reads of these members go through a getter call each time, so a script that reads
            // one in a loop makes a handler call on every pass.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BasicAttack", _g_get_BasicAttack);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BasicCriticalRate", _g_get_BasicCriticalRate);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "BasicCriticalAmp", _g_get_BasicCriticalAmp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DamageFloatRange", _g_get_DamageFloatRange);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IceStormAttackCount", _g_get_IceStormAttackCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FirePillarAttackCount", _g_get_FirePillarAttackCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "FireSeaAttackCount", _g_get_FireSeaAttackCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CrazyAttackCount", _g_get_CrazyAttackCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HeroLvDamageAmp", _g_get_HeroLvDamageAmp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ElementLvDamageAmp", _g_get_ElementLvDamageAmp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SwordLvDamageAmp", _g_get_SwordLvDamageAmp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ComboDamageAmp", _g_get_ComboDamageAmp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CardPropertyGroupAmp", _g_get_CardPropertyGroupAmp);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CombineAddEnergy", _g_get_CombineAddEnergy);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ReplaceUnlockStage", _g_get_ReplaceUnlockStage);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChallengeUpgradeBlockLeftRound", _g_get_ChallengeUpgradeBlockLeftRound);
            // The key is registered exactly as SurvieUpgradeBlockLeftRound, and the setter block
            // uses the same spelling, so scripts must match it letter for letter.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SurvieUpgradeBlockLeftRound", _g_get_SurvieUpgradeBlockLeftRound);
            // Three stage-count members follow. Their getters are independent entries, and
            // GetStageNumber and GetStageDifficulty above are separate static functions.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Max_Stage_Count", _g_get_Max_Stage_Count);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Max_Hard_Stage_Count", _g_get_Max_Hard_Stage_Count);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Max_Guess_Stage_Count", _g_get_Max_Guess_Stage_Count);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ResetGetCardTimesCostGem", _g_get_ResetGetCardTimesCostGem);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ResetGetCardTimesMaxTimes", _g_get_ResetGetCardTimesMaxTimes);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PassStageRewardGem", _g_get_PassStageRewardGem);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "StageStarMaxRewardGem", _g_get_StageStarMaxRewardGem);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "GetCardMaxTimes", _g_get_GetCardMaxTimes);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChallengeGetCardMaxTimes", _g_get_ChallengeGetCardMaxTimes);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChallengeResetInterval", _g_get_ChallengeResetInterval);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Free_Get_Card_Interval_Time", _g_get_Free_Get_Card_Interval_Time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Free_Get_Card_Remain_Times", _g_get_Free_Get_Card_Remain_Times);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Max_Cards_Group", _g_get_Max_Cards_Group);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Max_Cards_In_Combat", _g_get_Max_Cards_In_Combat);
            // Eight entries follow in pairs of Cards and Coins for four tiers. The static
            // functions GetUpgradeRequireCards and GetUpgradeRequireCoins are registered
            // separately, so Lua can read these members directly or call those functions.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CommonRequireCards", _g_get_CommonRequireCards);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CommonRequireCoins", _g_get_CommonRequireCoins);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RareRequireCards", _g_get_RareRequireCards);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "RareRequireCoins", _g_get_RareRequireCoins);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EpicRequireCards", _g_get_EpicRequireCards);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EpicRequireCoins", _g_get_EpicRequireCoins);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LegendRequireCards", _g_get_LegendRequireCards);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "LegendRequireCoins", _g_get_LegendRequireCoins);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CardReturnCoins", _g_get_CardReturnCoins);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SwordUpgradeRequireCoin", _g_get_SwordUpgradeRequireCoin);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SwordUpgradeLevelRequire", _g_get_SwordUpgradeLevelRequire);
            // HoleNumbers is a member getter; GetOpenHoleCount above is a different key in the
            // class table, so both are reachable from Lua.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "HoleNumbers", _g_get_HoleNumbers);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TalentOpenLv", _g_get_TalentOpenLv);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChallengeOpenStage", _g_get_ChallengeOpenStage);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CardSlotInitCount", _g_get_CardSlotInitCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CardSlotUnlockRequireRune", _g_get_CardSlotUnlockRequireRune);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "CardSlotUnlockLevelRequire", _g_get_CardSlotUnlockLevelRequire);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "InitGemCount", _g_get_InitGemCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "InitCoinCount", _g_get_InitCoinCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NameCd", _g_get_NameCd);
            // The key is spelled PortaitNeedCardLevel, and the setter uses the same spelling.
            // Scripts that write PortraitNeedCardLevel would use a different key.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PortaitNeedCardLevel", _g_get_PortaitNeedCardLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DefaultPortrait", _g_get_DefaultPortrait);
            // Shop and chapter timing members are exposed the same way as the rest: getter on
            // read, setter on assignment, both keyed by these strings.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShopTypeOrder", _g_get_ShopTypeOrder);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DailyShoppingCount", _g_get_DailyShoppingCount);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChapterShoppingOverTime", _g_get_ChapterShoppingOverTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "NextChapterShoppingOverTime", _g_get_NextChapterShoppingOverTime);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ChapterPushInterval", _g_get_ChapterPushInterval);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EnableCharge", _g_get_EnableCharge);
            // Four month-card entries, each with a setter of the same name in the setter block.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MonthCardExpiredDays", _g_get_MonthCardExpiredDays);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MonthCardRewardGemNum", _g_get_MonthCardRewardGemNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MonthCardFirstRewardGemNum", _g_get_MonthCardFirstRewardGemNum);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MonthCardShopId", _g_get_MonthCardShopId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Max_Buy_Clear_Ticket_Times_In_Day", _g_get_Max_Buy_Clear_Ticket_Times_In_Day);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Max_Buy_Shop_Items_Times_In_Day", _g_get_Max_Buy_Shop_Items_Times_In_Day);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxDiscountBuyTimesInDay", _g_get_MaxDiscountBuyTimesInDay);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Get_Heart_Interval_Time", _g_get_Get_Heart_Interval_Time);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Get_Ad_Interval_Time", _g_get_Get_Ad_Interval_Time);
            // Despite their constant-style names, these upper-case members also have setters
            // below, so a script can assign them like any other entry. MAX_CHANLLEGE_MODE_TIMES
            // must be spelled as registered.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MAX_CHANLLEGE_MODE_TIMES", _g_get_MAX_CHANLLEGE_MODE_TIMES);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MAX_SURVIVE_MODE_TIMES", _g_get_MAX_SURVIVE_MODE_TIMES);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MAIL_COUNT_LIMIT", _g_get_MAIL_COUNT_LIMIT);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "OnlineBonusBoxId", _g_get_OnlineBonusBoxId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "DailyTaskFullRewardBoxId", _g_get_DailyTaskFullRewardBoxId);
            // The Enable entries and UseDiamondFirst are members with setters, not functions, so a
            // script changes them by assignment, not by a call.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EnableTutorial", _g_get_EnableTutorial);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "UseDiamondFirst", _g_get_UseDiamondFirst);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "EnableChangeLang", _g_get_EnableChangeLang);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "SwordMaxLevel", _g_get_SwordMaxLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "PlayerMaxLevel", _g_get_PlayerMaxLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Talents", _g_get_Talents);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "TalentMaxLevel", _g_get_TalentMaxLevel);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxChapter", _g_get_MaxChapter);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "MaxPvpCombatField", _g_get_MaxPvpCombatField);
            // Foreign and ConstDb close the getter block. Adding a getter means adding a line here
            // and raising the second count passed to BeginClassRegister to keep the size hint
            // accurate.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Foreign", _g_get_Foreign);
            // Last getter. Counting from Client_Ver gives 122 names, and each has a setter in the
            // next block.
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ConstDb", _g_get_ConstDb);
            
			// Start of the static setter table. A Lua assignment such as GlobalConst.Client_Ver =
			// x looks up the name here and passes the assigned value to the handler. Order inside
			// the block has no effect on lookup, because entries are keyed by name.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "Client_Ver", _s_set_Client_Ver);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Def_Channel_Name", _s_set_Def_Channel_Name);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Def_Channel_Type", _s_set_Def_Channel_Type);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Def_Package", _s_set_Def_Package);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Def_Language", _s_set_Def_Language);
            // The combat setter names repeat the getter spellings exactly. A setter key that
            // differs from its getter would give Lua one name for reading and another for writing.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Ver", _s_set_Combat_Ver);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CombatLog", _s_set_CombatLog);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CombatLocalData", _s_set_CombatLocalData);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Replay_Expire_Day", _s_set_Combat_Replay_Expire_Day);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Check_Combat_Thread_Count", _s_set_Check_Combat_Thread_Count);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Need_Check_Combat_Result", _s_set_Need_Check_Combat_Result);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Driver_Delta_Time", _s_set_Combat_Driver_Delta_Time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Check_Time_Max", _s_set_Combat_Check_Time_Max);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Buy_Limit_Cost", _s_set_Combat_Buy_Limit_Cost);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Buy_Round_Count", _s_set_Combat_Buy_Round_Count);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Buy_Time_Count", _s_set_Combat_Buy_Time_Count);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_LeftBuyLimitRoundTimes", _s_set_Combat_LeftBuyLimitRoundTimes);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Element_Level_MAX", _s_set_Combat_Element_Level_MAX);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Element_Sword_Level_MAX", _s_set_Combat_Element_Sword_Level_MAX);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Special_Element_Level_Max", _s_set_Combat_Special_Element_Level_Max);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Combat_Create_Default_Element_Amount", _s_set_Combat_Create_Default_Element_Amount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ReplaceCD", _s_set_ReplaceCD);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LeftRoundWarning", _s_set_LeftRoundWarning);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NeedResendFinishCombat", _s_set_NeedResendFinishCombat);
            // Pvp setters mirror the getter block entry for entry, so a script can both read and
            // overwrite each of these values.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpWinCup", _s_set_PvpWinCup);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpLostCup", _s_set_PvpLostCup);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpRewardCup", _s_set_PvpRewardCup);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpMaxRewardTimes", _s_set_PvpMaxRewardTimes);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpOperateWaitTimeAmp", _s_set_PvpOperateWaitTimeAmp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpOperateMinWaitTime", _s_set_PvpOperateMinWaitTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpOperateMaxWaitTime", _s_set_PvpOperateMaxWaitTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpStageRefreshCost", _s_set_PvpStageRefreshCost);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PvpMatchingRobotCup", _s_set_PvpMatchingRobotCup);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SelectCardCommonLevel", _s_set_SelectCardCommonLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SelectCardRareLevel", _s_set_SelectCardRareLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SelectCardEpicLevel", _s_set_SelectCardEpicLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SelectCardLegendLevel", _s_set_SelectCardLegendLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SelectCardCostGem", _s_set_SelectCardCostGem);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BasicAttack", _s_set_BasicAttack);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BasicCriticalRate", _s_set_BasicCriticalRate);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "BasicCriticalAmp", _s_set_BasicCriticalAmp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DamageFloatRange", _s_set_DamageFloatRange);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IceStormAttackCount", _s_set_IceStormAttackCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FirePillarAttackCount", _s_set_FirePillarAttackCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "FireSeaAttackCount", _s_set_FireSeaAttackCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CrazyAttackCount", _s_set_CrazyAttackCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HeroLvDamageAmp", _s_set_HeroLvDamageAmp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ElementLvDamageAmp", _s_set_ElementLvDamageAmp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SwordLvDamageAmp", _s_set_SwordLvDamageAmp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ComboDamageAmp", _s_set_ComboDamageAmp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CardPropertyGroupAmp", _s_set_CardPropertyGroupAmp);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CombineAddEnergy", _s_set_CombineAddEnergy);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ReplaceUnlockStage", _s_set_ReplaceUnlockStage);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChallengeUpgradeBlockLeftRound", _s_set_ChallengeUpgradeBlockLeftRound);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SurvieUpgradeBlockLeftRound", _s_set_SurvieUpgradeBlockLeftRound);
            // A setter line removed here would leave that member with only a getter in Lua, while
            // reads keep working.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Max_Stage_Count", _s_set_Max_Stage_Count);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Max_Hard_Stage_Count", _s_set_Max_Hard_Stage_Count);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Max_Guess_Stage_Count", _s_set_Max_Guess_Stage_Count);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ResetGetCardTimesCostGem", _s_set_ResetGetCardTimesCostGem);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ResetGetCardTimesMaxTimes", _s_set_ResetGetCardTimesMaxTimes);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PassStageRewardGem", _s_set_PassStageRewardGem);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "StageStarMaxRewardGem", _s_set_StageStarMaxRewardGem);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "GetCardMaxTimes", _s_set_GetCardMaxTimes);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChallengeGetCardMaxTimes", _s_set_ChallengeGetCardMaxTimes);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChallengeResetInterval", _s_set_ChallengeResetInterval);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Free_Get_Card_Interval_Time", _s_set_Free_Get_Card_Interval_Time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Free_Get_Card_Remain_Times", _s_set_Free_Get_Card_Remain_Times);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Max_Cards_Group", _s_set_Max_Cards_Group);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Max_Cards_In_Combat", _s_set_Max_Cards_In_Combat);
            // The eight tier setters pair with the eight tier getters above and keep the same
            // Cards and Coins order.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CommonRequireCards", _s_set_CommonRequireCards);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CommonRequireCoins", _s_set_CommonRequireCoins);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RareRequireCards", _s_set_RareRequireCards);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "RareRequireCoins", _s_set_RareRequireCoins);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EpicRequireCards", _s_set_EpicRequireCards);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EpicRequireCoins", _s_set_EpicRequireCoins);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LegendRequireCards", _s_set_LegendRequireCards);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "LegendRequireCoins", _s_set_LegendRequireCoins);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CardReturnCoins", _s_set_CardReturnCoins);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SwordUpgradeRequireCoin", _s_set_SwordUpgradeRequireCoin);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SwordUpgradeLevelRequire", _s_set_SwordUpgradeLevelRequire);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "HoleNumbers", _s_set_HoleNumbers);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "TalentOpenLv", _s_set_TalentOpenLv);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChallengeOpenStage", _s_set_ChallengeOpenStage);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CardSlotInitCount", _s_set_CardSlotInitCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CardSlotUnlockRequireRune", _s_set_CardSlotUnlockRequireRune);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "CardSlotUnlockLevelRequire", _s_set_CardSlotUnlockLevelRequire);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "InitGemCount", _s_set_InitGemCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "InitCoinCount", _s_set_InitCoinCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NameCd", _s_set_NameCd);
            // Same spelling as the getter, PortaitNeedCardLevel, so reads and writes use one key.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PortaitNeedCardLevel", _s_set_PortaitNeedCardLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DefaultPortrait", _s_set_DefaultPortrait);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ShopTypeOrder", _s_set_ShopTypeOrder);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DailyShoppingCount", _s_set_DailyShoppingCount);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChapterShoppingOverTime", _s_set_ChapterShoppingOverTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "NextChapterShoppingOverTime", _s_set_NextChapterShoppingOverTime);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ChapterPushInterval", _s_set_ChapterPushInterval);
            // Assignments to EnableCharge and the later Enable flags from Lua go through these
            // handlers.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EnableCharge", _s_set_EnableCharge);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MonthCardExpiredDays", _s_set_MonthCardExpiredDays);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MonthCardRewardGemNum", _s_set_MonthCardRewardGemNum);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MonthCardFirstRewardGemNum", _s_set_MonthCardFirstRewardGemNum);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MonthCardShopId", _s_set_MonthCardShopId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Max_Buy_Clear_Ticket_Times_In_Day", _s_set_Max_Buy_Clear_Ticket_Times_In_Day);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Max_Buy_Shop_Items_Times_In_Day", _s_set_Max_Buy_Shop_Items_Times_In_Day);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxDiscountBuyTimesInDay", _s_set_MaxDiscountBuyTimesInDay);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Get_Heart_Interval_Time", _s_set_Get_Heart_Interval_Time);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Get_Ad_Interval_Time", _s_set_Get_Ad_Interval_Time);
            // The upper-case members are writable from Lua through these entries, matching their
            // getters in the getter block.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MAX_CHANLLEGE_MODE_TIMES", _s_set_MAX_CHANLLEGE_MODE_TIMES);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MAX_SURVIVE_MODE_TIMES", _s_set_MAX_SURVIVE_MODE_TIMES);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MAIL_COUNT_LIMIT", _s_set_MAIL_COUNT_LIMIT);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "OnlineBonusBoxId", _s_set_OnlineBonusBoxId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "DailyTaskFullRewardBoxId", _s_set_DailyTaskFullRewardBoxId);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EnableTutorial", _s_set_EnableTutorial);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "UseDiamondFirst", _s_set_UseDiamondFirst);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "EnableChangeLang", _s_set_EnableChangeLang);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "SwordMaxLevel", _s_set_SwordMaxLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "PlayerMaxLevel", _s_set_PlayerMaxLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Talents", _s_set_Talents);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "TalentMaxLevel", _s_set_TalentMaxLevel);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxChapter", _s_set_MaxChapter);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "MaxPvpCombatField", _s_set_MaxPvpCombatField);
            // Foreign and ConstDb end the setter block in the same order as the getter block.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "Foreign", _s_set_Foreign);
            // Last setter. Counting from Client_Ver gives 122 names, the third count given to
            // BeginClassRegister, so getters and setters cover the same set of members.
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "ConstDb", _s_set_ConstDb);
            

			// Must follow every RegisterFunc and RegisterObject call above, because it finishes
			// the tables they filled and takes them off the Lua stack. A registration placed after
			// it would target whatever then sits at those stack positions, not the GlobalConst
			// tables.
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
