/*
 * Exposes the EasyTouchTrigger.ETTType enum to Lua through xLua, registering its two named values,
 * Object3D and UI, and a __CastFrom function on the type's class table. __CastFrom pushes an
 * ETTType for a Lua number or for one of those two names, and reports a Lua error for anything
 * else.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchEasyTouchTriggerETTTypeWrap 
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType), L, translator, null, null, null, null, null);
            
            // The 3 counts the two named values plus __CastFrom; this count and the registrations
            // below change together.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType), L, null, 3, 0, 0);
            
            Utils.RegisterObject(L, translator, -4, "Object3D", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType.Object3D);
            Utils.RegisterObject(L, translator, -4, "UI", HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType.UI);
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Numbers are cast unchecked, so an integer outside the two named members still
                // becomes an ETTType.
                translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTType(L, (HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Object3D"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTType(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType.Object3D);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "UI"))
                {
				    translator.PushHedgehogTeamEasyTouchEasyTouchTriggerETTType(L, HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType.UI);
                }
                
                else
                {
                    // Any string other than "Object3D" or "UI" pushes nothing and ends here as a
                    // Lua error.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType!");
                }
            }
            else
            {
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.EasyTouchTrigger.ETTType! Expect number or string, got + " + lua_type);
            }
            // Every path that reaches this line has pushed exactly one value.
            return 1;
        }
	}
}
