/*
 * Provides Lua access to the QuickTap ActionTriggering enum. __Register attaches no instance
 * members, then registers the Simple_Tap and Double_Tap values and a __CastFrom function on the
 * class table. __CastFrom maps a number or one of those two names to the enum and pushes it. Any
 * other input raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using lua_CSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchQuickTapActionTriggeringWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickTap.ActionTriggering), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickTap.ActionTriggering), L, translator, null, null,
			    null, null, null);

            // The count of 3 equals the two enum values plus __CastFrom registered below.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.QuickTap.ActionTriggering), L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Simple_Tap", HedgehogTeam.EasyTouch.QuickTap.ActionTriggering.Simple_Tap);
			Utils.RegisterObject(L, translator, -4, "Double_Tap", HedgehogTeam.EasyTouch.QuickTap.ActionTriggering.Double_Tap);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.QuickTap.ActionTriggering), L, translator);
        }
		
		/// <summary>
		/// This attribute lets native Lua code call the method as a C function in ahead-of-time
		/// compiled builds.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				// Casting the Lua integer skips any check that it names a member, so out-of-range
				// numbers pass through as ActionTriggering values.
				translator.PushHedgehogTeamEasyTouchQuickTapActionTriggering(L, (HedgehogTeam.EasyTouch.QuickTap.ActionTriggering)LuaAPI.xlua_tointeger(L, 1));
			}
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				if (LuaAPI.xlua_is_eq_str(L, 1, "Simple_Tap"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTapActionTriggering(L, HedgehogTeam.EasyTouch.QuickTap.ActionTriggering.Simple_Tap);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Double_Tap"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTapActionTriggering(L, HedgehogTeam.EasyTouch.QuickTap.ActionTriggering.Double_Tap);
				}
				else
				{
					// Reached for a string other than "Simple_Tap" or "Double_Tap"; the Lua error
					// stops the call, and nothing is pushed.
					return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickTap.ActionTriggering!");
				}
			}
			else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.QuickTap.ActionTriggering! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
