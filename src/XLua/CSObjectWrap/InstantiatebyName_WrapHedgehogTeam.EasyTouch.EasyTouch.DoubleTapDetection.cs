/*
 * Exposes the DoubleTapDetection enum to Lua through xLua. __Register gives the enum no instance
 * members, then fills its class table with the BySystem and ByTime values and a __CastFrom
 * converter. __CastFrom reads its first Lua argument, either a number or a member name, and pushes
 * back the matching enum value. Any other argument raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using lua_CSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchEasyTouchDoubleTapDetectionWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// The zero member counts here and the null handlers in EndObjectRegister leave values
			// of this enum with no callable methods, fields or metamethods in Lua.
			Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection), L, translator, null, null,
			    null, null, null);

            // The count of 3 matches the entries added below: two enum values plus __CastFrom.
            // Index -4 is counted from the stack top, so nothing may be pushed or popped before
            // EndClassRegister.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection), L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "BySystem", HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection.BySystem);
			Utils.RegisterObject(L, translator, -4, "ByTime", HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection.ByTime);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				// The integer is cast to the enum without a range check, so a number that names no
				// member still yields a DoubleTapDetection value.
				translator.PushHedgehogTeamEasyTouchEasyTouchDoubleTapDetection(L, (HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection)LuaAPI.xlua_tointeger(L, 1));
			}
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				if (LuaAPI.xlua_is_eq_str(L, 1, "BySystem"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchDoubleTapDetection(L, HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection.BySystem);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "ByTime"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchDoubleTapDetection(L, HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection.ByTime);
				}
				else
				{
					return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection!");
				}
			}
			else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.EasyTouch.DoubleTapDetection! Expect number or string, got + " + lua_type);
            }
            // Returning 1 tells Lua that exactly one result, the pushed enum value, is on the
            // stack.
            return 1;
        }
    }
}
