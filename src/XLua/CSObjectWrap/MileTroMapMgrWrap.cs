/*
 * Binds MileTro.MapMgr into Lua for xLua. It registers ten instance methods, the Map, ShowMonster
 * and onMapRefresh properties, and a static Instance getter and setter on the class table. Each
 * instance callback takes its target from stack slot 1, converts the arguments, calls the C#
 * member and returns the number of results it pushed. The static Instance accessors have no target
 * and use slot 1 for the value itself. LerpToStage is the one method with two accepted call
 * shapes, chosen by argument count and type, while every other method converts its arguments
 * without type checks.
 */
using System;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class MileTroMapMgrWrap
    {
        public static void __Register(System.IntPtr L)
        {
			// The translator found for L is the one that wraps and unwraps C# objects for this Lua
			// state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.MapMgr);
			// The last three counts match the 10 methods, 3 getters and 2 setters registered
			// below. Keep them in step with the registrations.
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 3, 2);
			
			// The registered strings are the names Lua scripts use, so renaming one breaks scripts
			// that call it by the old name.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DestroyMap", _m_DestroyMap);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadMap", _m_LoadMap);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshMapData", _m_RefreshMapData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshFlagEnemyView", _m_RefreshFlagEnemyView);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "RefreshStageByCombatData", _m_RefreshStageByCombatData);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FocusToNormal", _m_FocusToNormal);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "FocusToNormalImm", _m_FocusToNormalImm);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LerpToStage", _m_LerpToStage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFlagScript", _m_GetFlagScript);
			
			
			// Map has only a getter, so Lua can read the loaded map but not assign it. ShowMonster
			// and onMapRefresh can be both read and written.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "Map", _g_get_Map);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "ShowMonster", _g_get_ShowMonster);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onMapRefresh", _g_get_onMapRefresh);
            
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "ShowMonster", _s_set_ShowMonster);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onMapRefresh", _s_set_onMapRefresh);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets one static getter and one static setter, both for Instance, so
		    // Lua reads and replaces the shared manager through MapMgr.Instance.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
			
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Instance", _s_set_Instance);
            
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A call with no constructor arguments leaves one value on the stack, and only
                // that count builds a new MapMgr. Any other count reaches the error below.
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    MileTro.MapMgr gen_ret = new MileTro.MapMgr();
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Exceptions from the constructor become Lua errors whose message holds the full
                // exception text.
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.MapMgr constructor!");
            
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Dispose(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold a MapMgr. Otherwise the cast throws and the catch turns it into
                // a Lua error.
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // Dispose takes no arguments from Lua, and anything extra on the stack is
                    // ignored.
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DestroyMap(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    gen_to_be_invoked.DestroyMap(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadMap(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The Transform is fetched with GetObject and cast, so passing another C# type
                    // makes the cast throw, which the catch reports.
                    UnityEngine.Transform _trans = (UnityEngine.Transform)translator.GetObject(L, 2, typeof(UnityEngine.Transform));
                    
                        // LoadMap returns an IEnumerator, and this callback does not iterate it.
                        // PushAny wraps it by its runtime type and hands it to the Lua caller,
                        // which decides how to run it.
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.LoadMap( _trans );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    // One value, the enumerator, is returned to Lua.
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshMapData(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    gen_to_be_invoked.RefreshMapData(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshFlagEnemyView(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The argument is read with Lua truthiness: leaving it out or passing nil
                    // gives false, and any other value but false gives true.
                    bool _rigthNow = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.RefreshFlagEnemyView( _rigthNow );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RefreshStageByCombatData(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The combat data must be a Swift.Lib.Dbase object. Another C# type makes the
                    // cast throw, and the catch reports it as a Lua error.
                    Swift.Lib.Dbase _combatData = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    
                    gen_to_be_invoked.RefreshStageByCombatData( _combatData );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FocusToNormal(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    // FocusToNormal takes no arguments here, the same as FocusToNormalImm below.
                    gen_to_be_invoked.FocusToNormal(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_FocusToNormalImm(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                    gen_to_be_invoked.FocusToNormalImm(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LerpToStage(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                // The count includes the object in slot 1, so mgr:LerpToStage(pos, cb) gives 3 and
                // mgr:LerpToStage(pos) gives 2.
                int gen_param_count = XLua.LuaDLL.Lua.lua_gettop(L);
                
                // The three-value shape is tested first and needs slot 2 to fit a Vector3 and slot
                // 3 to fit System.Action. Only then is the Lua function turned into the callback.
                if(gen_param_count == 3&& translator.Assignable<UnityEngine.Vector3>(L, 2)&& translator.Assignable<System.Action>(L, 3))
                {
                    UnityEngine.Vector3 _target;translator.Get(L, 2, out _target);
                    System.Action _call = translator.GetDelegate<System.Action>(L, 3);
                    
                    gen_to_be_invoked.LerpToStage( _target, _call );
                    
                    
                    
                    return 0;
                }
                // With only a target, the C# method still gets two arguments, and the callback is
                // passed as null.
                if(gen_param_count == 2&& translator.Assignable<UnityEngine.Vector3>(L, 2))
                {
                    UnityEngine.Vector3 _target;translator.Get(L, 2, out _target);
                    
                    gen_to_be_invoked.LerpToStage( _target, null );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when neither shape matched: for example, mgr:LerpToStage() gives a count of
            // 1, and a non-Vector3 target or a third value that does not fit Action also ends
            // here.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.MapMgr.LerpToStage!");
        }
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFlagScript(System.IntPtr L)
        {
            try {
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
            
                
                {
                    // The id is read as an integer without a type check and passed straight to
                    // GetFlagScript.
                    int _id = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                    
                        MileTro.FlagScript gen_ret = gen_to_be_invoked.GetFlagScript( _id );
                        // The FlagScript found for the id is pushed as a single return value.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Map(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
                // Map is pushed as an object for Lua to use.
                translator.Push(L, gen_to_be_invoked.Map);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_ShowMonster(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
                // ShowMonster reaches Lua as a plain boolean.
                XLua.LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.ShowMonster);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Instance is static, so no object is read from slot 1. The current value of
                // MapMgr.Instance is pushed directly.
                translator.Push(L, MileTro.MapMgr.Instance);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onMapRefresh(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
                // The delegate now held in onMapRefresh is pushed, so Lua can read back what was
                // assigned.
                translator.Push(L, gen_to_be_invoked.onMapRefresh);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_ShowMonster(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
                // Assigning nil from Lua stores false, because lua_toboolean maps nil to false.
                gen_to_be_invoked.ShowMonster = XLua.LuaDLL.Lua.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Instance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // For a static member the assigned value is in slot 1, not slot 2, because no
                // object sits on the stack. Assigning here replaces the shared Instance seen by
                // all code that reads MapMgr.Instance.
                MileTro.MapMgr.Instance = (MileTro.MapMgr)translator.GetObject(L, 1, typeof(MileTro.MapMgr));
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onMapRefresh(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.MapMgr gen_to_be_invoked = (MileTro.MapMgr)translator.FastGetCSObj(L, 1);
                // GetDelegate turns the assigned Lua function into a System.Action. The assignment
                // replaces any handler already stored instead of adding to it.
                gen_to_be_invoked.onMapRefresh = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
	}
}
