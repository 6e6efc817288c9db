/*
 * Lets Lua create and inspect EventEntry objects, which pair an integer event id with an
 * EventHandler delegate. The constructor accepts only the (id, handler) form. A Lua function
 * passed as the handler is converted by GetDelegate, so when C# invokes that handler it calls back
 * into Lua. Both getters fetch the receiver from slot 1 with FastGetCSObj and push one value.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class MerGsCombatEventTriggerEventEntryWrap
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Assignable checks that slot 3 can become an EventHandler, such as a Lua function
                // or an existing delegate, before GetDelegate performs the conversion.
                if(LuaDLL.Lua.lua_gettop(L) == 3 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TNUMBER && translator.Assignable<Ixvera.Gs.CombatEventTrigger.EventHandler>(L, 3))
                {
                    int _EventId = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
                    Ixvera.Gs.CombatEventTrigger.EventHandler _Handler = translator.GetDelegate<Ixvera.Gs.CombatEventTrigger.EventHandler>(L, 3);
                    
					Ixvera.Gs.CombatEventTrigger.EventEntry gen_ret = new Ixvera.Gs.CombatEventTrigger.EventEntry(_EventId, _Handler);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // No parameterless form exists, so calling with zero or one argument, or with a
            // non-number id, ends here.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.CombatEventTrigger.EventEntry constructor!");
            
        }
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_EventId(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 does not hold an EventEntry, the cast or the member access throws, and
                // the catch below reports it as a Lua error.
                Ixvera.Gs.CombatEventTrigger.EventEntry gen_to_be_invoked = (Ixvera.Gs.CombatEventTrigger.EventEntry)translator.FastGetCSObj(L, 1);
                
					LuaDLL.Lua.xlua_pushinteger(L, gen_to_be_invoked.EventId);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Handler(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatEventTrigger.EventEntry gen_to_be_invoked = (Ixvera.Gs.CombatEventTrigger.EventEntry)translator.FastGetCSObj(L, 1);
                
					translator.Push(L, gen_to_be_invoked.Handler);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.CombatEventTrigger.EventEntry);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 0);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "EventId", _g_get_EventId);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "Handler", _g_get_Handler);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                    null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }
    }
}
