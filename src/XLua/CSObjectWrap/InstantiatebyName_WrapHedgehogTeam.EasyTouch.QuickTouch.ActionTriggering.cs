/*
 * Registers the QuickTouch ActionTriggering enum with xLua so Lua code can read its values.
 * __Register leaves the instance side empty and places Start, Down, Up and a __CastFrom function
 * on the class table. __CastFrom accepts a number, cast directly to the enum, or one of the three
 * member names, and pushes the result. Input of any other type or an unknown name raises a Lua
 * error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using lua_CSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchQuickTouchActionTriggeringWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering), L, translator, null, null,
			    null, null, null);

            // The 4 matches the four class entries added below: Start, Down, Up and __CastFrom. If
            // this count and the registrations disagree, the count must be changed together with
            // them.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Start", HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering.Start);
			Utils.RegisterObject(L, translator, -4, "Down", HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering.Down);
			Utils.RegisterObject(L, translator, -4, "Up", HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering.Up);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				// A number is turned into the enum by a plain cast, so a value such as 99 is
				// accepted even when no member has it.
				translator.PushHedgehogTeamEasyTouchQuickTouchActionTriggering(L, (HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering)LuaAPI.xlua_tointeger(L, 1));
			}
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// Strings are compared with each name in the order Start, Down, Up, and the first
				// match decides the pushed value.
				if (LuaAPI.xlua_is_eq_str(L, 1, "Start"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTouchActionTriggering(L, HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering.Start);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Down"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTouchActionTriggering(L, HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering.Down);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Up"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTouchActionTriggering(L, HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering.Up);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering!");
				}
			}
			else
            {
                // Any Lua type other than number or string, such as nil or a table, ends up here
                // and raises a Lua error instead of returning a value.
                return LuaAPI.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
