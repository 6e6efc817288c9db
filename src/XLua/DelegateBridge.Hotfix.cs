// xLua generated code (hotfix part of DelegateBridge): the __Gen_Delegate_ImpN that the __Hotfix fields of DlgUtil, AsynReLoginRequest and CombatMopupDlg call.
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Passes an object and an int to the wrapped Lua function and drops whatever it returns.
        /// The only thing that comes back to C# is an exception when the Lua call fails.
        /// </summary>
        public void __Gen_Delegate_Imp41(object p0, int p1)
        {
            // Every method in this class locks the same luaEnv.luaEnvLock. This stops two threads
            // from interleaving their pushes, calls and pops on the one shared rawL stack. The
            // lock must also cover result reading, because a result slot is valid only until the
            // stack is reset.
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                // load_error_func pushes the handler stored under errorFuncRef and returns its
                // stack index, so everything this call adds sits above it. Example: with 3 values
                // already on the stack, errFunc is 4, the Lua function lands at 5, p0 at 6 and p1
                // at 7. That makes errFunc - 1, here 3, the height to restore afterwards.
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // Pushes the Lua function this bridge wraps, found through luaReference. Values
                // pushed after it become its parameters in push order, so p0 arrives as the first
                // Lua parameter and p1 as the second.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                // The two counts are the number of arguments and the number of results. The 2 must
                // equal the pushes above; with a smaller count a different stack slot would be
                // called as the function. Asking for 0 results makes Lua discard any return
                // values.
                var err = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                // A nonzero status means the Lua function raised an error, which was routed
                // through errFunc. The settop below is not reached on this path, so the index
                // passed here is the only stack height the error path receives. The lock is still
                // released as the exception leaves the lock block.
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Pops the handler and anything pcall left, back to the height from before this
                // method ran. Without this, every call would leave values behind and the shared
                // stack would grow.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same call shape as the object/int variant, except the second argument is a Vector3.
        /// </summary>
        public void __Gen_Delegate_Imp42(object p0, UnityEngine.Vector3 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The Vector3 goes through the translator's dedicated PushUnityEngineVector3
                // instead of the general PushAny path used for p0.
                translator.PushUnityEngineVector3(L, p1);
                
                var err = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its single result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp44(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // Asking for exactly 1 result makes Lua pad a missing return value with nil and
                // drop any extras. Either way, exactly one slot above errFunc is filled.
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // After pcall the result occupies errFunc + 1, the slot the function itself held,
                // because pcall replaces the function and its arguments with the results.
                // lua_tostring also accepts a Lua number, which the C API turns into its string
                // form. The read has to come before the settop, which discards this slot.
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Returns the Lua result as a bool, using Lua truthiness rather than C# rules.
        /// </summary>
        public bool __Gen_Delegate_Imp45(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Under Lua truthiness only nil and false read as false. A Lua function returning
                // 0 or an empty string therefore yields true here, and one that returns nothing
                // yields false through the nil padding.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with one object and returns its single result read as an integer.
        /// </summary>
        public int __Gen_Delegate_Imp96(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result index does not depend on how many arguments were pushed. With errFunc
                // 4, the object argument sat at 6 before the call, yet the result is read from 5.
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects and an int, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp103(object p0, object p1, object p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // The 4 matches the four pushes above: three through PushAny and one
                // xlua_pushinteger. Adding or removing a parameter means changing both the pushes
                // and this count.
                var err = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Gets an IEnumerator back from the Lua function after passing an object and an int.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp114(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject converts the result slot to the requested type and returns it as
                // object, so the cast narrows it to IEnumerator. The type passed to GetObject and
                // the cast target must stay the same type.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// No ObjectTranslator is fetched here. The only argument is an int pushed with
        /// xlua_pushinteger, and the result is read with lua_tostring, so neither step needs the
        /// translator.
        /// </summary>
        public string __Gen_Delegate_Imp173(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an int and returns the Lua result as a bool. Like the other primitive-only
        /// variants, it never touches the translator.
        /// </summary>
        public bool __Gen_Delegate_Imp178(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Returns true for any Lua value other than nil and false. For example, a Lua
                // function that returns the number 0 makes this method return true.
                bool __gen_ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and converts the single Lua result to Swift.Lib.Dbase.
        /// </summary>
        public Swift.Lib.Dbase __Gen_Delegate_Imp216(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read through GetObject with typeof(Swift.Lib.Dbase) and then cast,
                // so the translator does the conversion from the Lua value at errFunc + 1.
                Swift.Lib.Dbase __gen_ret = (Swift.Lib.Dbase)translator.GetObject(L, errFunc + 1, typeof(Swift.Lib.Dbase));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Takes an int and returns an int, using only direct integer pushes and reads on the Lua
        /// stack.
        /// </summary>
        public int __Gen_Delegate_Imp246(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object followed by three ints and discards any Lua result.
        /// </summary>
        public void __Gen_Delegate_Imp253(object p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // Four arguments and zero results: one PushAny and three xlua_pushinteger calls,
                // pushed in the same order as p1, p2 and p3.
                var err = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Converts the Lua result into a List of Swift.Lib.Dbase through the translator.
        /// </summary>
        public System.Collections.Generic.List<Swift.Lib.Dbase> __Gen_Delegate_Imp277(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // typeof names the full generic List type, and the cast matches it exactly.
                // Changing the element type means changing both.
                System.Collections.Generic.List<Swift.Lib.Dbase> __gen_ret = (System.Collections.Generic.List<Swift.Lib.Dbase>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Swift.Lib.Dbase>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes four objects and a bool, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp358(object p0, object p1, object p2, object p3, bool p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                // lua_pushboolean puts p4 on the stack as a Lua boolean, so the Lua side sees true
                // or false rather than a number.
                LuaAPI.lua_pushboolean(L, p4);
                
                var err = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes two objects and converts the result to an array of Swift.Lib.Dbase.
        /// </summary>
        public Swift.Lib.Dbase[] __Gen_Delegate_Imp388(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The array type is requested from GetObject, and the returned object is cast to
                // that same array type.
                Swift.Lib.Dbase[] __gen_ret = (Swift.Lib.Dbase[])translator.GetObject(L, errFunc + 1, typeof(Swift.Lib.Dbase[]));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and three ints, and gets an IEnumerator back.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp532(object p0, int p1, int p2, int p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                
                // Four arguments and one result. The result still lands at errFunc + 1, even
                // though it replaces five stack slots: the function and its four arguments.
                var err = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The parameter order mixes kinds, so the push order below has to follow it exactly:
        /// object, bool, int, int, object.
        /// </summary>
        public void __Gen_Delegate_Imp533(object p0, bool p1, int p2, int p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushboolean(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.xlua_pushinteger(L, p3);
                translator.PushAny(L, p4);
                
                // The 5 counts the PushAny, lua_pushboolean, two xlua_pushinteger and final
                // PushAny calls above. The 0 means no result is read.
                var err = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its result to a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp568()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                // With no arguments the function is the only value above errFunc. With errFunc 4,
                // the function sits at 5 before the call and the result is read from 5 after it.
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int and converts the Lua result to a Sprite through the translator.
        /// </summary>
        public UnityEngine.Sprite __Gen_Delegate_Imp569(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Sprite __gen_ret = (UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int and reads a Color value back from Lua.
        /// </summary>
        public UnityEngine.Color __Gen_Delegate_Imp570(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Color is a struct, so the result is read with the translator's typed Get
                // overload that fills an out variable, not with the object-returning GetObject and
                // a cast.
                UnityEngine.Color __gen_ret; translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two ints and converts the result to Ixvera.Common.CardSkillInfo.
        /// </summary>
        public Ixvera.Common.CardSkillInfo __Gen_Delegate_Imp571(int p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Ixvera.Common.CardSkillInfo __gen_ret = (Ixvera.Common.CardSkillInfo)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Common.CardSkillInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and an int, and returns the Lua result as a string.
        /// </summary>
        public string __Gen_Delegate_Imp572(object p0, object p1, int p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                
                // Three arguments and one result. The string is read from errFunc + 1, like every
                // single-result method here.
                var err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes five primitive values and returns a string. Because no value needs conversion
        /// through the translator, none is fetched.
        /// </summary>
        public string __Gen_Delegate_Imp573(int p0, int p1, int p2, bool p3, int p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.xlua_pushinteger(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                LuaAPI.xlua_pushinteger(L, p4);
                
                // The 5 matches the four xlua_pushinteger calls plus the one lua_pushboolean,
                // pushed in parameter order p0 to p4.
                var err = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                string __gen_ret = LuaAPI.lua_tostring(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and converts the result to a Sprite.
        /// </summary>
        public UnityEngine.Sprite __Gen_Delegate_Imp574(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Sprite __gen_ret = (UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a bool, pushed as a Lua boolean, and converts the result to a Sprite.
        /// </summary>
        public UnityEngine.Sprite __Gen_Delegate_Imp575(bool p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.lua_pushboolean(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Sprite __gen_ret = (UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a Vector3 and two objects, and reads a Vector2 back from Lua.
        /// </summary>
        public UnityEngine.Vector2 __Gen_Delegate_Imp576(UnityEngine.Vector3 p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The Vector3 goes first through the dedicated push, followed by the two objects
                // through PushAny, matching parameter order.
                translator.PushUnityEngineVector3(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                var err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Vector2 is a struct, so it is read through the typed out overload of Get. The
                // value must be read before the settop below removes the slot.
                UnityEngine.Vector2 __gen_ret; translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and converts the result to a UnityEngine.Canvas.
        /// </summary>
        public UnityEngine.Canvas __Gen_Delegate_Imp577(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Canvas __gen_ret = (UnityEngine.Canvas)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Canvas));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// The Lua function returns two values: the first becomes the return value and the second
        /// is written to the out parameter p1.
        /// </summary>
        public int __Gen_Delegate_Imp578(object p0, out int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                // Two results are requested, so pcall leaves exactly two slots, padding with nil
                // if Lua returns fewer. With errFunc 4, the return value is at 5 and p1's value at
                // 6.
                var err = LuaAPI.lua_pcall(L, 1, 2, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                int __gen_ret = LuaAPI.xlua_tointeger(L, errFunc + 1);
                // p1 is assigned before the settop, while errFunc + 2 is still on the stack. When
                // pcall fails, the exception above leaves p1 unassigned, which C# allows because
                // the method does not return normally.
                p1 = LuaAPI.xlua_tointeger(L, errFunc + 2);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an Ixvera.Common.PropertyType and converts the result to a Sprite.
        /// </summary>
        public UnityEngine.Sprite __Gen_Delegate_Imp579(Ixvera.Common.PropertyType p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // The PropertyType argument goes through the translator's
                // PushMerCommonPropertyType rather than PushAny.
                translator.PushMerCommonPropertyType(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Sprite __gen_ret = (UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int followed by an object, in that order, and converts the result to a Sprite.
        /// </summary>
        public UnityEngine.Sprite __Gen_Delegate_Imp580(int p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                translator.PushAny(L, p1);
                
                var err = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Sprite __gen_ret = (UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Calls the Lua function with no arguments and converts its result to a Sprite. The
        /// translator is fetched only for the GetObject read.
        /// </summary>
        public UnityEngine.Sprite __Gen_Delegate_Imp581()
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                
                var err = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Sprite __gen_ret = (UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects and converts the result to a Sprite.
        /// </summary>
        public UnityEngine.Sprite __Gen_Delegate_Imp582(object p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                
                var err = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.Sprite __gen_ret = (UnityEngine.Sprite)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Sprite));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an object and reads a Color32 struct back from Lua.
        /// </summary>
        public UnityEngine.Color32 __Gen_Delegate_Imp583(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Like the Color and Vector2 reads, this uses the typed out overload of Get for a
                // value type.
                UnityEngine.Color32 __gen_ret; translator.Get(L, errFunc + 1, out __gen_ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes an int and converts the Lua result to Ixvera.Common.ShopInfo through GetObject
        /// and a matching cast.
        /// </summary>
        public Ixvera.Common.ShopInfo __Gen_Delegate_Imp584(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                var L = luaEnv.rawL;
                var errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                
                var err = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (err != 0) luaEnv.ThrowExceptionFromError(errFunc - 1);
                Ixvera.Common.ShopInfo __gen_ret = (Ixvera.Common.ShopInfo)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Common.ShopInfo));
                LuaAPI.lua_settop(L, errFunc - 1);
                return __gen_ret;
            }
        }
    }
}
