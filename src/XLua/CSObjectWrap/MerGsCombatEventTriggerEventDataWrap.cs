/*
 * Lets Lua construct EventData values and read their EventId and Args through two getters; no
 * setters or methods are exposed. The constructor binding picks an overload by stack size: an id
 * plus an object array, or no arguments at all. Any C# exception in a callback is turned into a
 * Lua error carrying the exception text, which a Lua pcall can catch.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class MerGsCombatEventTriggerEventDataWrap
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is not read and user arguments start at index 2, so a top of 3 means
                // exactly two arguments: a number at 2 and a value assignable to object[] at 3.
                if(LuaDLL.Lua.lua_gettop(L) == 3 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<System.Object[]>(L, 3))
                {
                    // xlua_tointeger yields a 64-bit integer, and the cast to int truncates ids
                    // outside the int range.
                    int _EventId = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
                    System.Object[] _Args = (System.Object[])translator.GetObject(L, 3, typeof(System.Object[]));
                    
					Ixvera.Gs.CombatEventTrigger.EventData gen_ret = new Ixvera.Gs.CombatEventTrigger.EventData(_EventId, _Args);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                // Only slot 1 on the stack means the caller passed no arguments, which selects the
                // parameterless constructor.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
					Ixvera.Gs.CombatEventTrigger.EventData gen_ret = new Ixvera.Gs.CombatEventTrigger.EventData();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when neither pattern matches, including two arguments where the first is not
            // a number or the second cannot become object[].
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.CombatEventTrigger.EventData constructor!");
            
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EventId(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatEventTrigger.EventData gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
				
					LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.EventId);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Args(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatEventTrigger.EventData gen_to_be_invoked;translator.Get(L, 1, out gen_to_be_invoked);
				
					translator.Push(L, gen_to_be_invoked.Args);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.CombatEventTrigger.EventData);
			// The counts 0, 0, 2, 0 size the metatable, method, getter and setter tables; keep
			// them in step with the RegisterFunc calls below when members change.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 0);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "EventId", _g_get_EventId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Args", _g_get_Args);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                    null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }
    }
}
