/*
 * Exposes MileTro.TriggerMgr to Lua through xLua. __Register puts one static callback for each
 * instance method on the object's method table, and puts the constructor and the Instance getter
 * and setter on the class table. Each callback finds the ObjectTranslator for the calling Lua
 * state, reads self from stack slot 1 and any arguments from the slots after it, calls the C#
 * object and pushes any result back. A Lua call obj:Name(a, b) therefore arrives with self at slot
 * 1, a at 2 and b at 3. The callbacks share no state apart from the translator and the TriggerMgr
 * objects they act on.
 */
using System;
using XLua;
using System.Collections.Generic;
using UnityEngine;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Binds MileTro.TriggerMgr for Lua: nine instance methods, a constructor and the static
    /// Instance property. Every entry point catches C# exceptions and raises them as Lua errors, so
    /// none unwinds through the native Lua stack.
    /// </summary>
    public class MileTroTriggerMgrWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			// The translator bound to this Lua state converts between C# objects and Lua values,
			// both here and in every callback below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.TriggerMgr);
			// Each instance RegisterFunc has to sit between BeginObjectRegister and
			// EndObjectRegister, which prepare and then finish the tables on the Lua stack that
			// the calls write into. The method count of 9 given here matches the nine
			// registrations that follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 9, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAllTriggerCreateFuncs", _m_GetAllTriggerCreateFuncs);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetAllTriggerParseFuncs", _m_GetAllTriggerParseFuncs);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSeqInfo", _m_GetSeqInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Reset", _m_Reset);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ImportAll", _m_ImportAll);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateSequence", _m_CreateSequence);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ParseTrigger", _m_ParseTrigger);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			// The class block follows the same Begin/End pairing, with __CreateInstance as the
			// constructor. It registers one static getter and one static setter, both for
			// Instance.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Instance", _s_set_Instance);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		/// <summary>
		/// MonoPInvokeCallback marks each static callback so native Lua can call it under
		/// ahead-of-time compilation such as IL2CPP. Every callback returns the number of values it
		/// left on the Lua stack.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // Calling the type from Lua places the class table in slot 1, so a top of exactly
                // 1 means no constructor arguments. Any extra argument skips this branch and
                // reaches the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.TriggerMgr gen_ret = new MileTro.TriggerMgr();
					translator.Push(L, gen_ret);
				    
                    return 1;
                }
            }
            catch(Exception gen_e) {
                // Any exception from the constructor or translator becomes a Lua error carrying
                // its message and stack trace, instead of crossing back into native code.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument-count check fails; thrown exceptions take the catch
            // above instead.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.TriggerMgr constructor!");
            
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAllTriggerCreateFuncs(RealStatePtr L)
        {
		    try {
            
			
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // The cast runs inside the try, so a self of the wrong type becomes a Lua error. A
			    // null self fails on the method call and is reported the same way.
			    MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                        System.Collections.Generic.Dictionary<string, MileTro.TriggerMgr.TriggerCreateFunc> gen_ret = gen_to_be_invoked.GetAllTriggerCreateFuncs(  );
                        // The dictionary is the single value left on the stack, which is why the
                        // callback returns 1.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetAllTriggerParseFuncs(RealStatePtr L)
        {
		    try {
            
			
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                        // Same shape as GetAllTriggerCreateFuncs, but returns the string-keyed
                        // dictionary of TriggerParseFunc entries.
                        System.Collections.Generic.Dictionary<string, MileTro.TriggerMgr.TriggerParseFunc> gen_ret = gen_to_be_invoked.GetAllTriggerParseFuncs(  );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSeqInfo(RealStatePtr L)
        {
		    try {
            
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
            
            
                {
                    // Slot 2 is read with lua_tostring and no type check, so GetSeqInfo receives
                    // whatever that conversion yields for the argument.
                    string seqName = LuaAPI.lua_tostring(L, 2);
                    
                        MileTro.TriggerMgr.SeqInfo gen_ret = gen_to_be_invoked.GetSeqInfo( seqName );
                        // The SeqInfo result is pushed as one value, and it can be passed back as
                        // the seqInfo argument of CreateSequence, whose Assignable check accepts
                        // that type.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
            
			
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                    // Init takes no arguments. Any extra Lua arguments after self are ignored, not
                    // rejected, because no stack count is checked.
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    // Returning 0 tells Lua the call produced no values.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Dispose(RealStatePtr L)
        {
		    try {
            
			
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                    // Dispose, and Reset and ImportAll below, follow the same pattern as Init: no
                    // arguments read, no values returned.
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Reset(RealStatePtr L)
        {
		    try {
            
			
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                    gen_to_be_invoked.Reset(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ImportAll(RealStatePtr L)
        {
		    try {
            
			
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
			
                
                {
                    
                    gen_to_be_invoked.ImportAll(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// CreateSequence has two C# overloads. The callback picks one by stack size first, then by
        /// Assignable checks on every argument slot in order.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CreateSequence(RealStatePtr L)
        {
		    try {
            
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
            
            
            // Counting self, obj:CreateSequence(cb, onComplete, info, args) gives 5 slots, and
            // obj:CreateSequence(cb, handler, onComplete, info, args) gives 6.
            int gen_param_count = LuaAPI.lua_gettop(L);
            
            // All four argument slots must pass Assignable before any GetObject conversion runs,
            // so a mismatch in any slot moves on to the next branch instead of throwing.
            if(gen_param_count == 5&& translator.Assignable<MileTro.CFCombat>(L, 2)&& translator.Assignable<MileTro.Sequence>(L, 3)&& translator.Assignable<MileTro.TriggerMgr.SeqInfo>(L, 4)&& translator.Assignable<System.Collections.Generic.Dictionary<string, object>>(L, 5)) 
            {
                MileTro.CFCombat cb = (MileTro.CFCombat)translator.GetObject(L, 2, typeof(MileTro.CFCombat));
                MileTro.Sequence onComplete = (MileTro.Sequence)translator.GetObject(L, 3, typeof(MileTro.Sequence));
                MileTro.TriggerMgr.SeqInfo seqInfo = (MileTro.TriggerMgr.SeqInfo)translator.GetObject(L, 4, typeof(MileTro.TriggerMgr.SeqInfo));
                System.Collections.Generic.Dictionary<string, object> dicArgs = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 5, typeof(System.Collections.Generic.Dictionary<string, object>));
                
                gen_to_be_invoked.CreateSequence( cb, onComplete, seqInfo, dicArgs );
                
                
                
                return 0;
            }
            // The six-slot form inserts a SeqHandler at slot 3, which moves onComplete, seqInfo
            // and dicArgs one slot later than in the five-slot form.
            if(gen_param_count == 6&& translator.Assignable<MileTro.CFCombat>(L, 2)&& translator.Assignable<MileTro.SeqHandler>(L, 3)&& translator.Assignable<MileTro.Sequence>(L, 4)&& translator.Assignable<MileTro.TriggerMgr.SeqInfo>(L, 5)&& translator.Assignable<System.Collections.Generic.Dictionary<string, object>>(L, 6)) 
            {
                MileTro.CFCombat cb = (MileTro.CFCombat)translator.GetObject(L, 2, typeof(MileTro.CFCombat));
                MileTro.SeqHandler handler = (MileTro.SeqHandler)translator.GetObject(L, 3, typeof(MileTro.SeqHandler));
                MileTro.Sequence onComplete = (MileTro.Sequence)translator.GetObject(L, 4, typeof(MileTro.Sequence));
                MileTro.TriggerMgr.SeqInfo seqInfo = (MileTro.TriggerMgr.SeqInfo)translator.GetObject(L, 5, typeof(MileTro.TriggerMgr.SeqInfo));
                System.Collections.Generic.Dictionary<string, object> dicArgs = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 6, typeof(System.Collections.Generic.Dictionary<string, object>));
                
                gen_to_be_invoked.CreateSequence( cb, handler, onComplete, seqInfo, dicArgs );
                
                
                
                return 0;
            }
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            
            // Reached when neither branch matched, for example with 4 or 7 stack slots, or with 5
            // slots and a non-Sequence value at slot 3.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.TriggerMgr.CreateSequence!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_ParseTrigger(RealStatePtr L)
        {
		    try {
            
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			MileTro.TriggerMgr gen_to_be_invoked = (MileTro.TriggerMgr)translator.FastGetCSObj(L, 1);
            
            
            
                {
                    string expression = LuaAPI.lua_tostring(L, 2);
                    
                        // The declared result type is object, so PushAny chooses the Lua
                        // representation from the runtime type of whatever ParseTrigger returns.
                        object gen_ret = gen_to_be_invoked.ParseTrigger( expression );
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		/// <summary>
		/// Static getter: it reads no self and pushes the current MileTro.TriggerMgr.Instance as
		/// its one value.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                    translator.Push(L, MileTro.TriggerMgr.Instance);
			            
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This success return sits after the try, so it is reached only when the push did not
            // throw.
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_Instance(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Static setter: the new value is read from slot 1, converted with GetObject, then
			    // handed to the static Instance property.
			    MileTro.TriggerMgr.Instance = (MileTro.TriggerMgr)translator.GetObject(L, 1, typeof(MileTro.TriggerMgr));
            
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
