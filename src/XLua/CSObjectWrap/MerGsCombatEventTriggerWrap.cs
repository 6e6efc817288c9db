/*
 * Binds CombatEventTrigger, an event hub constructed from a Combat object, to Lua. Scripts call
 * Register with an integer event id and a handler and get an EventEntry back. They keep that entry
 * to pass to UnRegister later. Events are fired with Trigger or TriggerLater, which take the id
 * plus any number of extra arguments; Dispatch takes none. Every callback reads the receiver from
 * slot 1 with FastGetCSObj, and exceptions become Lua errors prefixed with "c# exception:".
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class MerGsCombatEventTriggerWrap
    {
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one argument, at index 2, must be assignable to Combat; anything else
                // falls through to the invalid-arguments error.
                if(LuaDLL.Lua.lua_gettop(L) == 2 && translator.Assignable<Ixvera.Gs.Combat>(L, 2))
                {
                    Ixvera.Gs.Combat _cob = (Ixvera.Gs.Combat)translator.GetObject(L, 2, typeof(Ixvera.Gs.Combat));
                    
					Ixvera.Gs.CombatEventTrigger gen_ret = new Ixvera.Gs.CombatEventTrigger(_cob);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.CombatEventTrigger constructor!");
            
        }
		
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Register(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Method calls rely on colon syntax, which puts the receiver in slot 1 and
                // arguments from slot 2. Calling with a dot shifts every argument, and the cast or
                // the call then fails.
                Ixvera.Gs.CombatEventTrigger gen_to_be_invoked = (Ixvera.Gs.CombatEventTrigger)translator.FastGetCSObj(L, 1);
            
            
                {
                    // Unlike the constructor bindings, these method bindings do not check argument
                    // count or types before converting them.
                    int evtId = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
                    Ixvera.Gs.CombatEventTrigger.EventHandler evtHandler = translator.GetDelegate<Ixvera.Gs.CombatEventTrigger.EventHandler>(L, 3);
                    
                        // The returned EventEntry is the handle UnRegister expects, so a script
                        // that later wants to remove this handler must keep it.
                        Ixvera.Gs.CombatEventTrigger.EventEntry gen_ret = gen_to_be_invoked.Register( evtId, evtHandler );
                        translator.Push(L, gen_ret);
                    
                    
                    return 1;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_UnRegister(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatEventTrigger gen_to_be_invoked = (Ixvera.Gs.CombatEventTrigger)translator.FastGetCSObj(L, 1);
            
            
                {
                    // The entry at slot 2 is normally the value returned by an earlier Register
                    // call on a trigger.
                    Ixvera.Gs.CombatEventTrigger.EventEntry evtEntry = (Ixvera.Gs.CombatEventTrigger.EventEntry)translator.GetObject(L, 2, typeof(Ixvera.Gs.CombatEventTrigger.EventEntry));
                    
                    gen_to_be_invoked.UnRegister( evtEntry );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Trigger(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatEventTrigger gen_to_be_invoked = (Ixvera.Gs.CombatEventTrigger)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _evtId = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
                    // GetParams gathers every value from index 3 up to the top of the stack into
                    // one object array, so trigger:Trigger(id, a, b) passes {a, b}; with no extra
                    // arguments the array is empty.
                    System.Object[] _params = translator.GetParams<System.Object>(L, 3);
                    
                    gen_to_be_invoked.Trigger( _evtId, _params );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_TriggerLater(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatEventTrigger gen_to_be_invoked = (Ixvera.Gs.CombatEventTrigger)translator.FastGetCSObj(L, 1);
            
            
                {
                    int _evtId = (int)LuaDLL.Lua.xlua_tointeger(L, 2);
                    // Argument handling matches Trigger; only the C# method called differs.
                    System.Object[] _params = translator.GetParams<System.Object>(L, 3);
                    
                    gen_to_be_invoked.TriggerLater( _evtId, _params );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Dispatch(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatEventTrigger gen_to_be_invoked = (Ixvera.Gs.CombatEventTrigger)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // Dispatch takes nothing beyond the receiver, so any extra Lua arguments are
                    // ignored.
                    gen_to_be_invoked.Dispatch(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Cob(System.IntPtr L)
        {
            try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.CombatEventTrigger gen_to_be_invoked = (Ixvera.Gs.CombatEventTrigger)translator.FastGetCSObj(L, 1);
                
					translator.Push(L, gen_to_be_invoked.Cob);
				
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
		
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.CombatEventTrigger);
			// The counts 0, 5, 1, 0 match the five METHOD_IDX registrations and the one GETTER_IDX
			// registration below, and they size those tables; update them when adding members.
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 1, 0);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Register", _m_Register);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnRegister", _m_UnRegister);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Trigger", _m_Trigger);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "TriggerLater", _m_TriggerLater);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispatch", _m_Dispatch);
            
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Cob", _g_get_Cob);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null,
                    null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }
    }
}
