/*
 * Exposes MileTro.GameSession to Lua through xLua. __Register binds each Lua-visible name to one
 * of the static callbacks below: instance methods, two instance fields, a constructor, one static
 * function and eleven static fields. Each callback takes the Lua state L, finds the shared
 * ObjectTranslator for that state, reads its arguments off the Lua stack, calls the matching
 * GameSession member and pushes any result back. Overloaded methods are chosen by argument count
 * and Lua type, trying the longest form first. Any C# exception is caught and raised as a Lua
 * error, so __Register must run before Lua code touches these names.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Holds only static members, so nothing here keeps per-call state; every callback rebuilds
    /// what it needs from the Lua state handle it is given.
    /// </summary>
    public class MileTroGameSessionWrap 
    {
        /// <summary>
        /// Builds the Lua-side type in two passes. The object pass covers what a GameSession
        /// instance offers, and the class pass covers what the type table offers. The indexes given
        /// to RegisterFunc are relative to the tables that the matching Begin call leaves on top of
        /// the stack.
        /// </summary>
        static public void  __Register(System.IntPtr L)
        {
			// The translator is looked up per Lua state, so a wrapper registered in one state
			// never uses another state's object cache.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.GameSession); 
            // The numbers give the metatable, method, getter and setter table sizes, here 0
            // metamethods, 10 methods, 2 getters and 2 setters. The last argument, -1, is passed
            // through as the type id argument.
            Utils.BeginObjectRegister(type, L, translator, 0, 10, 2, 2, -1);
            
			// Index -3 is the method table left by BeginObjectRegister. Each name here becomes
			// callable on an instance with colon syntax, which puts the instance in stack slot 1.
			Utils.RegisterFunc(L, -3, "Dispose", _m_Dispose);
			Utils.RegisterFunc(L, -3, "DebugDestoryCurClient", _m_DebugDestoryCurClient);
			Utils.RegisterFunc(L, -3, "Post", _m_Post);
			Utils.RegisterFunc(L, -3, "PostGMCommand", _m_PostGMCommand);
			Utils.RegisterFunc(L, -3, "SendAsyn", _m_SendAsyn);
			Utils.RegisterFunc(L, -3, "ResendRequest", _m_ResendRequest);
			Utils.RegisterFunc(L, -3, "SendGMAsyn", _m_SendGMAsyn);
			Utils.RegisterFunc(L, -3, "CommandProcessedByServer", _m_CommandProcessedByServer);
			Utils.RegisterFunc(L, -3, "LastCommandProcessedByServer", _m_LastCommandProcessedByServer);
			Utils.RegisterFunc(L, -3, "BackToLogin", _m_BackToLogin);
			// Index -2 is the getter table. Reading obj.disposeDesc or obj.cmdCookie from Lua runs
			// these callbacks instead of looking up a method.
			Utils.RegisterFunc(L, -2, "disposeDesc", _g_get_disposeDesc);
			Utils.RegisterFunc(L, -2, "cmdCookie", _g_get_cmdCookie);
			
			// Index -1 is the setter table, so assigning to these two fields from Lua goes through
			// the _s_set_ callbacks.
			Utils.RegisterFunc(L, -1, "disposeDesc", _s_set_disposeDesc);
			Utils.RegisterFunc(L, -1, "cmdCookie", _s_set_cmdCookie);
			
			// Closes the object pass. The five nulls mean no extra metamethods, methods, getters,
			// setters or lookup functions are supplied beyond those registered above.
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // __CreateInstance becomes the constructor reached by calling the type table. The
            // counts size the class table, its static getter table and its static setter table,
            // which hold 11 entries each.
            Utils.BeginClassRegister(type, L, __CreateInstance, 2, 11, 11);
			// Index -4 is the class table itself, so WaitingNetwork is called as a plain static
			// function on the type, without a self argument.
			Utils.RegisterFunc(L, -4, "WaitingNetwork", _m_WaitingNetwork_xlua_st_);			
			// Static getters go to index -2 of the class pass. Unlike instance getters, they read
			// MileTro.GameSession statics and never look at a self argument.
			Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
			Utils.RegisterFunc(L, -2, "onSendAsynEvent", _g_get_onSendAsynEvent);
			Utils.RegisterFunc(L, -2, "onReceivedResponse", _g_get_onReceivedResponse);
			Utils.RegisterFunc(L, -2, "onSendAsynWaitEvt", _g_get_onSendAsynWaitEvt);
			Utils.RegisterFunc(L, -2, "onSendAsynWaitEndEvt", _g_get_onSendAsynWaitEndEvt);
			Utils.RegisterFunc(L, -2, "onEvStartRelogin", _g_get_onEvStartRelogin);
			Utils.RegisterFunc(L, -2, "onEvEndRelogin", _g_get_onEvEndRelogin);
			Utils.RegisterFunc(L, -2, "onEvEndReloginSucc", _g_get_onEvEndReloginSucc);
			Utils.RegisterFunc(L, -2, "onEvStartDisposePlayer", _g_get_onEvStartDisposePlayer);
			Utils.RegisterFunc(L, -2, "onEvEndDisposePlayer", _g_get_onEvEndDisposePlayer);
			Utils.RegisterFunc(L, -2, "onEvBackToLogin", _g_get_onEvBackToLogin);
			
			// Static setters take the new value from stack slot 1, because no instance occupies
			// that slot when a static field is assigned.
			Utils.RegisterFunc(L, -1, "Instance", _s_set_Instance);
			Utils.RegisterFunc(L, -1, "onSendAsynEvent", _s_set_onSendAsynEvent);
			Utils.RegisterFunc(L, -1, "onReceivedResponse", _s_set_onReceivedResponse);
			Utils.RegisterFunc(L, -1, "onSendAsynWaitEvt", _s_set_onSendAsynWaitEvt);
			Utils.RegisterFunc(L, -1, "onSendAsynWaitEndEvt", _s_set_onSendAsynWaitEndEvt);
			Utils.RegisterFunc(L, -1, "onEvStartRelogin", _s_set_onEvStartRelogin);
			Utils.RegisterFunc(L, -1, "onEvEndRelogin", _s_set_onEvEndRelogin);
			Utils.RegisterFunc(L, -1, "onEvEndReloginSucc", _s_set_onEvEndReloginSucc);
			Utils.RegisterFunc(L, -1, "onEvStartDisposePlayer", _s_set_onEvStartDisposePlayer);
			Utils.RegisterFunc(L, -1, "onEvEndDisposePlayer", _s_set_onEvEndDisposePlayer);
			Utils.RegisterFunc(L, -1, "onEvBackToLogin", _s_set_onEvBackToLogin);
            Utils.EndClassRegister(type, L, translator);
        }
        
		
        /// <summary>
        /// The attribute lets AOT builds hand this static method to native Lua as a C function. The
        /// constructor accepts exactly two stack slots: the value the call was made on, which Lua
        /// passes first to a __call handler, and an RpcClient in slot 2. Any other shape falls
        /// through to the "invalid arguments" error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                // Both the count and the type must match. A call with a wrong or extra argument
                // skips this branch entirely rather than being partly converted.
                if(LuaAPI.lua_gettop(L) == 2 && translator.Assignable<MileTro.RpcClient>(L, 2))
                {
                    MileTro.RpcClient arg0 = (MileTro.RpcClient)translator.GetObject(L, 2, typeof(MileTro.RpcClient));
                    
                    // The new session is pushed as userdata, and returning 1 tells Lua that
                    // exactly one result is on the stack.
                    MileTro.GameSession gen_ret = new MileTro.GameSession(arg0);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                // Wraps the exception's full text, including its stack trace, so the Lua side sees
                // where the C# code failed.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached only when no signature matched. No exception was thrown in that case, so the
            // message names the constructor rather than a C# error.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.GameSession constructor!");
        }
        
        /// <summary>
        /// Takes only self from slot 1 and returns no values to Lua. Extra arguments are not
        /// checked and are simply ignored.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Dispose(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // FastGetCSObj maps the userdata in slot 1 back to its C# object. A
			    // non-GameSession self makes the cast throw, and a null one makes the call throw;
			    // either way the catch block reports it.
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.Dispose(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Like Dispose, this forwards a zero-argument call on self and returns nothing, so any
        /// return value the C# side might have would not reach Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DebugDestoryCurClient(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
            
            
                
                {
                    
                    gen_to_be_invoked.DebugDestoryCurClient(  );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Three overloads of Post are tried from the longest to the shortest: code, content,
        /// callback and timeout; then code, content and callback; then code and content. The first
        /// branch whose count and types all match wins. Each branch returns 0, so Post yields
        /// nothing in Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Post(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
            
            
            
                
                // The top index counts every stack slot including self, so a Lua call obj:Post(c,
                // d) gives 3.
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // Slots 2 and 5 must be Lua numbers, and slots 3 and 4 must be accepted by the
                // translator as Dbase and RpcRequestCallback. Only when all five checks hold is
                // the four-argument Post called.
                if(gen_param_count == 5&& ((LuaTypes)(LuaAPI.lua_type(L, 2)) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)&& ((LuaTypes)(LuaAPI.lua_type(L, 5)) == LuaTypes.LUA_TNUMBER)) 
                {
                    // The integer is narrowed to ushort without a range check, keeping only the
                    // low 16 bits. For example, 65537 becomes 1 and -1 becomes 65535.
                    ushort _code = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    Swift.Lib.Dbase _content = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    // GetDelegate turns the Lua value in slot 4 into an RpcRequestCallback, so the
                    // C# side can later call back into Lua.
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    // This timeout is read as a 32-bit int, unlike SendAsyn, which reads its
                    // timeout as a 64-bit long.
                    int _requestTimeout = LuaAPI.xlua_tointeger(L, 5);
                    
                    gen_to_be_invoked.Post( _code, _content, _callback, _requestTimeout );
                    
                    
                    
                    return 0;
                }
                // A four-slot call omits the timeout, so the overload with three parameters runs.
                if(gen_param_count == 4&& ((LuaTypes)(LuaAPI.lua_type(L, 2)) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)) 
                {
                    ushort _code = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    Swift.Lib.Dbase _content = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    
                    gen_to_be_invoked.Post( _code, _content, _callback );
                    
                    
                    
                    return 0;
                }
                // With three slots only code and content are passed on, and no callback is
                // registered for this post.
                if(gen_param_count == 3&& ((LuaTypes)(LuaAPI.lua_type(L, 2)) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<Swift.Lib.Dbase>(L, 3)) 
                {
                    ushort _code = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    Swift.Lib.Dbase _content = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    
                    gen_to_be_invoked.Post( _code, _content );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Reached when the count is not 3, 4 or 5, or when a type check failed in every
            // branch. For example, a string code in slot 2 ends up here.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.GameSession.Post!");
            
        }
        
        /// <summary>
        /// Mirrors Post, but the first argument is a command string instead of a numeric code.
        /// Overloads with 5, 4 and 3 stack slots are tried in that order, and none returns a value
        /// to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_PostGMCommand(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
            
            
            
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // Slot 2 may be nil as well as a string, so a nil command still matches and
                // reaches PostGMCommand. Slot 5 must be a plain Lua number.
                if(gen_param_count == 5&& (LuaTypes.LUA_TNIL == LuaAPI.lua_type(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)&& ((LuaTypes)(LuaAPI.lua_type(L, 5)) == LuaTypes.LUA_TNUMBER)) 
                {
                    // For nil, the read gives null, so PostGMCommand receives a null command
                    // rather than an empty string.
                    string _cmd = LuaAPI.lua_tostring(L, 2);
                    Swift.Lib.Dbase _commandParams = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    // As in Post, the timeout is narrowed to an int here, while SendGMAsyn reads a
                    // long.
                    int _requestTimeout = LuaAPI.xlua_tointeger(L, 5);
                    
                    gen_to_be_invoked.PostGMCommand( _cmd, _commandParams, _callback, _requestTimeout );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 4&& (LuaTypes.LUA_TNIL == LuaAPI.lua_type(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)) 
                {
                    string _cmd = LuaAPI.lua_tostring(L, 2);
                    Swift.Lib.Dbase _commandParams = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    
                    gen_to_be_invoked.PostGMCommand( _cmd, _commandParams, _callback );
                    
                    
                    
                    return 0;
                }
                if(gen_param_count == 3&& (LuaTypes.LUA_TNIL == LuaAPI.lua_type(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<Swift.Lib.Dbase>(L, 3)) 
                {
                    string _cmd = LuaAPI.lua_tostring(L, 2);
                    Swift.Lib.Dbase _commandParams = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    
                    gen_to_be_invoked.PostGMCommand( _cmd, _commandParams );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.GameSession.PostGMCommand!");
            
        }
        
        /// <summary>
        /// SendAsyn has four overloads, with 7, 6, 5 and 4 stack slots counting self. Each one
        /// returns the GameSession.Request that was created, pushed as a single Lua result. That
        /// object can be handed back to ResendRequest later.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendAsyn(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
            
            
            
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // Slots 5 and 7 must be real Lua booleans, not just truthy values. Slot 6 accepts
                // either a Lua number or xLua's boxed int64, so a 64-bit timeout from Lua is not
                // rejected.
                if(gen_param_count == 7&& ((LuaTypes)(LuaAPI.lua_type(L, 2)) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)&& ((LuaTypes)(LuaAPI.lua_type(L, 5)) == LuaTypes.LUA_TBOOLEAN)&& (((LuaTypes)LuaAPI.lua_type(L, 6)) == LuaTypes.LUA_TNUMBER || LuaAPI.lua_isint64(L, 6))&& ((LuaTypes)(LuaAPI.lua_type(L, 7)) == LuaTypes.LUA_TBOOLEAN)) 
                {
                    ushort _code = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    Swift.Lib.Dbase _content = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    bool _onWaitMain = LuaAPI.lua_toboolean(L, 5);
                    // lua_toint64 reads either number form into a long, so timeouts beyond the int
                    // range survive here, unlike in Post.
                    long _requestTimeout = LuaAPI.lua_toint64(L, 6);
                    bool _canBack = LuaAPI.lua_toboolean(L, 7);
                    
                        // The returned Request is pushed even if it is null, and in that case Lua
                        // receives nil.
                        MileTro.GameSession.Request gen_ret = gen_to_be_invoked.SendAsyn( _code, _content, _callback, _onWaitMain, _requestTimeout, _canBack );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // The six-slot form drops the final boolean, so that value comes from the C#
                // method's own signature.
                if(gen_param_count == 6&& ((LuaTypes)(LuaAPI.lua_type(L, 2)) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)&& ((LuaTypes)(LuaAPI.lua_type(L, 5)) == LuaTypes.LUA_TBOOLEAN)&& (((LuaTypes)LuaAPI.lua_type(L, 6)) == LuaTypes.LUA_TNUMBER || LuaAPI.lua_isint64(L, 6))) 
                {
                    ushort _code = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    Swift.Lib.Dbase _content = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    bool _onWaitMain = LuaAPI.lua_toboolean(L, 5);
                    long _requestTimeout = LuaAPI.lua_toint64(L, 6);
                    
                        MileTro.GameSession.Request gen_ret = gen_to_be_invoked.SendAsyn( _code, _content, _callback, _onWaitMain, _requestTimeout );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // The five-slot form passes only the wait flag in addition to code, content and
                // callback.
                if(gen_param_count == 5&& ((LuaTypes)(LuaAPI.lua_type(L, 2)) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)&& ((LuaTypes)(LuaAPI.lua_type(L, 5)) == LuaTypes.LUA_TBOOLEAN)) 
                {
                    ushort _code = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    Swift.Lib.Dbase _content = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    bool _onWaitMain = LuaAPI.lua_toboolean(L, 5);
                    
                        MileTro.GameSession.Request gen_ret = gen_to_be_invoked.SendAsyn( _code, _content, _callback, _onWaitMain );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                // The shortest form needs a callback. A call with just code and content matches
                // none of these branches and falls through to the error below.
                if(gen_param_count == 4&& ((LuaTypes)(LuaAPI.lua_type(L, 2)) == LuaTypes.LUA_TNUMBER)&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)) 
                {
                    ushort _code = (ushort)LuaAPI.xlua_tointeger(L, 2);
                    Swift.Lib.Dbase _content = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    
                        MileTro.GameSession.Request gen_ret = gen_to_be_invoked.SendAsyn( _code, _content, _callback );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Raised when no overload matched. For example, passing 1 instead of true in slot 5
            // fails the boolean check in every branch that uses it.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.GameSession.SendAsyn!");
            
        }
        
        /// <summary>
        /// Has a single signature, so it skips any count or type check. It reads self and slot 2,
        /// then returns whatever Request ResendRequest gives back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_ResendRequest(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 to the Request type. A value that is not a Request,
                // typically one earlier returned by SendAsyn or SendGMAsyn, is handled by the
                // translator and any exception it throws is caught below.
                MileTro.GameSession.Request _request = (MileTro.GameSession.Request)translator.GetObject(L, 2, typeof(MileTro.GameSession.Request));
            
                
                {
                    
                        MileTro.GameSession.Request gen_ret = gen_to_be_invoked.ResendRequest( _request );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// SendGMAsyn is the string-command counterpart of SendAsyn. It has a five-slot form with a
        /// timeout and a four-slot form without one, and both return the created Request to Lua.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_SendGMAsyn(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
            
            
            
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // Unlike PostGMCommand, slot 5 here may also be an int64 value, because the
                // timeout is read as a long.
                if(gen_param_count == 5&& (LuaTypes.LUA_TNIL == LuaAPI.lua_type(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)&& (LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 5) || LuaAPI.lua_isint64(L, 5))) 
                {
                    string _cmd = LuaAPI.lua_tostring(L, 2);
                    Swift.Lib.Dbase _commandParams = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    // A Lua number or a boxed int64 both become a long here. For example, 30000
                    // passes through unchanged.
                    long _requestTimeout = LuaAPI.lua_toint64(L, 5);
                    
                        MileTro.GameSession.Request gen_ret = gen_to_be_invoked.SendGMAsyn( _cmd, _commandParams, _callback, _requestTimeout );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                if(gen_param_count == 4&& (LuaTypes.LUA_TNIL == LuaAPI.lua_type(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& translator.Assignable<Swift.Lib.Dbase>(L, 3)&& translator.Assignable<MileTro.RpcRequestCallback>(L, 4)) 
                {
                    string _cmd = LuaAPI.lua_tostring(L, 2);
                    Swift.Lib.Dbase _commandParams = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    MileTro.RpcRequestCallback _callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 4);
                    
                        MileTro.GameSession.Request gen_ret = gen_to_be_invoked.SendGMAsyn( _cmd, _commandParams, _callback );
                        translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.GameSession.SendGMAsyn!");
            
        }
        
        /// <summary>
        /// Takes an id from slot 2 and returns one Lua boolean. No count or type check is made
        /// first, so a non-number id is converted by xlua_tointeger as it stands.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CommandProcessedByServer(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
                // The id is read as a 32-bit int before CommandProcessedByServer is asked about
                // it.
                int _id = LuaAPI.xlua_tointeger(L, 2);
            
                
                {
                    
                        bool gen_ret = gen_to_be_invoked.CommandProcessedByServer( _id );
                        // The C# bool becomes a Lua boolean, so Lua code can branch on it
                        // directly.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// A zero-argument query on self that returns a single Lua boolean, the same way
        /// CommandProcessedByServer does.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_LastCommandProcessedByServer(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
            
                
                {
                    
                        bool gen_ret = gen_to_be_invoked.LastCommandProcessedByServer(  );
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Two overloads are tried: reason and timeout first, then reason alone. Both return
        /// nothing to Lua. A call with only self, or with more than three slots, fails with the
        /// "invalid arguments" error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_BackToLogin(System.IntPtr L)
        {
        
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
            
            
            
                
                int gen_param_count = LuaAPI.lua_gettop(L);
                
                // The reason may be nil or a string, but the timeout must be a Lua number. A
                // string timeout such as "5" therefore does not match this branch or the next one.
                if(gen_param_count == 3&& (LuaTypes.LUA_TNIL == LuaAPI.lua_type(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 3)) 
                {
                    string _strReason = LuaAPI.lua_tostring(L, 2);
                    int _toLoginTimeout = LuaAPI.xlua_tointeger(L, 3);
                    
                    gen_to_be_invoked.BackToLogin( _strReason, _toLoginTimeout );
                    
                    
                    
                    return 0;
                }
                // With only a reason supplied, the timeout argument is left to the C# method's own
                // signature.
                if(gen_param_count == 2&& (LuaTypes.LUA_TNIL == LuaAPI.lua_type(L, 2) || LuaTypes.LUA_TSTRING == LuaAPI.lua_type(L, 2))) 
                {
                    string _strReason = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.BackToLogin( _strReason );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.GameSession.BackToLogin!");
            
        }
        
        
        /// <summary>
        /// Static function, so slot 1 holds the flag itself, not a GameSession. It is not called on
        /// an instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_WaitingNetwork_xlua_st_(System.IntPtr L)
        {
            try
            {
                
            
                
                    // No type check is made, so Lua truthiness decides the value. Nil or a missing
                    // argument gives false, and any value other than nil or false, including 0,
                    // gives true.
                    bool _enable = LuaAPI.lua_toboolean(L, 1);
                    
                    MileTro.GameSession.WaitingNetwork( _enable );
                    
                    
                    
                    return 0;
            }
            catch(System.Exception gen_e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        /// <summary>
        /// Pushes the static Instance. When it is unset, Lua receives nil rather than an error.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_Instance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.Instance);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Instance getter: self comes from slot 1, and one string result is returned.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_disposeDesc(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
                // A null disposeDesc is pushed as nil.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.disposeDesc);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes the current static delegate object itself, not a copy of what it subscribes to.
        /// This getter and the next ten all follow this pattern for their own static fields.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onSendAsynEvent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onSendAsynEvent);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onReceivedResponse(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onReceivedResponse);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onSendAsynWaitEvt(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onSendAsynWaitEvt);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onSendAsynWaitEndEvt(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onSendAsynWaitEndEvt);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onEvStartRelogin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onEvStartRelogin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onEvEndRelogin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onEvEndRelogin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onEvEndReloginSucc(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onEvEndReloginSucc);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onEvStartDisposePlayer(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onEvStartDisposePlayer);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onEvEndDisposePlayer(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onEvEndDisposePlayer);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_onEvBackToLogin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                translator.Push(L, MileTro.GameSession.onEvBackToLogin);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Pushes cmdCookie as a Lua integer, and the setter below writes back through the same
        /// integer conversion.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_cmdCookie(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.cmdCookie);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        /// <summary>
        /// Static setter: the new value is taken from slot 1 and converted to GameSession, then it
        /// replaces the shared Instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_Instance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.Instance = (MileTro.GameSession)translator.GetObject(L, 1, typeof(MileTro.GameSession));
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Replaces disposeDesc with the string in slot 2, and a nil value is stored as null.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_disposeDesc(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.disposeDesc = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Plain assignment, so any delegate stored earlier is replaced, not combined. The Lua
        /// function must accept one Dbase argument to match Action&lt;Dbase&gt;. onReceivedResponse
        /// below uses the same shape.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onSendAsynEvent(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.onSendAsynEvent = translator.GetDelegate<System.Action<Swift.Lib.Dbase>>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onReceivedResponse(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.onReceivedResponse = translator.GetDelegate<System.Action<Swift.Lib.Dbase>>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onSendAsynWaitEvt(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // These no-argument events are converted to plain Action. The same conversion is
                // used by the relogin and dispose-player setters that follow.
                MileTro.GameSession.onSendAsynWaitEvt = translator.GetDelegate<System.Action>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onSendAsynWaitEndEvt(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.onSendAsynWaitEndEvt = translator.GetDelegate<System.Action>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onEvStartRelogin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.onEvStartRelogin = translator.GetDelegate<System.Action>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onEvEndRelogin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.onEvEndRelogin = translator.GetDelegate<System.Action>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onEvEndReloginSucc(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.onEvEndReloginSucc = translator.GetDelegate<System.Action>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onEvStartDisposePlayer(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.onEvStartDisposePlayer = translator.GetDelegate<System.Action>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onEvEndDisposePlayer(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.GameSession.onEvEndDisposePlayer = translator.GetDelegate<System.Action>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_onEvBackToLogin(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // This is the only static event typed Action<string>, so the Lua handler receives
                // one string argument.
                MileTro.GameSession.onEvBackToLogin = translator.GetDelegate<System.Action<string>>(L, 1);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        /// <summary>
        /// Self is in slot 1 and the new value in slot 2. The value is read with xlua_tointeger, so
        /// it is stored as a 32-bit integer.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_cmdCookie(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.GameSession gen_to_be_invoked = (MileTro.GameSession)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.cmdCookie = LuaAPI.xlua_tointeger(L, 2);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
