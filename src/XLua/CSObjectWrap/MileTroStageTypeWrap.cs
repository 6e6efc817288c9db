/*
 * Makes MileTro.StageType usable from Lua scripts under xLua. Running __Register on a state gives
 * scripts Init, Main and Combat as class fields and the __CastFrom converter. The converter maps
 * one script value, a number or one of those names, to a StageType. It pushes that single result
 * or raises a Lua error.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes MileTro.StageType to Lua as named fields plus __CastFrom.
    /// </summary>
    public class MileTroStageTypeWrap
    {
        public MileTroStageTypeWrap()
        {
        }
        
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(MileTro.StageType), L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(typeof(MileTro.StageType), L, translator, null, null, null, null, null);
            // The class field count 3 + 1: Init, Main, Combat and __CastFrom.
            Utils.BeginClassRegister(typeof(MileTro.StageType), L, null, 4, 0, 0);
			
			Utils.RegisterObject(L, translator, -4, "Init", MileTro.StageType.Init);
			Utils.RegisterObject(L, translator, -4, "Main", MileTro.StageType.Main);
			Utils.RegisterObject(L, translator, -4, "Combat", MileTro.StageType.Combat);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(MileTro.StageType), L, translator);
        }
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            // __CastFrom looks up the translator again, because it can be called on any state
            // where __Register ran.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                translator.PushMileTroStageType(L, (MileTro.StageType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared in the order Init, Main, Combat. Only exact matches
                // succeed, so "main" raises the error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Init")) {
                    translator.PushMileTroStageType(L, MileTro.StageType.Init);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Main")) {
                    translator.PushMileTroStageType(L, MileTro.StageType.Main);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Combat")) {
                    translator.PushMileTroStageType(L, MileTro.StageType.Combat);
            	} else {
                    return LuaAPI.luaL_error(L, "invalid string for MileTro.StageType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for MileTro.StageType! Expect number or string, got + " + lua_type);
            }
            
            // One StageType is on the stack whenever control reaches here, because every failing
            // path has already returned through luaL_error.
            return 1;
        }
    }
}
