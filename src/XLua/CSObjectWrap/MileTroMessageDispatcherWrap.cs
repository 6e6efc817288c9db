/*
 * Exposes MileTro.MessageDispatcher to Lua as a class table with a constructor, six static
 * functions, and read and write access to the static fields hooks and executors. __Register binds
 * each Lua name to an entry point here. The functions read a message type id from slot 1 and,
 * where used, a delegate or container from slot 2, then forward to the dispatcher's static member.
 * Because hooks and executors are static, handlers registered through these functions and tables
 * read or replaced through the accessors are one shared state for every caller in the process.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua bridge for the static MileTro.MessageDispatcher. Through it, scripts register and
    /// remove handlers per message type, fire hooks, dispatch a received message, and get or
    /// replace the two handler tables.
    /// </summary>
    public class MileTroMessageDispatcherWrap
    {
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Only a stack of exactly one value builds an instance; any other count skips this
                // branch and falls through to the invalid-arguments error. On success the new
                // dispatcher is pushed and 1 is returned as the result count.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.MessageDispatcher gen_ret = new MileTro.MessageDispatcher();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MessageDispatcher constructor!");
            
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CallHook_xlua_st_(RealStatePtr L)
        {
            try
            {
                // The Lua integer is narrowed to ushort with a plain cast, which in the default
                // unchecked context wraps instead of failing. Example: 65537 becomes 1 and -1
                // becomes 65535, so an out-of-range id silently addresses another message type.
                // Every entry point below converts slot 1 the same way.
                ushort _messageType = (ushort)LuaAPI.xlua_tointeger(L, 1);
                
                MileTro.MessageDispatcher.CallHook( _messageType );
                
                
                
                return 0;
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ProcessCommand_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ushort _messageType = (ushort)LuaAPI.xlua_tointeger(L, 1);
                // The container in slot 2 is fetched as Swift.Lib.Dbase. If the translator yields
                // an object of another type, the cast throws and the catch turns that into a Lua
                // error before ProcessCommand runs.
                Swift.Lib.Dbase _container = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                
                MileTro.MessageDispatcher.ProcessCommand( _messageType, _container );
                
                
                
                return 0;
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RegisterCallback_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ushort _messageType = (ushort)LuaAPI.xlua_tointeger(L, 1);
                // Slot 2 becomes a MessageExecutor delegate. The executors table, as its setter's
                // type shows, holds one executor per message type, while hooks keeps a list of
                // MessageHook delegates per type.
                MileTro.MessageDispatcher.MessageExecutor _callback = translator.GetDelegate<MileTro.MessageDispatcher.MessageExecutor>(L, 2);
                
                MileTro.MessageDispatcher.RegisterCallback( _messageType, _callback );
                
                
                
                return 0;
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_RegisterHook_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ushort _messageType = (ushort)LuaAPI.xlua_tointeger(L, 1);
                MileTro.MessageDispatcher.MessageHook _callback = translator.GetDelegate<MileTro.MessageDispatcher.MessageHook>(L, 2);
                
                MileTro.MessageDispatcher.RegisterHook( _messageType, _callback );
                
                
                
                return 0;
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UnregisterCallback_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ushort _messageType = (ushort)LuaAPI.xlua_tointeger(L, 1);
                // The delegate is built from slot 2 at call time and handed to UnregisterCallback,
                // which decides what, if anything, is removed for this message type.
                MileTro.MessageDispatcher.MessageExecutor _callback = translator.GetDelegate<MileTro.MessageDispatcher.MessageExecutor>(L, 2);
                
                MileTro.MessageDispatcher.UnregisterCallback( _messageType, _callback );
                
                
                
                return 0;
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UnregisterHook_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                ushort _messageType = (ushort)LuaAPI.xlua_tointeger(L, 1);
                MileTro.MessageDispatcher.MessageHook _callback = translator.GetDelegate<MileTro.MessageDispatcher.MessageHook>(L, 2);
                
                MileTro.MessageDispatcher.UnregisterHook( _messageType, _callback );
                
                
                
                return 0;
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_hooks(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // The current static dictionary is pushed through the translator and 1 is
                // returned. The push is inside the try, so a failure becomes a Lua error rather
                // than a call that reports a result it never pushed.
                translator.Push(L, MileTro.MessageDispatcher.hooks);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_executors(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.MessageDispatcher.executors);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_hooks(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The setter reads the new value from slot 1 and replaces the whole static
				// dictionary. If the translator yields an object that is not this exact Dictionary
				// type, the cast throws before the assignment, so hooks keeps its previous value
				// and Lua gets an error.
				MileTro.MessageDispatcher.hooks = (System.Collections.Generic.Dictionary<ushort, System.Collections.Generic.List<MileTro.MessageDispatcher.MessageHook>>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<ushort, System.Collections.Generic.List<MileTro.MessageDispatcher.MessageHook>>));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_executors(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The same replacement rule applies to executors, whose values are a single
				// MessageExecutor per ushort key rather than a list as in hooks.
				MileTro.MessageDispatcher.executors = (System.Collections.Generic.Dictionary<ushort, MileTro.MessageDispatcher.MessageExecutor>)translator.GetObject(L, 1, typeof(System.Collections.Generic.Dictionary<ushort, MileTro.MessageDispatcher.MessageExecutor>));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
		
		
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.MessageDispatcher);
			// No instance members are registered; the dispatcher's functions and tables are
			// reached only through the class table.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

            // The functions, getters and setters below are registered between this call and
            // EndClassRegister. __CreateInstance is given as the constructor, so calling the class
            // from Lua builds a MessageDispatcher.
            Utils.BeginClassRegister(type, L, __CreateInstance, 7, 2, 2);
			
			
            // Each Lua name maps to the entry point of the static member with the same name.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "CallHook", _m_CallHook_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "ProcessCommand", _m_ProcessCommand_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RegisterCallback", _m_RegisterCallback_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "RegisterHook", _m_RegisterHook_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnregisterCallback", _m_UnregisterCallback_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "UnregisterHook", _m_UnregisterHook_xlua_st_);
            
			
			
            // hooks and executors are registered under the same names as both getter and setter.
            // Reading MessageDispatcher.hooks in Lua calls _g_get_hooks, and assigning to it calls
            // _s_set_hooks.
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "hooks", _g_get_hooks);
            Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "executors", _g_get_executors);
			
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "hooks", _s_set_hooks);
            Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "executors", _s_set_executors);
            
			
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
