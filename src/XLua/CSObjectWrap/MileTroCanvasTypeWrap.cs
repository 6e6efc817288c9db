/*
 * Makes MileTro.CanvasType usable from Lua scripts under xLua. __Register is run against a Lua
 * state. It first sets up an empty instance side, then a class table holding Normal and Top as
 * enum values next to the __CastFrom function. Scripts later call __CastFrom with one argument,
 * and it pushes a CanvasType through the translator that belongs to that same state.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes MileTro.CanvasType to Lua as named fields plus __CastFrom.
    /// </summary>
    public class MileTroCanvasTypeWrap
    {
        public MileTroCanvasTypeWrap()
        {
        }
        
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(MileTro.CanvasType), L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(typeof(MileTro.CanvasType), L, translator, null, null, null, null, null);
            // The class field count of 3 is the two named values plus __CastFrom, so it has to
            // change whenever a RegisterObject or RegisterFunc call is added or removed below.
            Utils.BeginClassRegister(typeof(MileTro.CanvasType), L, null, 3, 0, 0);
			
			Utils.RegisterObject(L, translator, -4, "Normal", MileTro.CanvasType.Normal);
			Utils.RegisterObject(L, translator, -4, "Top", MileTro.CanvasType.Top);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(MileTro.CanvasType), L, translator);
        }
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast as it is, so a number that matches no named value still
                // comes back as a CanvasType.
                translator.PushMileTroCanvasType(L, (MileTro.CanvasType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // A numeric string such as "1" arrives here rather than in the number branch, and
                // it fails unless it spells a name exactly.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Normal")) {
                    translator.PushMileTroCanvasType(L, MileTro.CanvasType.Normal);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Top")) {
                    translator.PushMileTroCanvasType(L, MileTro.CanvasType.Top);
            	} else {
                    return LuaAPI.luaL_error(L, "invalid string for MileTro.CanvasType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for MileTro.CanvasType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
    }
}
