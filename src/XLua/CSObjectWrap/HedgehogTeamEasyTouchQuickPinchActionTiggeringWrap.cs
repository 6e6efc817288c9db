/*
 * Publishes the QuickPinch ActionTiggering enum to Lua. The two values InProgress and End and a
 * __CastFrom converter go into a class table. __CastFrom maps a number, by casting, or either name
 * to the enum and pushes it through the state's translator, and it raises a Lua error for anything
 * else.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class HedgehogTeamEasyTouchQuickPinchActionTiggeringWrap 
    {
		
		public static void __Register(RealStatePtr L)
        {
			// The translator for this state pushes the two values stored below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering);
			// Zero counts and null arguments leave enum instances with no members in Lua.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 3 is the two named values plus __CastFrom, matching the registrations before
		    // EndClassRegister. The null creator means there is no constructor.
		    Utils.BeginClassRegister(type, L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "InProgress", HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering.InProgress);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "End", HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering.End);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute allows native Lua code to call the method under ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is cast unchecked, so any integer yields an enum value, even one
                // without a name.
                translator.PushHedgehogTeamEasyTouchQuickPinchActionTiggering(L, (HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only exact matches on InProgress or End succeed.
                if(LuaAPI.xlua_is_eq_str(L, 1, "InProgress"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickPinchActionTiggering(L, HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering.InProgress);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "End"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickPinchActionTiggering(L, HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering.End);
                }
                else
                {
                    // Any other string raises a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering!");
                }
            }
            else
            {
                // Types other than number and string raise a Lua error that includes the type.
                return LuaAPI.luaL_error(L,  "invalid lua type for HedgehogTeam.EasyTouch.QuickPinch.ActionTiggering! Expect number or string, got + " + lua_type);
            }
            // One result, the pushed enum value, is returned.
            return 1;
        }
    }
}
