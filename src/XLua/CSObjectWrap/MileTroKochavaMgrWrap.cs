/*
 * Exposes MileTro.KochavaMgr to Lua. __Register fills the object's method, getter and setter
 * tables and the class tables with static callbacks, and Lua later calls those callbacks with
 * their arguments on the state's stack. Each callback finds the ObjectTranslator for the state L,
 * takes its target from stack slot 1 when it works on an instance, converts the remaining slots to
 * C# values, and then acts on the object directly. This class keeps no state: the field values and
 * the shared Instance live on MileTro.KochavaMgr. Any C# exception is caught and raised again as a
 * Lua error carrying the exception text, so a failure never unwinds through native Lua frames.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    using LuaAPI = XLua.LuaDLL.Lua;
    /// <summary>
    /// Lua binding for MileTro.KochavaMgr. It registers four instance methods, fourteen
    /// read/write fields and the static Instance property. Each entry point reads its arguments
    /// from fixed stack slots and returns the count of values it pushed.
    /// </summary>
    public class MileTroKochavaMgrWrap 
    {
        
        /// <summary>
        /// Has no fields and does no work. Every other member is static and reaches its data only
        /// through the Lua state it is given.
        /// </summary>
        public MileTroKochavaMgrWrap()
        {
        }
        
        /// <summary>
        /// Builds the Lua view of the type in two phases: object registration for members reached
        /// through an instance, then class registration for members reached through the type table.
        /// Each Begin call is paired with its End call because the tables stay on the stack between
        /// them, and RegisterFunc addresses them by negative stack index.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            // Each Lua state has its own translator, which maps C# objects to Lua values and back.
            // The registration helpers need it to build the metatables for this type.
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.KochavaMgr);
            // The three counts after the translator size the tables: no metamethods, four methods,
            // fourteen getters and fourteen setters, matching the RegisterFunc calls below. Keep
            // them matching when members are added or removed.
            Utils.BeginObjectRegister(type, L, translator, 0, 4, 14, 14, -1);
			
			// Index -3 is the method table that BeginObjectRegister leaves on the stack, so these
			// names become callable with colon syntax, such as mgr:Init() or mgr:LogCombat(true,
			// 2, "msg").
			Utils.RegisterFunc(L, -3, "Init", (XLua.LuaDLL.lua_CSFunction)_m_Init);
			Utils.RegisterFunc(L, -3, "LogRegister", (XLua.LuaDLL.lua_CSFunction)_m_LogRegister);
			Utils.RegisterFunc(L, -3, "LogLogin", (XLua.LuaDLL.lua_CSFunction)_m_LogLogin);
			Utils.RegisterFunc(L, -3, "LogCombat", (XLua.LuaDLL.lua_CSFunction)_m_LogCombat);
            
			
            // Index -2 is the getter table. Reading mgr.appGUID_iOS in Lua runs the matching
            // _g_get_ callback with the object in slot 1.
            Utils.RegisterFunc(L, -2, "appGUID_UnityEditor", (XLua.LuaDLL.lua_CSFunction)_g_get_appGUID_UnityEditor);
            Utils.RegisterFunc(L, -2, "appGUID_iOS", (XLua.LuaDLL.lua_CSFunction)_g_get_appGUID_iOS);
            Utils.RegisterFunc(L, -2, "appGUID_Android", (XLua.LuaDLL.lua_CSFunction)_g_get_appGUID_Android);
            Utils.RegisterFunc(L, -2, "appGUID_WindowsPC", (XLua.LuaDLL.lua_CSFunction)_g_get_appGUID_WindowsPC);
            Utils.RegisterFunc(L, -2, "appGUID_MacOS", (XLua.LuaDLL.lua_CSFunction)_g_get_appGUID_MacOS);
            Utils.RegisterFunc(L, -2, "appGUID_Linux", (XLua.LuaDLL.lua_CSFunction)_g_get_appGUID_Linux);
            Utils.RegisterFunc(L, -2, "appGUID_WebGL", (XLua.LuaDLL.lua_CSFunction)_g_get_appGUID_WebGL);
            Utils.RegisterFunc(L, -2, "kochavaPartnerName", (XLua.LuaDLL.lua_CSFunction)_g_get_kochavaPartnerName);
            Utils.RegisterFunc(L, -2, "appAdLimitTracking", (XLua.LuaDLL.lua_CSFunction)_g_get_appAdLimitTracking);
            Utils.RegisterFunc(L, -2, "logLevel", (XLua.LuaDLL.lua_CSFunction)_g_get_logLevel);
            Utils.RegisterFunc(L, -2, "requestAttributionCallback", (XLua.LuaDLL.lua_CSFunction)_g_get_requestAttributionCallback);
            Utils.RegisterFunc(L, -2, "attributionChangeEvent", (XLua.LuaDLL.lua_CSFunction)_g_get_attributionChangeEvent);
            Utils.RegisterFunc(L, -2, "intelligentConsentManagement", (XLua.LuaDLL.lua_CSFunction)_g_get_intelligentConsentManagement);
            Utils.RegisterFunc(L, -2, "consentStatusChangeEvent", (XLua.LuaDLL.lua_CSFunction)_g_get_consentStatusChangeEvent);
            // Index -1 is the setter table. Assigning mgr.logLevel = x runs the matching _s_set_
            // callback with the object in slot 1 and the new value in slot 2. Each name here
            // repeats a getter name, so all fourteen fields can be both read and written.
            Utils.RegisterFunc(L, -1, "appGUID_UnityEditor", (XLua.LuaDLL.lua_CSFunction)_s_set_appGUID_UnityEditor);
            Utils.RegisterFunc(L, -1, "appGUID_iOS", (XLua.LuaDLL.lua_CSFunction)_s_set_appGUID_iOS);
            Utils.RegisterFunc(L, -1, "appGUID_Android", (XLua.LuaDLL.lua_CSFunction)_s_set_appGUID_Android);
            Utils.RegisterFunc(L, -1, "appGUID_WindowsPC", (XLua.LuaDLL.lua_CSFunction)_s_set_appGUID_WindowsPC);
            Utils.RegisterFunc(L, -1, "appGUID_MacOS", (XLua.LuaDLL.lua_CSFunction)_s_set_appGUID_MacOS);
            Utils.RegisterFunc(L, -1, "appGUID_Linux", (XLua.LuaDLL.lua_CSFunction)_s_set_appGUID_Linux);
            Utils.RegisterFunc(L, -1, "appGUID_WebGL", (XLua.LuaDLL.lua_CSFunction)_s_set_appGUID_WebGL);
            Utils.RegisterFunc(L, -1, "kochavaPartnerName", (XLua.LuaDLL.lua_CSFunction)_s_set_kochavaPartnerName);
            Utils.RegisterFunc(L, -1, "appAdLimitTracking", (XLua.LuaDLL.lua_CSFunction)_s_set_appAdLimitTracking);
            Utils.RegisterFunc(L, -1, "logLevel", (XLua.LuaDLL.lua_CSFunction)_s_set_logLevel);
            Utils.RegisterFunc(L, -1, "requestAttributionCallback", (XLua.LuaDLL.lua_CSFunction)_s_set_requestAttributionCallback);
            Utils.RegisterFunc(L, -1, "attributionChangeEvent", (XLua.LuaDLL.lua_CSFunction)_s_set_attributionChangeEvent);
            Utils.RegisterFunc(L, -1, "intelligentConsentManagement", (XLua.LuaDLL.lua_CSFunction)_s_set_intelligentConsentManagement);
            Utils.RegisterFunc(L, -1, "consentStatusChangeEvent", (XLua.LuaDLL.lua_CSFunction)_s_set_consentStatusChangeEvent);
            
			// Closes the object phase. The null arguments supply no custom hooks for indexing or
			// assignment.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

            // Makes the type table callable as a constructor through __CreateInstance. It also
            // prepares room for the single static getter and single static setter, which both
            // serve Instance.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 1);
            // Reading MileTro.KochavaMgr.Instance from Lua runs this getter. Unlike the instance
            // getters, it takes no object from slot 1.
            Utils.RegisterFunc(L, -2, "Instance", (XLua.LuaDLL.lua_CSFunction)_g_get_Instance);
            
			
			
            // Writing MileTro.KochavaMgr.Instance = obj from Lua replaces the static value for
            // every Lua and C# reader.
            Utils.RegisterFunc(L, -1, "Instance", (XLua.LuaDLL.lua_CSFunction)_s_set_Instance);
            
			// Closes the class phase. The two Begin/End pairs run one after the other and are not
			// nested.
			Utils.EndClassRegister(type, L, translator);
        }
        
        /// <summary>
        /// The attribute lets native Lua call this static method as a C function under
        /// ahead-of-time compilation. Every callback in the class carries it for the same reason.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the type table, the table itself fills slot 1, so a top of 1
                // means no constructor arguments. MileTro.KochavaMgr() therefore yields a new
                // object. MileTro.KochavaMgr(5) has a top of 2, skips this branch and ends in the
                // invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.KochavaMgr gen_ret = new MileTro.KochavaMgr();
                    // The translator gives Lua a userdata reference to the new object. That single
                    // pushed value is the constructor's result.
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // luaL_error raises a Lua error and does not come back, so the return only
                // satisfies the delegate signature. The message contains the exception's full
                // text, stack trace included.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when the argument count did not match, since every successful path
            // returned above.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.KochavaMgr constructor!");
            
        }
        
        
        /// <summary>
        /// Handles mgr:Init(). Slot 1 holds the receiver and no other slot is read, so extra Lua
        /// arguments are ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Init(System.IntPtr L)
        {
		    // The try covers the whole body, including the receiver lookup, so a bad receiver is
		    // reported the same way as a failure inside Init.
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj fetches the C# object behind slot 1. If that slot holds some other
                // object, the cast throws, and the catch below turns that into a Lua error.
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
            
			    
                    gen_to_be_invoked.Init(  );
                    
                    
                    
                    // Zero results, so from Lua the call returns nothing.
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LogRegister(System.IntPtr L)
        {
		    try {
            
			    // The translator lookup is repeated in every callback because a static callback
			    // receives nothing but L.
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
            
			    
			    // lua_tostring turns a Lua number into its string form and yields null for nil or
			    // other types. A missing argument therefore reaches LogRegister as null instead of
			    // failing here.
			    string _methodID = LuaAPI.lua_tostring(L, 2);
			    // The third slot is passed on as plain text. Nothing in this callback checks that
			    // it holds valid JSON.
			    string _eventDataJsonString = LuaAPI.lua_tostring(L, 3);
			    
                    gen_to_be_invoked.LogRegister( _methodID, _eventDataJsonString );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LogLogin(System.IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
            
			    
			    // Same layout as LogRegister: the receiver, then two strings from slots 2 and 3
			    // with the same number and nil handling.
			    string _methodID = LuaAPI.lua_tostring(L, 2);
			    string _eventDataJsonString = LuaAPI.lua_tostring(L, 3);
			    
                    gen_to_be_invoked.LogLogin( _methodID, _eventDataJsonString );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LogCombat(System.IntPtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
            
			    
			    // lua_toboolean follows Lua truth: only nil and false give false. So 0 or "" gives
			    // true, and an omitted argument gives false.
			    bool _isLog = LuaAPI.lua_toboolean(L, 2);
			    // A nil or non-numeric value in slot 3 reads as 0 rather than raising an error.
			    int _state = LuaAPI.xlua_tointeger(L, 3);
			    string _message = LuaAPI.lua_tostring(L, 4);
			    
                    // Arguments go to LogCombat in the order they were read, matching the Lua call
                    // mgr:LogCombat(flag, state, text).
                    gen_to_be_invoked.LogCombat( _isLog, _state, _message );
                    
                    
                    
                    return 0;
            } catch (System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// Static getter for the shared Instance. It reads no slot and pushes the current value
        /// through the translator, so the object Lua gets is the same one that C# sees.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.KochavaMgr.Instance);
			    
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // The return sits after the try, so it is reached only once the push has completed. A
            // successful read always gives Lua exactly one value.
            return 1;
        }
        
        /// <summary>
        /// String getters push the field with lua_pushstring, so Lua receives a string value.
        /// Changing it in Lua does not write back to the field, because writes go only through the
        /// matching setter. The other appGUID getters and kochavaPartnerName follow this same
        /// pattern.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_appGUID_UnityEditor(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.appGUID_UnityEditor);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // One value was pushed, so one result is reported.
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_appGUID_iOS(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.appGUID_iOS);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_appGUID_Android(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.appGUID_Android);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_appGUID_WindowsPC(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.appGUID_WindowsPC);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_appGUID_MacOS(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.appGUID_MacOS);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_appGUID_Linux(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.appGUID_Linux);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_appGUID_WebGL(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.appGUID_WebGL);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_kochavaPartnerName(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.kochavaPartnerName);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Boolean fields go straight to lua_pushboolean, so Lua sees true or false. The same holds
        /// for requestAttributionCallback and intelligentConsentManagement.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_appAdLimitTracking(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.appAdLimitTracking);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// logLevel is a Kochava.DebugLogLevel, so it is pushed through translator.Push rather than
        /// as a Lua primitive. Its setter reads it back with translator.Get for the same type.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_logLevel(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.logLevel);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_requestAttributionCallback(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.requestAttributionCallback);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// AttributionChangeEvent is a delegate type, so the stored value goes through
        /// translator.Push. consentStatusChangeEvent below is handled the same way.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_attributionChangeEvent(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.attributionChangeEvent);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_intelligentConsentManagement(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                LuaAPI.lua_pushboolean(L, gen_to_be_invoked.intelligentConsentManagement);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_consentStatusChangeEvent(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.consentStatusChangeEvent);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Static setter, so the new value sits in slot 1 rather than slot 2, since there is no
        /// receiver to skip. GetObject converts the value with KochavaMgr as the target type before
        /// the cast.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Instance(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.KochavaMgr.Instance = (MileTro.KochavaMgr)translator.GetObject(L, 1, typeof(MileTro.KochavaMgr));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Instance setters read the object from slot 1 and the new value from slot 2. Through
        /// lua_tostring, mgr.appGUID_UnityEditor = 42 stores "42", while nil or a table stores
        /// null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_appGUID_UnityEditor(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.appGUID_UnityEditor = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_appGUID_iOS(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.appGUID_iOS = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_appGUID_Android(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.appGUID_Android = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_appGUID_WindowsPC(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.appGUID_WindowsPC = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_appGUID_MacOS(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.appGUID_MacOS = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_appGUID_Linux(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.appGUID_Linux = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_appGUID_WebGL(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.appGUID_WebGL = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_kochavaPartnerName(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                // Same conversion as the appGUID setters: a number is stored as its text, and nil
                // is stored as null.
                gen_to_be_invoked.kochavaPartnerName = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Only nil or false store false. mgr.appAdLimitTracking = 0 stores true, which differs
        /// from C-style truth.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_appAdLimitTracking(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.appAdLimitTracking = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_logLevel(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                // The value is converted into a local before it is assigned. If translator.Get
                // throws on a value it cannot turn into the enum, logLevel keeps its old value.
                Kochava.DebugLogLevel gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.logLevel = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_requestAttributionCallback(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                // Same Lua truth rule as appAdLimitTracking: any value other than nil or false
                // stores true.
                gen_to_be_invoked.requestAttributionCallback = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_attributionChangeEvent(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to the AttributionChangeEvent delegate type by the
                // translator. The field is then set with plain assignment, not +=, so each write
                // from Lua replaces the stored delegate instead of adding a second handler.
                MileTro.KochavaMgr.AttributionChangeEvent gen_value = (MileTro.KochavaMgr.AttributionChangeEvent)translator.GetObject(L, 2, typeof(MileTro.KochavaMgr.AttributionChangeEvent));
				// Conversion and assignment are separate steps, so a conversion that throws leaves
				// the previous delegate in place.
				gen_to_be_invoked.attributionChangeEvent = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_intelligentConsentManagement(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                // Boolean read with Lua truth, so an omitted value stores false.
                gen_to_be_invoked.intelligentConsentManagement = LuaAPI.lua_toboolean(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_consentStatusChangeEvent(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.KochavaMgr gen_to_be_invoked = (MileTro.KochavaMgr)translator.FastGetCSObj(L, 1);
                // Converts to ConsentStatusChangeEvent the same way as the attribution setter. The
                // stored delegate is replaced, not extended, and changes only after the conversion
                // succeeds.
                MileTro.KochavaMgr.ConsentStatusChangeEvent gen_value = (MileTro.KochavaMgr.ConsentStatusChangeEvent)translator.GetObject(L, 2, typeof(MileTro.KochavaMgr.ConsentStatusChangeEvent));
				gen_to_be_invoked.consentStatusChangeEvent = gen_value;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
