/*
 * Exposes the QuickTwist ActionTiggering enum to Lua. __Register gives enum values no instance
 * members and registers InProgress, End and a __CastFrom function on the class table. __CastFrom
 * converts its first argument, a number or one of the two names, into the enum and pushes it. Any
 * other argument raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using lua_CSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchQuickTwistActionTiggeringWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering), L, translator, null, null,
			    null, null, null);

            // The count of 3 matches the entries registered before EndClassRegister: InProgress,
            // End and __CastFrom.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering), L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "InProgress", HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering.InProgress);
			Utils.RegisterObject(L, translator, -4, "End", HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering.End);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				// A Lua number is cast straight to the enum, so integers matching no member are
				// accepted unchanged.
				translator.PushHedgehogTeamEasyTouchQuickTwistActionTiggering(L, (HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering)LuaAPI.xlua_tointeger(L, 1));
			}
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// The two names are tested in order, and an exact match on "InProgress" or "End"
				// decides the pushed value.
				if (LuaAPI.xlua_is_eq_str(L, 1, "InProgress"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTwistActionTiggering(L, HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering.InProgress);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "End"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTwistActionTiggering(L, HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering.End);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering!");
				}
			}
			else
            {
                // Arguments that are neither numbers nor strings, such as nil or a boolean, raise
                // a Lua error that names the Lua type received.
                return LuaAPI.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
