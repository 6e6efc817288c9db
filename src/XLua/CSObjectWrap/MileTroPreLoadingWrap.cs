/*
 * Exposes MileTro.PreLoading to Lua. Ten instance methods and an IsDone getter go into the
 * instance metatable, and the class table gets a constructor plus a getter/setter pair for the
 * static IsInPreloading flag. Instance callbacks take the receiver from stack slot 1 and read
 * arguments from slot 2 onward. The static accessors have no receiver, so the setter reads its
 * value from slot 1. Add and Load are overloaded: each picks a C# overload by stack size and
 * argument types and falls through to an invalid-arguments error when nothing matches. Booleans
 * and floats go back to Lua directly, while dictionaries, load requests and the LoadSync
 * enumerator go back as translated C# objects.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class MileTroPreLoadingWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.PreLoading);
			// The counts (10 methods, 1 getter, 0 setters) equal the entries registered before
			// EndObjectRegister and must be kept in step with them.
			Utils.BeginObjectRegister(type, L, translator, 0, 10, 1, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLoadRequests", _m_GetLoadRequests);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLoadRequest", _m_GetLoadRequest);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Add", _m_Add);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Remove", _m_Remove);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadSync", _m_LoadSync);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Load", _m_Load);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetGlobalProgress", _m_GetGlobalProgress);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetSingleProgress", _m_GetSingleProgress);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetLoadingProgress", _m_GetLoadingProgress);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsDone", _g_get_IsDone);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

			// The last two counts reserve one static getter and one static setter. IsInPreloading
			// is registered on the class table rather than on instances, so Lua reads it as
			// MileTro.PreLoading.IsInPreloading.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "IsInPreloading", _g_get_IsInPreloading);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "IsInPreloading", _s_set_IsInPreloading);
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		/// <summary>
		/// MonoPInvokeCallback keeps this static method callable from native Lua code under
		/// ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The class table fills slot 1, so only a call with no constructor arguments
				// reaches this branch; any argument leads to the error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					MileTro.PreLoading gen_ret = new MileTro.PreLoading();
					translator.Push(L, gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.PreLoading constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Dispose(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold the PreLoading instance, which a colon call such as
                // pl:Dispose() supplies.
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLoadRequests(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        System.Collections.Generic.Dictionary<string, MileTro.LoadRequest> gen_ret = gen_to_be_invoked.GetLoadRequests(  );
                        // The dictionary goes to Lua as a translated C# object, keyed by path
                        // string with MileTro.LoadRequest values.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLoadRequest(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
            
                {
                    // lua_tostring gives null for nil and the string form for a number, so
                    // pl:GetLoadRequest(1) looks up the key "1".
                    string _path = LuaAPI.lua_tostring(L, 2);
                    
                        MileTro.LoadRequest gen_ret = gen_to_be_invoked.GetLoadRequest( _path );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Add(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
                // The stack size includes the receiver, so 3 means two Lua arguments and 2 means
                // one.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The three-slot form needs a string or nil path and a value the translator
                // accepts as string[], which then goes to the two-argument Add.
                if(gen_param_count == 3&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 2)) && translator.Assignable<string[]>(L, 3)) 
                {
                    string _path = LuaAPI.lua_tostring(L, 2);
                    string[] _assetPaths = (string[])translator.GetObject(L, 3, typeof(string[]));
                    
                    gen_to_be_invoked.Add( _path, _assetPaths );
                    
                    
                    
                    return 0;
                }
                // With only a path, the one-argument Add runs. A call such as pl:Add(123) fails
                // here because lua_type reports a number, not a string, so control falls to the
                // error below.
                if(gen_param_count == 2&& (LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING || LuaAPI.lua_isnil(L, 2))) 
                {
                    string _path = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Add( _path );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no branch matched, for example pl:Add() with no path, or three
            // slots whose last value cannot become string[].
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.PreLoading.Add!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Remove(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
            
                {
                    // The path is converted without a type test, so a nil path arrives as null.
                    string _path = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.Remove( _path );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_LoadSync(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
            
                {
                    // The Lua value at slot 2 becomes an Action<float> that LoadSync receives as
                    // its progress callback.
                    System.Action<float> _onProgress = translator.GetDelegate<System.Action<float>>(L, 2);
                    
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.LoadSync( _onProgress );
                        // PushAny chooses how to push from the runtime type of the returned
                        // object, because the declared type is only the IEnumerator interface.
                        translator.PushAny(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_Load(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Stack size separates the overloads: pl:Load(f, g) has 3 slots and passes both
                // callbacks, while pl:Load(f) has 2 and passes only the finish callback.
                if(gen_param_count == 3&& translator.Assignable<System.Action>(L, 2) && translator.Assignable<System.Action<float>>(L, 3)) 
                {
                    System.Action _onFinish = translator.GetDelegate<System.Action>(L, 2);
                    System.Action<float> _onProgress = translator.GetDelegate<System.Action<float>>(L, 3);
                    
                    gen_to_be_invoked.Load( _onFinish, _onProgress );
                    
                    
                    
                    return 0;
                }
                // If slot 2 cannot become an Action, neither branch runs and the invalid-arguments
                // error follows.
                if(gen_param_count == 2&& translator.Assignable<System.Action>(L, 2)) 
                {
                    System.Action _onFinish = translator.GetDelegate<System.Action>(L, 2);
                    
                    gen_to_be_invoked.Load( _onFinish );
                    
                    
                    
                    return 0;
                }
                
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.PreLoading.Load!");
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetGlobalProgress(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        float gen_ret = gen_to_be_invoked.GetGlobalProgress(  );
                        // The float widens to a Lua double, so a C# value of 0.1f reaches Lua as
                        // about 0.10000000149.
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetSingleProgress(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
            
                {
                    // As in GetLoadRequest, a number at slot 2 is read as its string form and nil
                    // becomes null.
                    string _path = LuaAPI.lua_tostring(L, 2);
                    
                        float gen_ret = gen_to_be_invoked.GetSingleProgress( _path );
                        LuaAPI.lua_pushnumber(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_GetLoadingProgress(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                        System.Collections.Generic.Dictionary<string, float> gen_ret = gen_to_be_invoked.GetLoadingProgress(  );
                        // The per-path progress map is pushed as a translated C#
                        // Dictionary<string, float>, not as Lua numbers.
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_IsDone(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PreLoading gen_to_be_invoked = (MileTro.PreLoading)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.IsDone);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _g_get_IsInPreloading(RealStatePtr L)
        {
            try {
                // The static getter needs no translator or receiver and reads the flag directly.
                LuaAPI.lua_pushboolean(L, MileTro.PreLoading.IsInPreloading);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _s_set_IsInPreloading(RealStatePtr L)
        {
		    try {
                
			    // lua_toboolean follows Lua truthiness: only nil and false give false, so
			    // PreLoading.IsInPreloading = 0 stores true.
			    MileTro.PreLoading.IsInPreloading = LuaAPI.lua_toboolean(L, 1);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
