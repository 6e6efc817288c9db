/*
 * Exposes the resource manager MileTro.ResourceMgr to Lua through xLua. __Register fills the
 * tables that instances see and the tables the type itself sees with the static callbacks below,
 * and each callback runs whenever Lua touches the matching name. Every callback takes the same
 * path: it finds the ObjectTranslator bound to the Lua state, reads the receiver from stack slot 1
 * and its arguments from the slots after it, calls the manager, pushes any result and returns how
 * many values it pushed. Where a method has several C# overloads, the callback picks one from the
 * argument count given by lua_gettop plus per-slot type checks, trying the longest form first. A
 * C# exception is caught and raised as a Lua error carrying the exception text, and a call that
 * matches no overload raises an invalid-arguments error instead.
 */
using System;
using System.Collections.Generic;
using XLua.LuaDLL;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Lua binding for MileTro.ResourceMgr. __Register installs the instance methods, the
    /// allResInfos property and the static Instance property. Each callback reads its arguments
    /// from the Lua stack, calls the manager and pushes any result.
    /// </summary>
    public class MileTroResourceMgrWrap 
    {
        /// <summary>
        /// Registration runs in two phases that must stay paired and in this order. Between
        /// BeginObjectRegister and EndObjectRegister it fills what a manager instance exposes to
        /// Lua. Between BeginClassRegister and EndClassRegister it fills what the type itself
        /// exposes.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
			// The translator is looked up from the Lua state pointer, which is the same way every
			// callback below finds it when it runs.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.ResourceMgr);
			// The last three counts match what follows: 23 method registrations, one instance
			// getter and one instance setter. When a member is added or removed, change these
			// numbers with it.
			Utils.BeginObjectRegister(type, L, translator, 0, 23, 1, 1);
			
			
			
			// Each call binds a Lua-visible name to a callback in the method table. Lua looks the
			// name up as an exact string, so mixed casings such as UnLoadUnUsedAssetsOnly must be
			// kept exactly as written.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "InitApk", _m_InitApk);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ResourcePrepareOK", _m_ResourcePrepareOK);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetResInfo", _m_GetResInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetEditorResInfo", _m_GetEditorResInfo);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "LoadResourceCfgs", _m_LoadResourceCfgs);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReadBytes", _m_ReadBytes);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReadString", _m_ReadString);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Exist", _m_Exist);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReadBytesFromLocalPatch", _m_ReadBytesFromLocalPatch);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetFilePathInLocalPatch", _m_GetFilePathInLocalPatch);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ExistInLocalPatch", _m_ExistInLocalPatch);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ReadBytesFromPackage", _m_ReadBytesFromPackage);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "ExistInPackage", _m_ExistInPackage);
			// The four CreateRequest names lead to callbacks that choose among overloads by
			// argument count. The other method names lead to callbacks that read a fixed set of
			// slots.
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateRequestSyn", _m_CreateRequestSyn);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateRequestSynPreloading", _m_CreateRequestSynPreloading);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateRequestAsyn", _m_CreateRequestAsyn);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CreateRequestAsynPreloading", _m_CreateRequestAsynPreloading);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "EnableAutoUnloadUnusedAssets", _m_EnableAutoUnloadUnusedAssets);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnloadUnusedAssets", _m_UnloadUnusedAssets);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "UnLoadUnUsedAssetsOnly", _m_UnLoadUnUsedAssetsOnly);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "BuildResourcesUsageInfoString", _m_BuildResourcesUsageInfoString);
			
			
			// The getter reads allResInfos from the receiver in slot 1, so Lua reads it as a
			// field, for example mgr.allResInfos.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "allResInfos", _g_get_allResInfos);
            
			
			// With this setter, an assignment such as mgr.allResInfos = d from Lua reaches
			// _s_set_allResInfos.
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "allResInfos", _s_set_allResInfos);
            
			
			// The five nulls mean no extra indexer or array callbacks are supplied, so names on an
			// instance resolve only through the tables filled above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // __CreateInstance is passed as the creator, so calling the type from Lua runs it. The
		    // last two counts match the single static getter and the single static setter
		    // registered next.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
			
			
            
			// The constructor callback always raises an error, so this getter is the only place in
			// this class where Lua obtains a manager.
			Utils.RegisterFunc(L, Utils.CLS_GETTER_IDX, "Instance", _g_get_Instance);
            
			
			// The static setter lets Lua replace the shared Instance. Every later read of
			// Instance, from Lua or C#, sees the replacement.
			Utils.RegisterFunc(L, Utils.CLS_SETTER_IDX, "Instance", _s_set_Instance);
            
			
			// This closes the class phase begun by BeginClassRegister. It must come last, after
			// every static getter and setter has been registered.
			Utils.EndClassRegister(type, L, translator);
        }
        
		
		
        /// <summary>
        /// The attribute marks the static method as a native callback. Ahead-of-time builds such as
        /// IL2CPP need this mark so the method can be handed to Lua as a function pointer. The same
        /// applies to every callback in this class.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
			
			// Calling the type from Lua, as in MileTro.ResourceMgr(), always ends here with a Lua
			// error, so Lua has no way to construct a manager.
			return LuaAPI.luaL_error(L, "MileTro.ResourceMgr does not have a constructor!");
        }
        
        
        /// <summary>
        /// Slot 1 is the receiver, so Lua must call this with colon syntax, mgr:Init(). A dot call,
        /// mgr.Init(), leaves slot 1 without a manager, and the call ends as a Lua error through
        /// the catch.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                // FastGetCSObj fetches the C# object behind the userdata in slot 1. A wrong or
                // missing receiver makes the cast or the call throw, and the catch reports it.
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    // The return value is the number of results pushed onto the Lua stack. Init
                    // returns void, so nothing is pushed and Lua receives no values.
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                // Concatenating the exception calls its ToString, which includes the exception
                // type, the message and the stack trace. The Lua error text therefore carries the
                // full C# failure.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Like Init, this takes no arguments beyond the receiver. Extra Lua arguments are never
        /// counted or read, so they are silently ignored.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InitApk(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.InitApk(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This forwards to the manager's Dispose and pushes nothing. Lua keeps its reference to
        /// the same object afterwards.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Dispose(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This is a receiver-only call with no result, handled in the same way as Init.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResourcePrepareOK(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.ResourcePrepareOK(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// There is no overload check here. Slot 2 is read as a string without testing its Lua type
        /// first, unlike the overloaded callbacks further down.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetResInfo(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                // The bundle name comes from slot 2. With colon syntax this is the first argument
                // Lua writes, as in mgr:GetResInfo(name).
                string abName = LuaAPI.lua_tostring(L, 2);
                
                    
                    MileTro.AssetBundleInfo gen_ret = gen_to_be_invoked.GetResInfo( abName );
                    // The AssetBundleInfo is pushed through the translator, so Lua receives a
                    // wrapped C# object rather than a plain Lua value.
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    // One value has been pushed, so 1 is returned and Lua sees exactly one result.
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This has the same shape as GetResInfo, but the result is a C# string and is pushed as a
        /// Lua string with lua_pushstring.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetEditorResInfo(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                string ResPath = LuaAPI.lua_tostring(L, 2);
                
                    
                    string gen_ret = gen_to_be_invoked.GetEditorResInfo( ResPath );
                    LuaAPI.lua_pushstring(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This is a receiver-only call that takes no arguments and pushes nothing.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LoadResourceCfgs(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.LoadResourceCfgs(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This reads the resource named in slot 2 and hands its bytes back to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReadBytes(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                string ResName = LuaAPI.lua_tostring(L, 2);
                
                    
                    byte[] gen_ret = gen_to_be_invoked.ReadBytes( ResName );
                    // The byte array is pushed as a Lua string. Lua strings can hold arbitrary
                    // bytes, so the Lua side gets the raw bytes, and # gives their count.
                    LuaAPI.lua_pushstring(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// ReadString has two C# overloads: name only, or name plus an Encoding. The callback
        /// chooses between them from the slot count and the slot types.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReadString(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                // The count includes the receiver. For mgr:ReadString("a.txt") it is 2, and adding
                // an encoding argument makes it 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 2 passes the check when it is nil or a string. A nil name therefore reaches
                // the C# method, while a Lua number fails the check.
                if(gen_param_count == 2&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)) 
                {
                    string ResName = LuaAPI.lua_tostring(L, 2);
                    
                        string gen_ret = gen_to_be_invoked.ReadString( ResName );
                        LuaAPI.lua_pushstring(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                // The three-slot form needs slot 3 to be convertible to System.Text.Encoding. If
                // it is not, no branch matches and the call falls through to the invalid-arguments
                // error.
                if(gen_param_count == 3&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Text.Encoding>(L, 3)) 
                {
                    string ResName = LuaAPI.lua_tostring(L, 2);
                    // GetObject converts slot 3 to an Encoding. Assignable has already confirmed
                    // the slot can be converted to that type.
                    System.Text.Encoding enc = (System.Text.Encoding)translator.GetObject(L, 3, typeof(System.Text.Encoding));
                    
                        string gen_ret = gen_to_be_invoked.ReadString( ResName, enc );
                        LuaAPI.lua_pushstring(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This is reached only when no branch matched, and it sits outside the try block. For
            // example, mgr:ReadString(42) has count 2, but slot 2 is a number, so neither branch
            // fits and this error is raised.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.ResourceMgr.ReadString!");
            
        }
        
        /// <summary>
        /// This checks the resource named in slot 2 and returns a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Exist(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                string ResName = LuaAPI.lua_tostring(L, 2);
                
                    
                    bool gen_ret = gen_to_be_invoked.Exist( ResName );
                    // The C# bool becomes a Lua true or false. Lua code can test the result
                    // directly in an if.
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This has the same shape as ReadBytes but calls ReadBytesFromLocalPatch. The bytes again
        /// reach Lua as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReadBytesFromLocalPatch(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                string ResName = LuaAPI.lua_tostring(L, 2);
                
                    
                    byte[] gen_ret = gen_to_be_invoked.ReadBytesFromLocalPatch( ResName );
                    LuaAPI.lua_pushstring(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This pushes the string returned by GetFilePathInLocalPatch for the name in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetFilePathInLocalPatch(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                string ResName = LuaAPI.lua_tostring(L, 2);
                
                    
                    string gen_ret = gen_to_be_invoked.GetFilePathInLocalPatch( ResName );
                    LuaAPI.lua_pushstring(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This is the boolean counterpart to the local-patch reads. It returns whatever
        /// ExistInLocalPatch reports for the name in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ExistInLocalPatch(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                string ResName = LuaAPI.lua_tostring(L, 2);
                
                    
                    bool gen_ret = gen_to_be_invoked.ExistInLocalPatch( ResName );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This has the same shape as ReadBytes but calls ReadBytesFromPackage. The bytes reach Lua
        /// as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ReadBytesFromPackage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                string ResName = LuaAPI.lua_tostring(L, 2);
                
                    
                    byte[] gen_ret = gen_to_be_invoked.ReadBytesFromPackage( ResName );
                    LuaAPI.lua_pushstring(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This pushes the boolean returned by ExistInPackage for the name in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ExistInPackage(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                string ResName = LuaAPI.lua_tostring(L, 2);
                
                    
                    bool gen_ret = gen_to_be_invoked.ExistInPackage( ResName );
                    LuaAPI.lua_pushboolean(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// CreateRequestSyn has two forms: path, success callback and failure callback, optionally
        /// followed by a user data value. The five-slot form is tested first.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateRequestSyn(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                // For mgr:CreateRequestSyn(p, onOk, onFail, data) the count is 5. Dropping data
                // gives 4 and selects the second branch.
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // The check requires a nil-or-string path in slot 2, delegate-compatible values in
                // slots 3 and 4, and a value convertible to object in slot 5. Every test must pass
                // for this branch to run.
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)&& translator.Assignable<object>(L, 5)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    // GetDelegate wraps the Lua function in slot 3 as an
                    // Action<MileTro.LoadRequest>; slot 4 is wrapped the same way below.
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    // Slot 5 is read as a plain object and passed through unchanged to the C#
                    // call.
                    object _userDatat = (object)translator.GetObject(L, 5, typeof(object));
                    
                        MileTro.LoadRequest gen_ret = gen_to_be_invoked.CreateRequestSyn( path, _result, _failed, _userDatat );
                        translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                // This branch is reached when the count is 4, or when the count is 5 but the type
                // checks above failed. It requires the same path and delegate slots, just without
                // user data.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    
                        MileTro.LoadRequest gen_ret = gen_to_be_invoked.CreateRequestSyn( path, _result, _failed );
                        translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This is reached when neither the four-slot nor the five-slot form matched, for
            // instance when only a path and one callback are given.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.ResourceMgr.CreateRequestSyn!");
            
        }
        
        /// <summary>
        /// The preloading variant takes the same argument forms as CreateRequestSyn. It returns a
        /// System.Collections.IEnumerator instead of a LoadRequest.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateRequestSynPreloading(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)&& translator.Assignable<object>(L, 5)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    object _userDatat = (object)translator.GetObject(L, 5, typeof(object));
                    
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.CreateRequestSynPreloading( path, _result, _failed, _userDatat );
                        // PushAny is used because the declared return type is an interface. The
                        // value is pushed according to its runtime type.
                        translator.PushAny(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    
                        System.Collections.IEnumerator gen_ret = gen_to_be_invoked.CreateRequestSynPreloading( path, _result, _failed );
                        translator.PushAny(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.ResourceMgr.CreateRequestSynPreloading!");
            
        }
        
        /// <summary>
        /// This callback handles three forms, tried from longest to shortest: six slots with a
        /// trailing boolean, five slots with user data, and four slots with the path and two
        /// callbacks.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateRequestAsyn(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                // Slot 6 must be a real Lua boolean. For example, mgr:CreateRequestAsyn(p, ok,
                // fail, data, nil) has count 6 but fails this test, and because the shorter
                // branches need counts 5 or 4, the call ends in the invalid-arguments error.
                if(gen_param_count == 6&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)&& translator.Assignable<object>(L, 5)&& LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TBOOLEAN) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    object _userDatat = (object)translator.GetObject(L, 5, typeof(object));
                    // Slot 6 has already been confirmed as a boolean, so lua_toboolean returns
                    // exactly the value Lua passed.
                    bool asFileStream = LuaAPI.lua_toboolean(L, 6);
                    
                        MileTro.LoadRequest gen_ret = gen_to_be_invoked.CreateRequestAsyn( path, _result, _failed, _userDatat, asFileStream );
                        translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                // This form has no asFileStream argument, so the C# overload without it is the one
                // called.
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)&& translator.Assignable<object>(L, 5)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    object _userDatat = (object)translator.GetObject(L, 5, typeof(object));
                    
                        MileTro.LoadRequest gen_ret = gen_to_be_invoked.CreateRequestAsyn( path, _result, _failed, _userDatat );
                        translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                // This is the shortest form: path, success callback and failure callback, with no
                // user data.
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    
                        MileTro.LoadRequest gen_ret = gen_to_be_invoked.CreateRequestAsyn( path, _result, _failed );
                        translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This is reached only when no form matched the count and slot types. It is raised
            // outside the try block.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.ResourceMgr.CreateRequestAsyn!");
            
        }
        
        /// <summary>
        /// The argument forms match CreateRequestSyn. Unlike CreateRequestSynPreloading, this
        /// callback pushes a LoadRequest.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CreateRequestAsynPreloading(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                int gen_param_count = LuaAPI.lua_gettop(L);
            
                if(gen_param_count == 5&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)&& translator.Assignable<object>(L, 5)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    object _userDatat = (object)translator.GetObject(L, 5, typeof(object));
                    
                        MileTro.LoadRequest gen_ret = gen_to_be_invoked.CreateRequestAsynPreloading( path, _result, _failed, _userDatat );
                        translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                if(gen_param_count == 4&& (LuaAPI.lua_isnil(L, 2) || LuaAPI.lua_type(L, 2) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 3)&& translator.Assignable<System.Action<MileTro.LoadRequest>>(L, 4)) 
                {
                    string path = LuaAPI.lua_tostring(L, 2);
                    System.Action<MileTro.LoadRequest> _result = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 3);
                    System.Action<MileTro.LoadRequest> _failed = translator.GetDelegate<System.Action<MileTro.LoadRequest>>(L, 4);
                    
                        MileTro.LoadRequest gen_ret = gen_to_be_invoked.CreateRequestAsynPreloading( path, _result, _failed );
                        translator.Push(L, gen_ret);
                            
                        
                        
                        
                        return 1;
                    
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.ResourceMgr.CreateRequestAsynPreloading!");
            
        }
        
        /// <summary>
        /// This has a single, non-overloaded form. Slot 2 is read without a type check.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_EnableAutoUnloadUnusedAssets(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: nil, an absent slot and false give false,
                // and any other value gives true. For example, mgr:EnableAutoUnloadUnusedAssets(0)
                // enables it.
                bool value = LuaAPI.lua_toboolean(L, 2);
                
                gen_to_be_invoked.EnableAutoUnloadUnusedAssets( value );
                
                
                
                // The call returns void, so 0 results are reported.
                return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// The manager's AsyncOperation is pushed back to Lua, so Lua code can keep it after the
        /// call returns.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UnloadUnusedAssets(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
                
                    UnityEngine.AsyncOperation gen_ret = gen_to_be_invoked.UnloadUnusedAssets(  );
                    translator.Push(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Unlike UnloadUnusedAssets, this pushes nothing and returns 0. Lua receives no handle
        /// from this call.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_UnLoadUnUsedAssetsOnly(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
            
                {
                    
                    gen_to_be_invoked.UnLoadUnUsedAssetsOnly(  );
                    
                    
                    
                    return 0;
                }
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// This pushes the string built by the manager as a Lua string.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_BuildResourcesUsageInfoString(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
            
                
                    string gen_ret = gen_to_be_invoked.BuildResourcesUsageInfoString(  );
                    LuaAPI.lua_pushstring(L, gen_ret);
                        
                    
                    
                    
                    return 1;
                
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// The Instance value is pushed exactly as it stands at the moment of the read.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				
                // Static getter: it reads no receiver, so Lua reaches it on the class as
                // MileTro.ResourceMgr.Instance.
                translator.Push(L, MileTro.ResourceMgr.Instance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The count is returned after the try block. A successful push always reports one
            // value.
            return 1;
        }
        
        /// <summary>
        /// This pushes the manager's current allResInfos dictionary through the translator as a C#
        /// object.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_allResInfos(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.allResInfos);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        /// <summary>
        /// A static setter has no receiver, so the value Lua assigns is in slot 1, not slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Instance(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// GetObject converts slot 1 to a ResourceMgr before storing it as the shared
				// Instance.
				MileTro.ResourceMgr.Instance = (MileTro.ResourceMgr)translator.GetObject(L, 1, typeof(MileTro.ResourceMgr));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// An instance setter gets the receiver in slot 1 and the assigned value in slot 2.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_allResInfos(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.ResourceMgr gen_to_be_invoked = (MileTro.ResourceMgr)translator.FastGetCSObj(L, 1);
                // Replaces the manager's whole allResInfos dictionary with slot 2 after conversion
                // to Dictionary<string, MileTro.AssetBundleInfo>; slot 1 is the receiver.
                gen_to_be_invoked.allResInfos = (System.Collections.Generic.Dictionary<string, MileTro.AssetBundleInfo>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, MileTro.AssetBundleInfo>));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // An assignment produces no Lua value, so 0 is returned.
            return 0;
        }
        
        
		
		
    }
}
