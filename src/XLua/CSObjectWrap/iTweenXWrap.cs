/*
 * Exposes the static side of iTweenX to Lua through xLua: register builds an empty instance
 * metatable and a class table holding one static function, Ease, plus a set of static values. Lua
 * code cannot construct iTweenX, because the constructor callback always raises a Lua error. Ease
 * reads an EaseType from the Lua stack, forwards it to iTweenX.Ease and returns the resulting
 * string to Lua.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class iTweenXWrap
    {
		public iTweenXWrap(){}
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(iTweenX);
			// Every member count is zero, so wrapped iTweenX instances get no methods, getters or
			// setters on the Lua side.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);

			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 18, 0, 0);
			Utils.RegisterFunc(L, LuaIndexes.LUA_REGISTRYINDEX, "Ease", _m_Ease_xlua_st_);
			
			
			// easeTypes is handed over as the object itself, not as a string key like the entries
			// below.
			Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "easeTypes", iTweenX.easeTypes);
            // Each following entry maps a camelCase Lua name to a lowercase string value, e.g.
            // onStart yields "onstart", so Lua scripts can use these names as keys.
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "time", "time");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "speed", "speed");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "from", "from");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "to", "to");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onStart", "onstart");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onStartTarget", "onstarttarget");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onStartParams", "onstartparams");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onUpdate", "onupdate");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onUpdateTarget", "onupdatetarget");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onUpdateParams", "onupdateparams");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onComplete", "oncomplete");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onCompleteTarget", "oncompletetarget");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "onCompleteParams", "oncompleteparams");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "ignoreTimescale", "ignoretimescale");
            Utils.RegisterObject(L, translator, LuaIndexes.LUA_REGISTRYINDEX, "easeType", "easetype");
            
			Utils.EndClassRegister(type, L, translator);
        }

		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            // Raising a Lua error aborts the Lua call instead of returning nil.
            return LuaAPI.luaL_error(L, "iTweenX does not have a constructor!");
        }
		
		
		
		
		
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Ease_xlua_st_(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                
                
                    
                    {
                        // The ease type is read from the first Lua argument; any extra arguments
                        // are ignored.
                        EaseType _easeType;translator.Get(L, 1, out _easeType);
                        
                            string __gen_ret = iTweenX.Ease( _easeType );
                            LuaAPI.lua_pushstring(L, __gen_ret);
                        
                        
                        
                        // One value, the string pushed above, is returned to Lua.
                        return 1;
                    }
                
                
            } catch(System.Exception __gen_e) {
                // Any C# exception becomes a Lua error whose message is prefixed with "c#
                // exception:".
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
		
		
		
		
    }
}
