/*
 * Lets Lua code read and build values of the QuickTwist ActionRotationDirection enum. __Register
 * adds no instance members and registers All, Clockwise, Counterclockwise and a __CastFrom
 * function on the class table. __CastFrom converts a number or one of the three names into the
 * enum and pushes it onto the Lua stack. Other names or argument types raise a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using lua_CSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchQuickTwistActionRotationDirectionWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// With zero counts here and null handlers at EndObjectRegister, direction values carry
			// no Lua-callable methods or fields.
			Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection), L, translator, null, null,
			    null, null, null);

            // The 4 covers the three enum values plus __CastFrom. Index -4 in the calls below is
            // relative to the stack top, so no push or pop may come between these registrations.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection), L, null, 4, 0, 0);
			Utils.RegisterObject(L, translator, -4, "All", HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection.All);
			Utils.RegisterObject(L, translator, -4, "Clockwise", HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection.Clockwise);
			Utils.RegisterObject(L, translator, -4, "Counterclockwise", HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection.Counterclockwise);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				// The integer is cast without validation, so a number outside the three declared
				// values still comes back as an ActionRotationDirection.
				translator.PushHedgehogTeamEasyTouchQuickTwistActionRotationDirection(L, (HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection)LuaAPI.xlua_tointeger(L, 1));
			}
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// "All" is only a member name here; it is matched as a string like the other two
				// and does not select several values at once.
				if (LuaAPI.xlua_is_eq_str(L, 1, "All"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTwistActionRotationDirection(L, HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection.All);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Clockwise"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTwistActionRotationDirection(L, HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection.Clockwise);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Counterclockwise"))
				{
					translator.PushHedgehogTeamEasyTouchQuickTwistActionRotationDirection(L, HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection.Counterclockwise);
				}
				else
				{
					// A string that is not one of the three names raises a Lua error, and no value
					// is pushed.
					return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection!");
				}
			}
			else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection! Expect number or string, got + " + lua_type);
            }
            // Each successful branch pushes exactly one value, so the function reports one result.
            return 1;
        }
    }
}
