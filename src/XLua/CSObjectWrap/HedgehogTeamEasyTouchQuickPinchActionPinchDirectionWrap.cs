/*
 * Gives Lua access to the QuickPinch ActionPinchDirection enum. __Register puts All, PinchIn and
 * PinchOut into a class table together with __CastFrom, and it leaves the instance side empty.
 * __CastFrom turns a number, by casting, or one of those three names into the enum and pushes it
 * through the translator of the calling state, failing with a Lua error otherwise.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class HedgehogTeamEasyTouchQuickPinchActionPinchDirectionWrap 
    {
		
		public static void __Register(RealStatePtr L)
        {
			// The translator found for this state pointer is the one that pushes the values
			// registered below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection);
			// No instance methods, getters or setters are registered, since every count is zero
			// and EndObjectRegister gets only nulls.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 4 covers the three named values plus __CastFrom and has to match what is
		    // registered before EndClassRegister. The null creator leaves the type without a Lua
		    // constructor.
		    Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			// Each value is reachable from Lua under its C# member name.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "All", HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection.All);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PinchIn", HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection.PinchIn);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "PinchOut", HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection.PinchOut);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute lets native Lua code call this static method under ahead-of-time
		/// compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast directly, so a value with no named member is still pushed as
                // the enum.
                translator.PushHedgehogTeamEasyTouchQuickPinchActionPinchDirection(L, (HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The three names are tested by exact comparison, so PinchIn and PinchOut never
                // match each other.
                if(LuaAPI.xlua_is_eq_str(L, 1, "All"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickPinchActionPinchDirection(L, HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection.All);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "PinchIn"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickPinchActionPinchDirection(L, HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection.PinchIn);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "PinchOut"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickPinchActionPinchDirection(L, HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection.PinchOut);
                }
                else
                {
                    // Strings outside the three names raise a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection!");
                }
            }
            else
            {
                // Non-number, non-string arguments raise a Lua error naming their type.
                return LuaAPI.luaL_error(L,  "invalid lua type for HedgehogTeam.EasyTouch.QuickPinch.ActionPinchDirection! Expect number or string, got + " + lua_type);
            }
            // A single result, the pushed enum, goes back to Lua.
            return 1;
        }
    }
}
