/*
 * Registers the QuickLongTap ActionTriggering enum for Lua. The values Start, InProgress and End
 * go into a class table alongside a __CastFrom function. __CastFrom converts a number by a direct
 * cast or a matching name string into the enum and pushes it through the translator for the
 * calling state. Any other input raises a Lua error.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class HedgehogTeamEasyTouchQuickLongTapActionTriggeringWrap 
    {
		
		public static void __Register(RealStatePtr L)
        {
			// This translator is tied to the state pointer and pushes the enum values stored
			// below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering);
			// With zero counts and only nulls passed to EndObjectRegister, enum instances have no
			// members in Lua.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 4 is three named values plus __CastFrom, all registered before EndClassRegister.
		    // The null creator means there is no constructor.
		    Utils.BeginClassRegister(type, L, null, 4, 0, 0);
			// Values are stored under their C# names, so Lua reads them as fields of the class
			// table.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Start", HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering.Start);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "InProgress", HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering.InProgress);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "End", HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering.End);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute marks the method as callable from native Lua code under ahead-of-time
		/// compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is cast with no range check, so integers outside the three members
                // still become enum values.
                translator.PushHedgehogTeamEasyTouchQuickLongTapActionTriggering(L, (HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are matched exactly, one after another, against Start, InProgress and End.
                if(LuaAPI.xlua_is_eq_str(L, 1, "Start"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickLongTapActionTriggering(L, HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering.Start);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "InProgress"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickLongTapActionTriggering(L, HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering.InProgress);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "End"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickLongTapActionTriggering(L, HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering.End);
                }
                else
                {
                    // Any other string raises a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering!");
                }
            }
            else
            {
                // Types other than number and string raise a Lua error that reports the type.
                return LuaAPI.luaL_error(L,  "invalid lua type for HedgehogTeam.EasyTouch.QuickLongTap.ActionTriggering! Expect number or string, got + " + lua_type);
            }
            // One pushed enum value is returned.
            return 1;
        }
    }
}
