/*
 * Lets Lua scripts overwrite the static settings held on Ixvera.Common.GlobalConst. Each method is
 * a native callback that takes the new value from Lua stack slot 1, converts it to the member's C#
 * type, assigns it and returns 0, so nothing is pushed back to Lua. Scalar members are read
 * straight off the stack with xlua_tointeger, lua_toint64 or lua_toboolean, while int[] and
 * Swift.Lib.Dbase members go through the ObjectTranslator bound to the calling Lua state. The
 * methods share no state apart from the GlobalConst members they write, and they can be called in
 * any order. Any exception raised while converting or assigning is turned into a Lua error
 * carrying the exception text, so it does not escape into native code.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public partial class MerCommonGlobalConstWrap
    {
		
		
		/// <summary>
		/// The attribute marks this static method so that ahead-of-time builds such as IL2CPP can
		/// hand it to the Lua runtime as a native lua_CSFunction pointer. Every setter below
		/// carries it for the same reason.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_HeroLvDamageAmp(System.IntPtr L)
		{
			
			// The whole body is guarded because a managed exception must not unwind through the
			// native Lua frames that made the call. The catch converts any exception into a Lua
			// error instead.
			try
			{
				// The translator is looked up on every call from the pool, using the Lua state
				// that invoked the setter, so the method works for whichever state calls it. The
				// lookup sits inside the try, so a failed lookup also becomes a Lua error.
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// GetObject converts the value in slot 1 to an int[]. If it returns some other
				// object, the cast throws InvalidCastException and control passes to the catch, so
				// the old array stays in place. If it returns null, the cast succeeds and null is
				// stored.
				Ixvera.Common.GlobalConst.HeroLvDamageAmp = (int[])translator.GetObject(L, 1, typeof(int[]));
				// Zero is the number of results pushed back to Lua, because a setter returns
				// nothing to its caller.
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				// luaL_error raises a Lua error and does not return normally, so this return only
				// satisfies the C# signature. The message is the prefix followed by the
				// exception's ToString output, which includes its stack trace.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		/// <summary>
		/// This follows the same pattern as the HeroLvDamageAmp setter. If slot 1 cannot be cast to
		/// int[], the call raises a Lua error and ElementLvDamageAmp keeps its previous array.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ElementLvDamageAmp(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Ixvera.Common.GlobalConst.ElementLvDamageAmp = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_SwordLvDamageAmp(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The assignment runs only after the cast has succeeded, so a bad argument leaves
				// SwordLvDamageAmp unchanged rather than partly written.
				Ixvera.Common.GlobalConst.SwordLvDamageAmp = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ComboDamageAmp(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// ComboDamageAmp is replaced as a single reference. No length or element check
				// happens here, so an array of any size is accepted.
				Ixvera.Common.GlobalConst.ComboDamageAmp = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_CardPropertyGroupAmp(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Unlike the int[] setters, this one asks GetObject for a Swift.Lib.Dbase. The
				// type passed to GetObject has to match the cast, or every call would end in the
				// catch.
				Ixvera.Common.GlobalConst.CardPropertyGroupAmp = (Swift.Lib.Dbase)translator.GetObject(L, 1, typeof(Swift.Lib.Dbase));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_CombineAddEnergy(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// This uses the same Swift.Lib.Dbase conversion as CardPropertyGroupAmp. A null
				// result is stored as is, while an object of another type raises a Lua error.
				Ixvera.Common.GlobalConst.CombineAddEnergy = (Swift.Lib.Dbase)translator.GetObject(L, 1, typeof(Swift.Lib.Dbase));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ReplaceUnlockStage(System.IntPtr L)
		{
			
			try
			{
				// Scalar setters skip the translator: xlua_tointeger reads slot 1 directly as an
				// int, and this method does no type check on the Lua value before storing the
				// result.
				Ixvera.Common.GlobalConst.ReplaceUnlockStage = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ChallengeUpgradeBlockLeftRound(System.IntPtr L)
		{
			
			try
			{
				// Like the other integer setters, this one performs no range check, so a round
				// count of zero or below is stored exactly as given.
				Ixvera.Common.GlobalConst.ChallengeUpgradeBlockLeftRound = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_SurvieUpgradeBlockLeftRound(System.IntPtr L)
		{
			
			try
			{
				// This mirrors the ChallengeUpgradeBlockLeftRound setter but writes a separate
				// member, so the two values can be set independently.
				Ixvera.Common.GlobalConst.SurvieUpgradeBlockLeftRound = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Max_Stage_Count(System.IntPtr L)
		{
			
			try
			{
				// Nothing here ties this limit to Max_Hard_Stage_Count or Max_Guess_Stage_Count.
				// Each limit is written by its own call, so keeping them consistent is up to the
				// Lua caller.
				Ixvera.Common.GlobalConst.Max_Stage_Count = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Max_Hard_Stage_Count(System.IntPtr L)
		{
			
			try
			{
				Ixvera.Common.GlobalConst.Max_Hard_Stage_Count = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Max_Guess_Stage_Count(System.IntPtr L)
		{
			
			try
			{
				Ixvera.Common.GlobalConst.Max_Guess_Stage_Count = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ResetGetCardTimesCostGem(System.IntPtr L)
		{
			
			try
			{
				// Each call replaces the previous value rather than adding to it. For example,
				// calls with 5 and then 8 leave 8 stored.
				Ixvera.Common.GlobalConst.ResetGetCardTimesCostGem = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ResetGetCardTimesMaxTimes(System.IntPtr L)
		{
			
			try
			{
				Ixvera.Common.GlobalConst.ResetGetCardTimesMaxTimes = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PassStageRewardGem(System.IntPtr L)
		{
			
			try
			{
				Ixvera.Common.GlobalConst.PassStageRewardGem = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_StageStarMaxRewardGem(System.IntPtr L)
		{
			
			try
			{
				Ixvera.Common.GlobalConst.StageStarMaxRewardGem = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_GetCardMaxTimes(System.IntPtr L)
		{
			
			try
			{
				// GetCardMaxTimes is stored on its own, and no check compares it with
				// ChallengeGetCardMaxTimes or Free_Get_Card_Remain_Times.
				Ixvera.Common.GlobalConst.GetCardMaxTimes = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ChallengeGetCardMaxTimes(System.IntPtr L)
		{
			
			try
			{
				// This is kept apart from GetCardMaxTimes, so setting one leaves the other
				// untouched.
				Ixvera.Common.GlobalConst.ChallengeGetCardMaxTimes = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ChallengeResetInterval(System.IntPtr L)
		{
			
			try
			{
				// The value is read with lua_toint64 rather than xlua_tointeger because the member
				// takes a 64-bit value. A number such as 5000000000, which exceeds the 32-bit
				// range, is carried over whole.
				Ixvera.Common.GlobalConst.ChallengeResetInterval = LuaDLL.Lua.lua_toint64(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Free_Get_Card_Interval_Time(System.IntPtr L)
		{
			
			try
			{
				// This is a 64-bit read, matching the handling of ChallengeResetInterval.
				Ixvera.Common.GlobalConst.Free_Get_Card_Interval_Time = LuaDLL.Lua.lua_toint64(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Free_Get_Card_Remain_Times(System.IntPtr L)
		{
			
			try
			{
				// Unlike the interval just above, this remaining-times count is read as a 32-bit
				// integer.
				Ixvera.Common.GlobalConst.Free_Get_Card_Remain_Times = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Max_Cards_Group(System.IntPtr L)
		{
			
			try
			{
				// Max_Cards_Group is stored without being compared to Max_Cards_In_Combat or
				// CardSlotInitCount.
				Ixvera.Common.GlobalConst.Max_Cards_Group = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Max_Cards_In_Combat(System.IntPtr L)
		{
			
			try
			{
				// This is an independent write, and no check here keeps it within the group or
				// slot counts.
				Ixvera.Common.GlobalConst.Max_Cards_In_Combat = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_CommonRequireCards(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The Cards and Coins arrays for Common, Rare, Epic and Legend are each set by a
				// separate call. Their lengths are never compared here, so a Lua caller that
				// changes one array should also send its partner.
				Ixvera.Common.GlobalConst.CommonRequireCards = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_CommonRequireCoins(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// This pairs with CommonRequireCards but is written by its own call, with the same
				// int[] conversion and error path.
				Ixvera.Common.GlobalConst.CommonRequireCoins = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_RareRequireCards(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// RareRequireCards is replaced whole. If the value in slot 1 converts to an object
				// that is not an int[], the call raises a Lua error instead.
				Ixvera.Common.GlobalConst.RareRequireCards = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_RareRequireCoins(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// This is the coin counterpart of RareRequireCards and is handled the same way.
				Ixvera.Common.GlobalConst.RareRequireCoins = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_EpicRequireCards(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// EpicRequireCards uses the same int[] conversion as the other tiers.
				Ixvera.Common.GlobalConst.EpicRequireCards = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_EpicRequireCoins(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// This is the coin counterpart of EpicRequireCards, and its length is not checked
				// against it.
				Ixvera.Common.GlobalConst.EpicRequireCoins = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_LegendRequireCards(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// LegendRequireCards goes through the same translator lookup, conversion and cast
				// as every other array setter.
				Ixvera.Common.GlobalConst.LegendRequireCards = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_LegendRequireCoins(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// This is the coin counterpart of LegendRequireCards.
				Ixvera.Common.GlobalConst.LegendRequireCoins = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_CardReturnCoins(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// CardReturnCoins is stored as received, and its elements are not validated or
				// sorted here.
				Ixvera.Common.GlobalConst.CardReturnCoins = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_SwordUpgradeRequireCoin(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// SwordUpgradeRequireCoin and SwordUpgradeLevelRequire are set by separate calls,
				// and no check keeps their lengths equal.
				Ixvera.Common.GlobalConst.SwordUpgradeRequireCoin = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_SwordUpgradeLevelRequire(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// This is the level array that goes with SwordUpgradeRequireCoin, converted
				// through the same int[] path.
				Ixvera.Common.GlobalConst.SwordUpgradeLevelRequire = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_HoleNumbers(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// HoleNumbers is replaced as a whole array. Element order is left as GetObject
				// produces it.
				Ixvera.Common.GlobalConst.HoleNumbers = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_TalentOpenLv(System.IntPtr L)
		{
			
			try
			{
				// TalentOpenLv is a plain integer read with no lower or upper bound applied.
				Ixvera.Common.GlobalConst.TalentOpenLv = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ChallengeOpenStage(System.IntPtr L)
		{
			
			try
			{
				// ChallengeOpenStage is written independently of Max_Stage_Count, so nothing here
				// stops it from exceeding that limit.
				Ixvera.Common.GlobalConst.ChallengeOpenStage = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_CardSlotInitCount(System.IntPtr L)
		{
			
			try
			{
				// CardSlotInitCount is an integer, and it is not compared to the length of the
				// unlock arrays set below.
				Ixvera.Common.GlobalConst.CardSlotInitCount = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_CardSlotUnlockRequireRune(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// This slot-unlock cost array and CardSlotUnlockLevelRequire are set by separate
				// calls, and their lengths are not compared.
				Ixvera.Common.GlobalConst.CardSlotUnlockRequireRune = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_CardSlotUnlockLevelRequire(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// This goes with CardSlotUnlockRequireRune and uses the same int[] conversion and
				// error handling.
				Ixvera.Common.GlobalConst.CardSlotUnlockLevelRequire = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_InitGemCount(System.IntPtr L)
		{
			
			try
			{
				// The starting amount is stored as given. A negative number is accepted here.
				Ixvera.Common.GlobalConst.InitGemCount = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_InitCoinCount(System.IntPtr L)
		{
			
			try
			{
				// This works the same way as InitGemCount, writing the coin member instead.
				Ixvera.Common.GlobalConst.InitCoinCount = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_NameCd(System.IntPtr L)
		{
			
			try
			{
				// NameCd is a 64-bit read, like the interval setters, so large values keep their
				// full range.
				Ixvera.Common.GlobalConst.NameCd = LuaDLL.Lua.lua_toint64(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_PortaitNeedCardLevel(System.IntPtr L)
		{
			
			try
			{
				// PortaitNeedCardLevel is an integer written exactly as passed from Lua.
				Ixvera.Common.GlobalConst.PortaitNeedCardLevel = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_DefaultPortrait(System.IntPtr L)
		{
			
			try
			{
				// DefaultPortrait is stored as a plain integer, and this method does not check it
				// against any table.
				Ixvera.Common.GlobalConst.DefaultPortrait = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ShopTypeOrder(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The element order is kept as GetObject returns it. Nothing here sorts the array
				// or removes duplicates, so a repeated entry stays repeated.
				Ixvera.Common.GlobalConst.ShopTypeOrder = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_DailyShoppingCount(System.IntPtr L)
		{
			
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// DailyShoppingCount is replaced as a single array, and no per-element check is
				// made.
				Ixvera.Common.GlobalConst.DailyShoppingCount = (int[])translator.GetObject(L, 1, typeof(int[]));
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ChapterShoppingOverTime(System.IntPtr L)
		{
			
			try
			{
				// ChapterShoppingOverTime is a 32-bit integer, unlike the interval members that
				// are read with lua_toint64.
				Ixvera.Common.GlobalConst.ChapterShoppingOverTime = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_NextChapterShoppingOverTime(System.IntPtr L)
		{
			
			try
			{
				// This is written separately from ChapterShoppingOverTime, and the order of the
				// two values is not enforced.
				Ixvera.Common.GlobalConst.NextChapterShoppingOverTime = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_ChapterPushInterval(System.IntPtr L)
		{
			
			try
			{
				// ChapterPushInterval is read as a 32-bit integer. Values beyond that range cannot
				// be held here, unlike the 64-bit interval setters.
				Ixvera.Common.GlobalConst.ChapterPushInterval = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_EnableCharge(System.IntPtr L)
		{
			
			try
			{
				// lua_toboolean follows Lua truthiness, where only nil and false count as false.
				// Passing the number 0 from Lua therefore enables the flag, while calling with no
				// argument disables it.
				Ixvera.Common.GlobalConst.EnableCharge = LuaAPI.lua_toboolean(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_MonthCardExpiredDays(System.IntPtr L)
		{
			
			try
			{
				// MonthCardExpiredDays is an integer day count and is stored without a range
				// check.
				Ixvera.Common.GlobalConst.MonthCardExpiredDays = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_MonthCardRewardGemNum(System.IntPtr L)
		{
			
			try
			{
				// This is set independently of MonthCardFirstRewardGemNum, so the two amounts can
				// differ or match freely.
				Ixvera.Common.GlobalConst.MonthCardRewardGemNum = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_MonthCardFirstRewardGemNum(System.IntPtr L)
		{
			
			try
			{
				// MonthCardFirstRewardGemNum is written by its own call and is not compared to
				// MonthCardRewardGemNum.
				Ixvera.Common.GlobalConst.MonthCardFirstRewardGemNum = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_MonthCardShopId(System.IntPtr L)
		{
			
			try
			{
				// MonthCardShopId is stored as a plain integer, and this method does not check it
				// against the shop data.
				Ixvera.Common.GlobalConst.MonthCardShopId = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Max_Buy_Clear_Ticket_Times_In_Day(System.IntPtr L)
		{
			
			try
			{
				// This daily limit accepts any integer, including zero or negative values.
				Ixvera.Common.GlobalConst.Max_Buy_Clear_Ticket_Times_In_Day = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Max_Buy_Shop_Items_Times_In_Day(System.IntPtr L)
		{
			
			try
			{
				// Max_Buy_Shop_Items_Times_In_Day is a separate daily cap, and it is not related
				// to Max_Buy_Clear_Ticket_Times_In_Day here.
				Ixvera.Common.GlobalConst.Max_Buy_Shop_Items_Times_In_Day = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_MaxDiscountBuyTimesInDay(System.IntPtr L)
		{
			
			try
			{
				// MaxDiscountBuyTimesInDay is an integer limit that is written directly, with no
				// bound applied.
				Ixvera.Common.GlobalConst.MaxDiscountBuyTimesInDay = LuaAPI.xlua_tointeger(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Get_Heart_Interval_Time(System.IntPtr L)
		{
			
			try
			{
				// Get_Heart_Interval_Time is read as 64-bit, like ChallengeResetInterval and
				// Free_Get_Card_Interval_Time, so its full range is kept.
				Ixvera.Common.GlobalConst.Get_Heart_Interval_Time = LuaDLL.Lua.lua_toint64(L, 1);
				return 0;
			}
			catch(System.Exception gen_e) 
			{
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
			}
		}
		
		
	}
}
