/*
 * Lets C# code call Lua functions through delegate-shaped methods. Each instance holds a reference
 * to one Lua function plus its Lua environment, and each method handles one C# signature. Every
 * method takes the environment's lock and pushes the error handler, the function and its arguments
 * onto the shared Lua stack. It then runs `lua_pcall`, raises a C# exception on failure, reads and
 * converts any single result, and resets the stack to its height before the call. Parameters are
 * pushed in declaration order, so Lua receives `p0` first. Primitives use the raw Lua API; object,
 * enum and struct values go through the environment's translator.
 */
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
	public partial class DelegateBridge : DelegateBridgeBase
	{
		/// <summary>
		/// Starts as an empty array rather than null, so code that walks it sees zero entries
		/// instead of hitting a null reference.
		/// </summary>
		internal static DelegateBridge[] DelegateBridgeList = new DelegateBridge[0];
		public static bool Gen_Flag = false;
		Stack<int> _stack = new Stack<int>();
		int _oldTop;

		/// <summary>
		/// Sets `Gen_Flag` to true the first time the type is initialized, so any read of the flag
		/// after that point sees true despite its false initializer.
		/// </summary>
		static DelegateBridge()
		{
			Gen_Flag = true;
		}

		/// <summary>
		/// Passes the Lua function reference and its environment to the base constructor unchanged;
		/// the generated methods below read `luaReference`, `luaEnv` and `errorFuncRef` on every
		/// call.
		/// </summary>
		public DelegateBridge(int reference, LuaEnv luaenv) : base(reference, luaenv)
		{

		}

		
		/// <summary>
		/// Calls the Lua function with no arguments and discards whatever it returns; the other
		/// methods follow the same sequence with arguments or a result added.
		/// </summary>
		public void __Gen_Delegate_Imp0()
		{
 
            // The Lua state and its stack are shared by everything using this environment, so the
            // whole push, call, read and pop sequence runs under one lock; an interleaved caller
            // would corrupt the stack positions computed here.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // The returned value is the stack index where the error handler now sits, so the
                // stack held errFunc - 1 entries before this call; every later index is computed
                // from it.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                // The function goes directly above the handler at errFunc + 1, which is the slot
                // `lua_pcall` later fills with the first result.
                LuaAPI.lua_getref(L, luaReference);
                
                
                // Zero arguments and zero results; passing errFunc as the handler index lets the
                // handler run before the stack unwinds on a Lua error.
                var err = LuaAPI.lua_pcall(L, 0, 0, errFunc);
                // A non-zero status means the Lua call failed; the exception helper gets errFunc -
                // 1, the stack height before this method pushed anything.
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Drops the handler and anything the call left behind, so the stack returns to its
                // height from before the method; skipping this would grow the stack on every call.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Worked case: if the stack held 3 entries, the handler lands at 4 (errFunc), the function
		/// at 5, p0 at 6 and p1 at 7; after the call the single result sits at 5 and settop(3)
		/// clears it all.
		/// </summary>
		public double __Gen_Delegate_Imp1(double p0, double p1)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushnumber(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                
                // Asking for exactly one result makes Lua pad with nil if the function returns
                // nothing, or drop any extra values, so errFunc + 1 always holds one value.
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read before settop discards it; `lua_tonumber` yields 0 for nil or
                // a non-numeric value, so a Lua function that returns nothing makes this method
                // return 0.
                double __gen_ret = LuaAPI.lua_tonumber(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// Sends one string argument and expects no result.
		/// </summary>
		public void __Gen_Delegate_Imp2(string p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushstring(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// The double goes through `lua_pushnumber`, so Lua receives a float value.
		/// </summary>
		public void __Gen_Delegate_Imp3(double p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushnumber(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// The int goes through the integer push entry point rather than `lua_pushnumber`, unlike
		/// the double overload above.
		/// </summary>
		public void __Gen_Delegate_Imp4(int p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Object-typed arguments cannot use the raw push calls, so the environment's translator is
		/// fetched and its `Push` overload converts `p0` for Lua.
		/// </summary>
		public void __Gen_Delegate_Imp5( global::MileTro.LoadRequest p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				// The `Push` overload is chosen at compile time from the declared parameter type.
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Same flow as the method above; only the declared type of `p0`, and so the translator
		/// overload picked, differs.
		/// </summary>
		public void __Gen_Delegate_Imp6( global::MileTro.CEffect p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// One translator-pushed argument, no result, as in the neighbouring methods.
		/// </summary>
		public void __Gen_Delegate_Imp7( global::MileTro.CBlock p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Single-argument call with no return value; the argument type selects the translator
		/// overload.
		/// </summary>
		public void __Gen_Delegate_Imp8( global::MileTro.CHero p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Same single-argument, no-result flow through the translator.
		/// </summary>
		public void __Gen_Delegate_Imp9( global::MileTro.CLifeNumber p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Same flow for a type from another namespace; the translator is still the only conversion
		/// path.
		/// </summary>
		public void __Gen_Delegate_Imp10( global::Ixvera.Gs.BlockData p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Single translator-pushed argument, result discarded.
		/// </summary>
		public void __Gen_Delegate_Imp11( global::Ixvera.Gs.AchievementBase p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// The enum argument goes through a pusher dedicated to this enum type instead of the
		/// general `Push` call.
		/// </summary>
		public void __Gen_Delegate_Imp12( global::Ixvera.Common.AttackType p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushMerCommonAttackType(L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Single translator-pushed argument, no result.
		/// </summary>
		public void __Gen_Delegate_Imp13( global::Ixvera.Gs.PlayerData p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Same flow; the argument's nested type still resolves to a translator `Push` overload.
		/// </summary>
		public void __Gen_Delegate_Imp14( global::Ixvera.Gs.Monster_Effect.MonsterEffect p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Same single-argument flow for a type from a third namespace.
		/// </summary>
		public void __Gen_Delegate_Imp15( Swift.Lib.Dbase p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Hands a UnityEngine event data object to Lua through the translator.
		/// </summary>
		public void __Gen_Delegate_Imp16( global::UnityEngine.EventSystems.PointerEventData p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.Push (L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// With an `object` parameter, `PushAny` picks the conversion from the runtime type of `p0`
		/// rather than the declared one.
		/// </summary>
		public void __Gen_Delegate_Imp17( object p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Mixes a translator push for `p0` with a raw integer push for `p1`, then expects one
		/// result.
		/// </summary>
		public global::UnityEngine.Sprite __Gen_Delegate_Imp18( object p0, int p1)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
LuaAPI.xlua_pushinteger(L, p1);
				
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// `GetObject` is asked for a Sprite at the result slot and its answer is cast, so
				// the method returns whatever value comes back as a Sprite.
				global::UnityEngine.Sprite __gen_ret = (global::UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(global::UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// Two runtime-typed arguments and one Sprite result, read the same way as in the previous
		/// method.
		/// </summary>
		public global::UnityEngine.Sprite __Gen_Delegate_Imp19( object p0, object p1)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
				
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				global::UnityEngine.Sprite __gen_ret = (global::UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(global::UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// No arguments and one string result; no translator is needed because the result is read
		/// with a raw API call.
		/// </summary>
		public string __Gen_Delegate_Imp20( )
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
				
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // If the Lua function returns nothing, the padded nil makes `lua_tostring` give
                // null, so callers can receive null here.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// No arguments and one integer result narrowed to 16 bits.
		/// </summary>
		public ushort __Gen_Delegate_Imp21( )
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
				
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // In an unchecked context the cast keeps the low 16 bits: 70000 becomes 4464 and
                // -1 becomes 65535, with no error raised.
                ushort __gen_ret = (ushort)LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// No arguments, one object result; the translator is fetched even though nothing is
		/// pushed, because the result conversion needs it.
		/// </summary>
		public global::MileTro.IAPMgr __Gen_Delegate_Imp22( )
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// The result is converted by type at errFunc + 1 before settop clears that slot.
				global::MileTro.IAPMgr __gen_ret = (global::MileTro.IAPMgr)translator.GetObject(L, errFunc + 1, typeof(global::MileTro.IAPMgr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// Three runtime-typed arguments, so the argument count given to `lua_pcall` is 3 and the
		/// function sits below all three.
		/// </summary>
		public void __Gen_Delegate_Imp23( object p0, object p1, object p2)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
translator.PushAny(L, p2);
				
                var err = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Two runtime-typed arguments, nothing returned.
		/// </summary>
		public void __Gen_Delegate_Imp24( object p0, object p1)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
				
                var err = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// The second argument is an enum, pushed through the general `Push` overload rather than
		/// `PushAny`.
		/// </summary>
		public void __Gen_Delegate_Imp25( object p0, global::UnityEngine.Purchasing.InitializationFailureReason p1)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
// Using the typed `Push` here means the enum's static type picks the conversion.
translator.Push (L, p1);
				
                var err = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Two runtime-typed arguments followed by an enum, three in all.
		/// </summary>
		public void __Gen_Delegate_Imp26( object p0, object p1, global::UnityEngine.Purchasing.PurchaseFailureReason p2)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
translator.Push (L, p2);
				
                var err = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Returns an enum produced by Lua; value types are read through an `out` parameter rather
		/// than a cast from `GetObject`.
		/// </summary>
		public global::UnityEngine.Purchasing.PurchaseProcessingResult __Gen_Delegate_Imp27( object p0, object p1)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
				
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// `translator.Get` fills the enum from the result slot; it must run before settop
				// removes that slot.
				global::UnityEngine.Purchasing.PurchaseProcessingResult __gen_ret;translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// Two arguments and one reference-typed result read with `GetObject` and a cast.
		/// </summary>
		public global::UnityEngine.Purchasing.Product __Gen_Delegate_Imp28( object p0, object p1)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
translator.PushAny(L, p1);
				
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				global::UnityEngine.Purchasing.Product __gen_ret = (global::UnityEngine.Purchasing.Product)translator.GetObject(L, errFunc + 1, typeof(global::UnityEngine.Purchasing.Product));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// Two arguments and a boolean result.
		/// </summary>
		public bool __Gen_Delegate_Imp29( object p0, object p1)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
				
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Lua truth rules apply: nil and false give false, and any other value, including
                // the number 0 or an empty string, gives true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// The ushort middle argument widens to int for the integer push, so values 0 to 65535
		/// arrive unchanged.
		/// </summary>
		public void __Gen_Delegate_Imp30( object p0, ushort p1, object p2)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
LuaAPI.xlua_pushinteger(L, p1);
translator.PushAny(L, p2);
				
                var err = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// The trailing bool goes through the raw boolean push, so no translator call is needed for
		/// it.
		/// </summary>
		public void __Gen_Delegate_Imp31( object p0, object p1, bool p2)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushAny(L, p1);
				LuaAPI.lua_pushboolean(L, p2);
				
                var err = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// Returns an enumerator built from the Lua result by the translator.
		/// </summary>
		public System.Collections.IEnumerator __Gen_Delegate_Imp32( object p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				// Converted and cast to IEnumerator while the result is still on the stack.
				System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// One runtime-typed argument, one result converted to the declared return type.
		/// </summary>
		public global::Ixvera.Gs.BlockData __Gen_Delegate_Imp33(object p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				global::Ixvera.Gs.BlockData __gen_ret = (global::Ixvera.Gs.BlockData)translator.GetObject(L, errFunc + 1, typeof(global::Ixvera.Gs.BlockData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

        /// <summary>
        /// Same flow as the method above with a different target type for the result conversion.
        /// </summary>
        public global::MileTro.CElement __Gen_Delegate_Imp34(object p0)
        {

            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                global::MileTro.CElement __gen_ret = (global::MileTro.CElement)translator.GetObject(L, errFunc + 1, typeof(global::MileTro.CElement));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }

		/// <summary>
		/// One argument in, one converted object out; the stack is reset before returning.
		/// </summary>
		public global::MileTro.CTerrainData __Gen_Delegate_Imp35(object p0)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
				
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
				global::MileTro.CTerrainData __gen_ret = (global::MileTro.CTerrainData)translator.GetObject(L, errFunc + 1, typeof(global::MileTro.CTerrainData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
		}

		/// <summary>
		/// Object, raw integer, object: three arguments pushed in that order.
		/// </summary>
		public void __Gen_Delegate_Imp36( object p0, int p1, object p2)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
LuaAPI.xlua_pushinteger(L, p1);
translator.PushAny(L, p2);
				
                var err = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}

		/// <summary>
		/// The middle enum argument uses its own dedicated pusher, and the last argument uses the
		/// raw integer push.
		/// </summary>
		public void __Gen_Delegate_Imp37( object p0, global::Ixvera.Common.HintLevel p1, int p2)
		{
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
translator.PushMerCommonHintLevel(L, p1);
LuaAPI.xlua_pushinteger(L, p2);
				
                var err = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
		}


        /// <summary>
        /// Returns a struct, so the result is filled through `translator.Get` with an `out`
        /// variable instead of a cast.
        /// </summary>
        public global::UnityEngine.Vector3 __Gen_Delegate_Imp38(object p0)
        {

            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);

                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The struct is copied out of the Lua value before settop drops it.
                global::UnityEngine.Vector3 __gen_ret; translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
		
		/// <summary>
		/// Two arguments, a runtime-typed object then a raw boolean, with no result.
		/// </summary>
		public void __Gen_Delegate_Imp39(object p0, bool p1)
        {

            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
				translator.PushAny(L, p0);
				LuaAPI.lua_pushboolean(L, p1);
                var err = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
		
		/// <summary>
		/// Object, dedicated enum pusher, raw integer; three arguments and no result.
		/// </summary>
		public void __Gen_Delegate_Imp40(object p0, global::Ixvera.Common.PropertyType p1, int p2)
        {
 
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
				var translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
translator.PushAny(L, p0);
// The enum gets its dedicated pusher, the same pattern as the other enum parameters in this class.
translator.PushMerCommonPropertyType(L, p1);
LuaAPI.xlua_pushinteger(L, p2);
				
                var err = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
	}
}
