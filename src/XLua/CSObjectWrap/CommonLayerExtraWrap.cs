/*
 * Exposes the static methods of CommonLayerExtra to Lua by registering one C# callback per method
 * name on the class table. Each callback reads its arguments from the Lua stack by position, calls
 * the matching static method, and pushes the result back, followed by any out parameters in call
 * order. It then returns the number of values it pushed. Object arguments and results go through
 * the ObjectTranslator found for the calling Lua state, while integers, 64-bit integers, booleans
 * and strings use direct stack calls. Any C# exception becomes a Lua error, and Lua cannot
 * construct the class. __Register must run for a Lua state before scripts in it can call any of
 * these names.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using Ixvera.Gs;
    using Ixvera.Common;
    using XLua;
    using LuaAPI = XLua.LuaDLL.Lua;

    /// <summary>
    /// Binding class holding the registration entry point and one static Lua callback per exposed
    /// CommonLayerExtra method; it keeps no per-call state, so every callback depends only on the
    /// Lua stack it is given.
    /// </summary>
    public class CommonLayerExtraWrap 
    {
		/// <summary>
		/// Delegate slots typed as lua_CSFunction, named after the functions that __Register binds;
		/// __Register passes the callback methods themselves rather than reading these fields.
		/// </summary>
		private static XLua.LuaDLL.lua_CSFunction getStageDataFunc;
		private static XLua.LuaDLL.lua_CSFunction getStageContainerFunc;
		private static XLua.LuaDLL.lua_CSFunction getCurrentStageIndexFunc;
		private static XLua.LuaDLL.lua_CSFunction getStageInfoFunc;
		private static XLua.LuaDLL.lua_CSFunction getStageIndexFunc;
		private static XLua.LuaDLL.lua_CSFunction getStagesStarsFunc;
		private static XLua.LuaDLL.lua_CSFunction getAdRewardFunc;
		private static XLua.LuaDLL.lua_CSFunction isPassNewChapterFunc;
		private static XLua.LuaDLL.lua_CSFunction checkUpgradeCardFunc;
		private static XLua.LuaDLL.lua_CSFunction checkUpgradeTalentFunc;
		private static XLua.LuaDLL.lua_CSFunction checkUnlockCardSlotFunc;
		private static XLua.LuaDLL.lua_CSFunction checkUnlockSubSkillFunc;
		private static XLua.LuaDLL.lua_CSFunction checkResetGetCardTimesFunc;
		private static XLua.LuaDLL.lua_CSFunction checkClaimCollectStarRewardFunc;
		private static XLua.LuaDLL.lua_CSFunction signingIsFirstWeekFunc;
		private static XLua.LuaDLL.lua_CSFunction checkCanSigningFunc;
		private static XLua.LuaDLL.lua_CSFunction checkHasSignedFunc;
		private static XLua.LuaDLL.lua_CSFunction getCombatEffectivenessFunc;
		private static XLua.LuaDLL.lua_CSFunction getSwordAmpFunc;
		private static XLua.LuaDLL.lua_CSFunction haveAchievementInCfgFunc;
		private static XLua.LuaDLL.lua_CSFunction getFinishAchievementsFunc;
		private static XLua.LuaDLL.lua_CSFunction getCurChapterFunc;
		private static XLua.LuaDLL.lua_CSFunction getCurChapterShoppingFunc;
		private static XLua.LuaDLL.lua_CSFunction tryDiscountFunc;
		private static XLua.LuaDLL.lua_CSFunction checkCashEnoughFunc;
		private static XLua.LuaDLL.lua_CSFunction haveChapterSpecailOfferFunc;
		private static XLua.LuaDLL.lua_CSFunction createShoppingActivityDataFunc;
		private static XLua.LuaDLL.lua_CSFunction createSelectCardActivityDataFunc;
		private static XLua.LuaDLL.lua_CSFunction getUnlockMaxStageGuessFunc;
		private static XLua.LuaDLL.lua_CSFunction getGuessStagesFunc;
		private static XLua.LuaDLL.lua_CSFunction checkCombatMopupFunc;
		private static XLua.LuaDLL.lua_CSFunction checkUpgradeSkillFunc;
		private static XLua.LuaDLL.lua_CSFunction buildAchievementKeyFunc;
		private static XLua.LuaDLL.lua_CSFunction getPvpCardLevelFunc;
		private static XLua.LuaDLL.lua_CSFunction hasPvpRewardFunc;
		private static XLua.LuaDLL.lua_CSFunction getSelectCardLevelFunc;
		private static XLua.LuaDLL.lua_CSFunction getSelectCardSkillLevelFunc;
		private static XLua.LuaDLL.lua_CSFunction getSelectCardSkillFlagFunc;
		private static XLua.LuaDLL.lua_CSFunction createInstanceFunc;
		
		
		/// <summary>
		/// Plain C# constructor for the wrapper type; it has no effect on Lua-side construction of
		/// CommonLayerExtra, which __CreateInstance handles.
		/// </summary>
		public CommonLayerExtraWrap()
		{
		}
		
		
		/// <summary>
		/// Builds the Lua-side view of CommonLayerExtra for the state L: an empty object (instance)
		/// part, then a class table that carries every static function below under its Lua name.
		/// </summary>
		public static void __Register(System.IntPtr L)
		{
			// The translator is looked up per Lua state, so objects pushed or read here use the
			// mapping that belongs to L and not to any other state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(CommonLayerExtra);
			// All four member counts are zero because no instance methods, getters or setters of
			// CommonLayerExtra are exposed to Lua.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			// Closes the object part with no custom index or newindex handlers, which finishes the
			// empty instance metatable before the class table is opened.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
    		// Opens the class table and installs __CreateInstance as its constructor handler; the
    		// RegisterFunc calls that follow must sit between this call and EndClassRegister.
    		Utils.BeginClassRegister(type, L, __CreateInstance, 39, 0, 0);
			// Each call binds a Lua-visible string to a callback on the class table (CLS_IDX); Lua
			// scripts call the string, so renaming a C# method without updating its string leaves
			// Lua bound to the old name.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStageData", _m_GetStageData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStageContainer", _m_GetStageContainer_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCurrentStageIndex", _m_GetCurrentStageIndex_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStageInfo", _m_GetStageInfo_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStageIndex", _m_GetStageIndex_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetStagesStars", _m_GetStagesStars_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetAdReward", _m_GetAdReward_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsPassNewChapter", _m_IsPassNewChapter_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckUpgradeCard", _m_CheckUpgradeCard_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckUpgradeTalent", _m_CheckUpgradeTalent_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckUnlockCardSlot", _m_CheckUnlockCardSlot_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckUnlockSubSkill", _m_CheckUnlockSubSkill_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckResetGetCardTimes", _m_CheckResetGetCardTimes_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckClaimCollectStarReward", _m_CheckClaimCollectStarReward_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "SigningIsFirstWeek", _m_SigningIsFirstWeek_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckCanSigning", _m_CheckCanSigning_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckHasSigned", _m_CheckHasSigned_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCombatEffectiveness", _m_GetCombatEffectiveness_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSwordAmp", _m_GetSwordAmp_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "HaveAchievementInCfg", _m_HaveAchievementInCfg_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetFinishAchievements", _m_GetFinishAchievements_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCurChapter", _m_GetCurChapter_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetCurChapterShopping", _m_GetCurChapterShopping_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "TryDiscount", _m_TryDiscount_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckCashEnough", _m_CheckCashEnough_xlua_st_);
			// Lua scripts must use this exact spelling to reach the callback, because the string
			// is matched literally and no alternate name is registered.
			Utils.RegisterFunc(L, Utils.CLS_IDX, "HaveChapterSpecailOffer", _m_HaveChapterSpecailOffer_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CreateShoppingActivityData", _m_CreateShoppingActivityData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CreateSelectCardActivityData", _m_CreateSelectCardActivityData_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetUnlockMaxStageGuess", _m_GetUnlockMaxStageGuess_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetGuessStages", _m_GetGuessStages_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckCombatMopup", _m_CheckCombatMopup_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckUpgradeSkill", _m_CheckUpgradeSkill_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "BuildAchievementKey", _m_BuildAchievementKey_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetPvpCardLevel", _m_GetPvpCardLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "HasPvpReward", _m_HasPvpReward_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSelectCardLevel", _m_GetSelectCardLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSelectCardSkillLevel", _m_GetSelectCardSkillLevel_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSelectCardSkillFlag", _m_GetSelectCardSkillFlag_xlua_st_);
			// Finalizes the class table; it comes after every RegisterFunc so that all 38 names
			// above are in place when registration closes.
			Utils.EndClassRegister(type, L, translator);
		}
		
		
        /// <summary>
        /// The attribute lets ahead-of-time builds hand this static method to native Lua as a
        /// function pointer; every callback below carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            // Calling CommonLayerExtra as a constructor from Lua always ends in this Lua error,
            // since the class is exposed only through its static functions.
            return LuaAPI.luaL_error(L, "CommonLayerExtra does not have a constructor!");
        }
        
		
		/// <summary>
		/// The only binding here that checks arity and argument types before converting anything;
		/// it chooses between the two-argument and three-argument GetStageData overloads.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetStageData_xlua_st_(System.IntPtr L)
        {
            // The try block keeps C# exceptions from unwinding through the native Lua caller and
            // turns them into a Lua error instead.
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            // lua_gettop gives the number of arguments Lua passed, which selects the overload
            // below.
            int argCount = LuaAPI.lua_gettop(L);
            
            // For GetStageData(pd, 3), the count is 2, position 1 accepts a PlayerData and
            // position 2 is a number, so this branch runs. GetStageData(pd, 3, 1) fails the count
            // test and falls through to the three-argument check.
            if(argCount == 2 && translator.Assignable<Ixvera.Gs.PlayerData>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
            {
				    Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                    // The Lua number at position 2 is read as a C# int for the call.
                    int arg2 = LuaAPI.xlua_tointeger(L, 2);
                    
                    Ixvera.Gs.StageData gen_ret = CommonLayerExtra.GetStageData(playerData, arg2);
                    translator.Push(L, gen_ret);
                    
                    
                    
                    // One value, the StageData pushed above, is handed back to Lua.
                    return 1;
            }
            // The three-argument form needs the same first two positions plus a number at position
            // 3; a non-number at any position skips it.
            if(argCount == 3 && translator.Assignable<Ixvera.Gs.PlayerData>(L, 1)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3))
            {
				    Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                    int arg2 = LuaAPI.xlua_tointeger(L, 2);
                    int arg3 = LuaAPI.xlua_tointeger(L, 3);
                    
                    Ixvera.Gs.StageData gen_ret = CommonLayerExtra.GetStageData(playerData, arg2, arg3);
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
            }
            
            
        } catch (System.Exception gen_e) {
            // The message embeds gen_e's string form, so the Lua error text carries the exception
            // type, message and stack trace.
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
            // Reached only when neither signature matched, such as a single argument or a string
            // at position 2; Lua then gets this message instead of a result.
            return LuaAPI.luaL_error(L, "invalid arguments to CommonLayerExtra.GetStageData!");
            
        }
        
		/// <summary>
		/// Unlike GetStageData, this binding checks neither argument count nor types; it reads
		/// position 1 as PlayerData and position 2 as an int, and any failure in conversion or in
		/// the call becomes the Lua error below.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetStageContainer_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // GetObject fetches the value at position 1 for the PlayerData type; if the returned
            // object is another type, the cast throws and the catch turns it into a Lua error.
            Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            int arg2 = LuaAPI.xlua_tointeger(L, 2);
            
                Ixvera.Gs.StageContainer gen_ret = CommonLayerExtra.GetStageContainer(playerData, arg2);
                translator.Push(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Same PlayerData-plus-int argument layout as GetStageContainer, but the result is a plain
		/// int pushed as a Lua integer rather than an object.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCurrentStageIndex_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            int arg2 = LuaAPI.xlua_tointeger(L, 2);
            
                int gen_ret = CommonLayerExtra.GetCurrentStageIndex(playerData, arg2);
                LuaAPI.xlua_pushinteger(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Takes two integers and returns a StageInfo object, so the translator is needed only for
		/// pushing the result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetStageInfo_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            int arg1 = LuaAPI.xlua_tointeger(L, 1);
            int arg2 = LuaAPI.xlua_tointeger(L, 2);
            
                Ixvera.Common.StageInfo gen_ret = CommonLayerExtra.GetStageInfo(arg1, arg2);
                translator.Push(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Uses only integers in and out, so no translator lookup is needed; the two numbers are
		/// passed to GetStageIndex in stack order.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetStageIndex_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            
            
                int arg1 = LuaAPI.xlua_tointeger(L, 1);
            
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
            
                int gen_ret = CommonLayerExtra.GetStageIndex( arg1, arg2 );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Reads a PlayerData and an int and returns an int count to Lua, in the same way as
		/// GetCurrentStageIndex.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetStagesStars_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            int arg2 = LuaAPI.xlua_tointeger(L, 2);
            
                int gen_ret = CommonLayerExtra.GetStagesStars(playerData, arg2);
                LuaAPI.xlua_pushinteger(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Takes only the PlayerData at position 1; any further arguments are ignored.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetAdReward_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            
                Ixvera.Gs.AdRewardData gen_ret = CommonLayerExtra.GetAdReward(playerData);
                translator.Push(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Single integer in, boolean out; no objects cross the boundary, so no translator is used.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_IsPassNewChapter_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            
            
                int arg1 = LuaAPI.xlua_tointeger(L, 1);
            
                bool gen_ret = CommonLayerExtra.IsPassNewChapter( arg1 );
                LuaAPI.lua_pushboolean(L, gen_ret);
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Returns three values to Lua: the string result of CheckUpgradeCard followed by its two
		/// out values, as in `local r, order, price = CommonLayerExtra.CheckUpgradeCard(pd, id,
		/// flag)`.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckUpgradeCard_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                // lua_toboolean follows Lua truthiness: only nil and false give false, so passing
                // 0 from Lua yields true.
                bool arg3 = LuaAPI.lua_toboolean(L, 3);
                
                // The out variables are filled by CheckUpgradeCard and pushed after its return
                // value, in the order order then price.
                int order;
                int price;
                string gen_ret = CommonLayerExtra.CheckUpgradeCard(playerData, arg2, arg3, out order, out price);
                LuaAPI.lua_pushstring(L, gen_ret);
                LuaAPI.xlua_pushinteger(L, order);
                LuaAPI.xlua_pushinteger(L, price);
                
                
                
                // This count must match the three pushes above; adding or removing a push without
                // changing it would misalign what Lua receives.
                return 3;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Two results reach Lua: the string from CheckUpgradeTalent, then the price it writes to
		/// its out parameter.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckUpgradeTalent_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                
                int price;
                string gen_ret = CommonLayerExtra.CheckUpgradeTalent(playerData, arg2, out price);
                LuaAPI.lua_pushstring(L, gen_ret);
                LuaAPI.xlua_pushinteger(L, price);
                
                
                
                return 2;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Two results reach Lua: the string from CheckUnlockCardSlot, then the cost out value.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckUnlockCardSlot_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                
                int cost;
                string gen_ret = CommonLayerExtra.CheckUnlockCardSlot(playerData, arg2, out cost);
                LuaAPI.lua_pushstring(L, gen_ret);
                LuaAPI.xlua_pushinteger(L, cost);
                
                
                
                return 2;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Reads four arguments: PlayerData, two ints, and a boolean at position 4 that uses Lua
		/// truthiness. It returns the string result followed by the price out value.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckUnlockSubSkill_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                int arg3 = LuaAPI.xlua_tointeger(L, 3);
                bool arg4 = LuaAPI.lua_toboolean(L, 4);
                
                int price;
                string gen_ret = CommonLayerExtra.CheckUnlockSubSkill(playerData, arg2, arg3, arg4, out price);
                LuaAPI.lua_pushstring(L, gen_ret);
                LuaAPI.xlua_pushinteger(L, price);
                
                
                
                return 2;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Two results reach Lua: the string from CheckResetGetCardTimes, then the cost out value.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckResetGetCardTimes_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                
                int cost;
                string gen_ret = CommonLayerExtra.CheckResetGetCardTimes(playerData, arg2, out cost);
                LuaAPI.lua_pushstring(L, gen_ret);
                LuaAPI.xlua_pushinteger(L, cost);
                
                
                
                return 2;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// The out parameter here is an object, so it goes back through the translator rather than
		/// as a number; Lua receives the string first and the CollectStarRewardInfo second.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckClaimCollectStarReward_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                
                Ixvera.Common.CollectStarRewardInfo rewardInfo;
                string gen_ret = CommonLayerExtra.CheckClaimCollectStarReward(playerData, arg2, out rewardInfo);
                LuaAPI.lua_pushstring(L, gen_ret);
                translator.Push(L, rewardInfo);
                
                
                
                return 2;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// PlayerData in, boolean out, with one return value.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SigningIsFirstWeek_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                
                bool gen_ret = CommonLayerExtra.SigningIsFirstWeek(playerData);
                LuaAPI.lua_pushboolean(L, gen_ret);
                
                
                
                return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// PlayerData and an int in; only the string result is returned, because this method has no
		/// out parameters.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckCanSigning_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                
                string gen_ret = CommonLayerExtra.CheckCanSigning(playerData, arg2);
                LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Position 3 is read with lua_toint64 into a long, so values outside the 32-bit int range
		/// reach CheckHasSigned without being narrowed.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckHasSigned_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int arg2 = LuaAPI.xlua_tointeger(L, 2);
                long arg3 = LuaAPI.lua_toint64(L, 3);
                
                string gen_ret = CommonLayerExtra.CheckHasSigned(playerData, arg2, arg3);
                LuaAPI.lua_pushstring(L, gen_ret);
                
                
                
                return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Positions 2 and 3 are converted by the translator into int[] values for the talents and
		/// skill arrays; position 1 is a plain integer.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCombatEffectiveness_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int arg1 = LuaAPI.xlua_tointeger(L, 1);
                int[] talents = (int[])translator.GetObject(L, 2, typeof(int[]));
                int[] skill = (int[])translator.GetObject(L, 3, typeof(int[]));
                
                int gen_ret = CommonLayerExtra.GetCombatEffectiveness(arg1, talents, skill);
                LuaAPI.xlua_pushinteger(L, gen_ret);
                
                
                
                return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Integer in, integer out; no translator is used.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSwordAmp_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            
            
                int arg1 = LuaAPI.xlua_tointeger(L, 1);
            
                int gen_ret = CommonLayerExtra.GetSwordAmp( arg1 );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Reads a StageInfo object at position 1 and a string at position 2, and returns whether
		/// HaveAchievementInCfg reports a match as a Lua boolean.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_HaveAchievementInCfg_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Common.StageInfo sinfo = (Ixvera.Common.StageInfo)translator.GetObject(L, 1, typeof(Ixvera.Common.StageInfo));
            string achName = LuaAPI.lua_tostring(L, 2);
            
                bool gen_ret = CommonLayerExtra.HaveAchievementInCfg(sinfo, achName);
                LuaAPI.lua_pushboolean(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// The string[] result is pushed through the translator, so Lua receives whatever
		/// representation the translator gives arrays rather than a plain string.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetFinishAchievements_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData sysPlayerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            int currentStageIndex = LuaAPI.xlua_tointeger(L, 2);
            
                string[] gen_ret = CommonLayerExtra.GetFinishAchievements(sysPlayerData, currentStageIndex);
                translator.Push(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// PlayerData in, int out.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCurChapter_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            
                int gen_ret = CommonLayerExtra.GetCurChapter(data);
                LuaAPI.xlua_pushinteger(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Same shape as GetCurChapter: one PlayerData argument and one integer result.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetCurChapterShopping_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            
                int gen_ret = CommonLayerExtra.GetCurChapterShopping(data);
                LuaAPI.xlua_pushinteger(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Takes three objects: PlayerData, ShopInfo and ShoppingData. Lua receives the boolean
		/// from TryDiscount first and the cost out value second.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_TryDiscount_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                Ixvera.Common.ShopInfo shopInfo = (Ixvera.Common.ShopInfo)translator.GetObject(L, 2, typeof(Ixvera.Common.ShopInfo));
                Ixvera.Gs.ShoppingData shopData = (Ixvera.Gs.ShoppingData)translator.GetObject(L, 3, typeof(Ixvera.Gs.ShoppingData));
                
                int cost;
                bool gen_ret = CommonLayerExtra.TryDiscount(data, shopInfo, shopData, out cost);
                LuaAPI.lua_pushboolean(L, gen_ret);
                LuaAPI.xlua_pushinteger(L, cost);
                
                
                
                return 2;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Two integers follow the PlayerData, in the order price value then amount; the Dbase
		/// result is pushed as an object.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckCashEnough_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData pdata = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            int priceValue = LuaAPI.xlua_tointeger(L, 2);
            int amount = LuaAPI.xlua_tointeger(L, 3);
            
                Swift.Lib.Dbase gen_ret = CommonLayerExtra.CheckCashEnough(pdata, priceValue, amount);
                translator.Push(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// PlayerData in, boolean out.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_HaveChapterSpecailOffer_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData pdata = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            
                bool gen_ret = CommonLayerExtra.HaveChapterSpecailOffer(pdata);
                LuaAPI.lua_pushboolean(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Arguments are PlayerData, an activity id string at position 2 and a Dbase object at
		/// position 3; the new ShoppingData is pushed back as an object.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CreateShoppingActivityData_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData pdata = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            string actId = LuaAPI.lua_tostring(L, 2);
            Swift.Lib.Dbase data = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
            
                Ixvera.Gs.ShoppingData gen_ret = CommonLayerExtra.CreateShoppingActivityData(pdata, actId, data);
                translator.Push(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Same argument layout as CreateShoppingActivityData, but it returns a SelectCardStageData
		/// object.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CreateSelectCardActivityData_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData pdata = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            string actId = LuaAPI.lua_tostring(L, 2);
            Swift.Lib.Dbase data = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
            
                SelectCardStageData gen_ret = CommonLayerExtra.CreateSelectCardActivityData(pdata, actId, data);
                translator.Push(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// PlayerData in, integer out.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetUnlockMaxStageGuess_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData pdata = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            
                int gen_ret = CommonLayerExtra.GetUnlockMaxStageGuess(pdata);
                LuaAPI.xlua_pushinteger(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Takes no arguments, so anything Lua passes is ignored; the Dictionary result is pushed
		/// through the translator.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetGuessStages_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                System.Collections.Generic.Dictionary<int, Ixvera.Common.StageInfo> gen_ret = CommonLayerExtra.GetGuessStages();
                translator.Push(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Reads PlayerData, then index at position 2 and count at position 3, and returns the
		/// string from CheckCombatMopup.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckCombatMopup_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData pdata = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            int index = LuaAPI.xlua_tointeger(L, 2);
            int count = LuaAPI.xlua_tointeger(L, 3);
            
                string gen_ret = CommonLayerExtra.CheckCombatMopup(pdata, index, count);
                LuaAPI.lua_pushstring(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Returns the string result followed by the cost out value, in the same two-value layout
		/// as CheckUpgradeTalent.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckUpgradeSkill_xlua_st_(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.PlayerData pdata = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
                int skillId = LuaAPI.xlua_tointeger(L, 2);
                
                int cost;
                string gen_ret = CommonLayerExtra.CheckUpgradeSkill(pdata, skillId, out cost);
                LuaAPI.lua_pushstring(L, gen_ret);
                LuaAPI.xlua_pushinteger(L, cost);
                
                
                
                return 2;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Only a string and an int cross the boundary, so the translator is not needed; the name
		/// comes first and the level second.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BuildAchievementKey_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            
            
                string achName = LuaAPI.lua_tostring(L, 1);
            
                int level = LuaAPI.xlua_tointeger(L, 2);
            
                string gen_ret = CommonLayerExtra.BuildAchievementKey( achName, level );
                LuaAPI.lua_pushstring(L, gen_ret);
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// The widest return here: five values. Lua gets the int result, then minLevelCard,
		/// targetCardLevel, targetIndex and targetStar, matching the order of the out arguments in
		/// the call rather than the order of their declarations.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetPvpCardLevel_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            int playerScore = LuaAPI.xlua_tointeger(L, 2);
            int score = LuaAPI.xlua_tointeger(L, 3);
            
                int targetCardLevel;
                bool minLevelCard;
                int targetIndex;
                int targetStar;
                // minLevelCard is passed before targetCardLevel in the call, and the pushes below
                // keep that same order.
                int gen_ret = CommonLayerExtra.GetPvpCardLevel(playerData, playerScore, score, out minLevelCard, out targetCardLevel, out targetIndex, out targetStar);
                LuaAPI.xlua_pushinteger(L, gen_ret);
                LuaAPI.lua_pushboolean(L, minLevelCard);
                LuaAPI.xlua_pushinteger(L, targetCardLevel);
                LuaAPI.xlua_pushinteger(L, targetIndex);
                LuaAPI.xlua_pushinteger(L, targetStar);
                
                
                
                // Must equal the five pushes above so that Lua's multiple assignment lines up with
                // them.
                return 5;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// PlayerData in, boolean out.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_HasPvpReward_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Ixvera.Gs.PlayerData playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 1, typeof(Ixvera.Gs.PlayerData));
            
                bool gen_ret = CommonLayerExtra.HasPvpReward(playerData);
                LuaAPI.lua_pushboolean(L, gen_ret);
                
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Integer score in, integer out; GetSelectCardSkillLevel and GetSelectCardSkillFlag below
		/// take the same input and return the same shape.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSelectCardLevel_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            
            
                int score = LuaAPI.xlua_tointeger(L, 1);
            
                int gen_ret = CommonLayerExtra.GetSelectCardLevel( score );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Same score-to-int shape as GetSelectCardLevel, but it calls GetSelectCardSkillLevel.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSelectCardSkillLevel_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            
            
                int score = LuaAPI.xlua_tointeger(L, 1);
            
                int gen_ret = CommonLayerExtra.GetSelectCardSkillLevel( score );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		/// <summary>
		/// Same score-to-int shape again; the flag arrives in Lua as a plain integer.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetSelectCardSkillFlag_xlua_st_(System.IntPtr L)
        {
            try {
            
            
            
            
                int score = LuaAPI.xlua_tointeger(L, 1);
            
                int gen_ret = CommonLayerExtra.GetSelectCardSkillFlag( score );
                LuaAPI.xlua_pushinteger(L, gen_ret);
            
            
            return 1;
        } catch (System.Exception gen_e) {
            return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
        }
        
        }
        
		
		
		
		
    }
}
