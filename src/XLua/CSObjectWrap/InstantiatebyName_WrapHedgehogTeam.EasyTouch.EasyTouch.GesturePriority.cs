/*
 * Makes the GesturePriority enum usable from Lua. __Register sets up an empty instance side, then
 * puts Tap, Slips and a __CastFrom function on the class table. __CastFrom accepts either a
 * number, which it casts directly, or one of the two member names, and pushes the resulting enum
 * value. Any other input raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using lua_CSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchEasyTouchGesturePriorityWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority), L, translator, null, null,
			    null, null, null);

            // The 3 is the number of class entries registered before EndClassRegister: Tap, Slips
            // and __CastFrom. Adding a member means raising this count.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority), L, null,  3, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Tap", HedgehogTeam.EasyTouch.EasyTouch.GesturePriority.Tap);
			Utils.RegisterObject(L, translator, -4, "Slips", HedgehogTeam.EasyTouch.EasyTouch.GesturePriority.Slips);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.GesturePriority), L, translator);
        }
		
		[MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				// Any integer is accepted here, including one outside the declared members,
				// because an enum cast in C# does not validate its value.
				translator.PushHedgehogTeamEasyTouchEasyTouchGesturePriority(L, (HedgehogTeam.EasyTouch.EasyTouch.GesturePriority)LuaAPI.xlua_tointeger(L, 1));
			}
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				if (LuaAPI.xlua_is_eq_str(L, 1, "Tap"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGesturePriority(L, HedgehogTeam.EasyTouch.EasyTouch.GesturePriority.Tap);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Slips"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGesturePriority(L, HedgehogTeam.EasyTouch.EasyTouch.GesturePriority.Slips);
				}
				else
				{
					// luaL_error raises a Lua error in the calling script, so this return never
					// hands a normal value back to Lua.
					return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.EasyTouch.GesturePriority!");
				}
			}
			else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.EasyTouch.GesturePriority! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
    }
}
