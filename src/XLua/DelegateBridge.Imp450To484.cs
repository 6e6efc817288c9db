/*
 * Each method calls one Lua function, held by reference in luaReference, through a fixed C#
 * signature. It takes the Lua environment's lock, pushes an error handler, then the function and
 * the C# arguments onto the Lua stack, and runs a protected call. It then converts the single
 * result, if there is one, back to the declared C# type and pops the stack back to its starting
 * height. All methods share one Lua state (luaEnv.rawL), its translator and luaEnvLock, so calls
 * from different threads run one at a time. The methods differ only in argument count, the push
 * routine each argument type uses, and how the result is read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace XLua {
    public partial class DelegateBridge : DelegateBridgeBase {
        /// <summary>
        /// Calls the referenced Lua function with (object, int, object) and returns its one result
        /// as a string. Every method below follows the same lock, push, call, check, read and reset
        /// sequence, so the stack arithmetic explained inside this method applies to all of them.
        /// </summary>
        public string __Gen_Delegate_Imp450(System.Object p0, System.Int32 p1, System.Object p2) {
            // Every method locks the same luaEnvLock because the Lua stack is one shared buffer,
            // and interleaved pushes from two threads would mix their arguments. A C# lock can be
            // re-entered by the thread that holds it, so a Lua function that calls back into C#
            // and reaches another of these methods on the same thread does not deadlock.
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                // load_error_func pushes the error handler registered under errorFuncRef and
                // returns the stack index where it now sits. Every later index is relative to
                // errFunc. For example, with 2 values already on the stack, the handler lands at
                // 3, the function at 4, and p0, p1 and p2 at 5, 6 and 7.
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The function must be pushed before its arguments, because lua_pcall expects the
                // callee directly below the values it passes.
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                // Stack order is parameter order, so p0 becomes the Lua function's first
                // parameter. Parameters declared as object go through PushAny.
                translator.PushAny(LuaState, p0);
                // The (int) cast is a no-op for an Int32. It matters only where a narrower type is
                // passed, as in Imp484.
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                translator.PushAny(LuaState, p2);
                // The 3 must equal the number of values pushed after the function; otherwise Lua
                // would take the wrong stack slots as arguments. Asking for 1 result makes Lua pad
                // with nil when the function returns nothing and drop any extra results. errFunc
                // names the slot holding the message handler.
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 1, errFunc);
                // A non-zero status means the Lua function raised an error. The handler's output
                // then sits on the stack in place of a result.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // After a successful call, the function and its arguments are gone and the single
                // result sits where the function was, at errFunc + 1. In the example above that is
                // index 4. Reading it does not pop it.
                string __gen_ret = LuaDLL.Lua.lua_tostring(LuaState, errFunc + 1);
                // This drops the handler and the result, restoring the stack to its height before
                // the call; in the example that is settop(2). Without it, two values would be left
                // on the shared stack after every call.
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        
        /// <summary>
        /// Same layout as Imp450, except the third argument is a bool, which Lua receives as true
        /// or false.
        /// </summary>
        public string __Gen_Delegate_Imp451(System.Object p0, System.Int32 p1, System.Boolean p2) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                // lua_pushboolean gives Lua a native boolean, so the Lua side can test it directly
                // in a condition.
                LuaDLL.Lua.lua_pushboolean(LuaState, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read before the settop below, because once the stack is cut to
                // errFunc - 1, index errFunc + 1 no longer holds it.
                string __gen_ret = LuaDLL.Lua.lua_tostring(LuaState, errFunc + 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes (object, DlgGroup) and expects no result. Because nresults is 0, a successful
        /// call leaves nothing above the handler, and the closing settop only removes the handler
        /// itself.
        /// </summary>
        public  void __Gen_Delegate_Imp452(System.Object p0, MileTro.DlgGroup p1) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                // DlgGroup values go through the translator's own push routine for that type
                // rather than PushAny.
                translator.PushMileTroDlgGroup(LuaState, p1);
                // Two pushed arguments, so 2 here. The 0 means any values the Lua function returns
                // are discarded.
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        
        /// <summary>
        /// Passes two objects and a DlgGroup and returns a GameObject that the translator builds
        /// from the Lua result.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp453(System.Object p0, System.Object p1, MileTro.DlgGroup p2) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushAny(LuaState, p1);
                translator.PushMileTroDlgGroup(LuaState, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // GetObject is asked for a GameObject at errFunc + 1. The explicit cast throws
                // InvalidCastException if it hands back an object of another type; a null
                // reference passes the cast unchanged.
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(LuaState, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and returns a GameObject, read in the same way as Imp453.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp454(System.Object p0, System.Object p1) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushAny(LuaState, p1);
                // With two arguments, the handler is at errFunc, the function at errFunc + 1, and
                // p0 and p1 at errFunc + 2 and errFunc + 3. After the call only the result remains
                // at errFunc + 1.
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                UnityEngine.GameObject __gen_ret = (UnityEngine.GameObject)translator.GetObject(LuaState, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects and returns a DlgLoadRequest, the type nested in DlgMgr, using the
        /// same GetObject-and-cast read as Imp453.
        /// </summary>
        public MileTro.DlgMgr.DlgLoadRequest __Gen_Delegate_Imp455(System.Object p0, System.Object p1, System.Object p2) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushAny(LuaState, p1);
                translator.PushAny(LuaState, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast here carries the same rule: an object of any other type raises
                // InvalidCastException before the stack is reset, so the settop is skipped in that
                // case.
                MileTro.DlgMgr.DlgLoadRequest __gen_ret = (MileTro.DlgMgr.DlgLoadRequest)translator.GetObject(LuaState, errFunc + 1, typeof(MileTro.DlgMgr.DlgLoadRequest));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes three objects and returns a non-generic IEnumerator taken from the Lua result.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp456(System.Object p0, System.Object p1, System.Object p2) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushAny(LuaState, p1);
                translator.PushAny(LuaState, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The cast is to an interface, so any returned object implementing IEnumerator
                // passes, whatever its concrete class.
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(LuaState, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes (object, int) and returns a MailData read with GetObject.
        /// </summary>
        public Ixvera.Gs.MailData __Gen_Delegate_Imp457(System.Object p0, System.Int32 p1) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                // Two values follow the function (p0 and the integer), hence 2 arguments and 1
                // result.
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Ixvera.Gs.MailData __gen_ret = (Ixvera.Gs.MailData)translator.GetObject(LuaState, errFunc + 1, typeof(Ixvera.Gs.MailData));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns an IDictionary keyed by int with Dbase values.
        /// </summary>
        public System.Collections.Generic.IDictionary<System.Int32, Swift.Lib.Dbase> __Gen_Delegate_Imp458(System.Object p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Because the cast targets the generic interface, the type arguments must match
                // exactly. A Dictionary<int, Dbase> passes, while a Dictionary<string, Dbase>
                // raises InvalidCastException.
                System.Collections.Generic.IDictionary<System.Int32, Swift.Lib.Dbase> __gen_ret = (System.Collections.Generic.IDictionary<System.Int32, Swift.Lib.Dbase>)translator.GetObject(LuaState, errFunc + 1, typeof(System.Collections.Generic.IDictionary<System.Int32, Swift.Lib.Dbase>));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Same argument layout as Imp450, (object, int, object), but the result is read as a
        /// MailData object instead of a string.
        /// </summary>
        public Ixvera.Gs.MailData __Gen_Delegate_Imp459(System.Object p0, System.Int32 p1, System.Object p2) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                translator.PushAny(LuaState, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Ixvera.Gs.MailData __gen_ret = (Ixvera.Gs.MailData)translator.GetObject(LuaState, errFunc + 1, typeof(Ixvera.Gs.MailData));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a MapBhr. With a single argument the function sits at
        /// errFunc + 1 and p0 at errFunc + 2.
        /// </summary>
        public MileTro.MapBhr __Gen_Delegate_Imp460(System.Object p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MileTro.MapBhr __gen_ret = (MileTro.MapBhr)translator.GetObject(LuaState, errFunc + 1, typeof(MileTro.MapBhr));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes (object, Vector3, object) and discards any Lua return values.
        /// </summary>
        public  void __Gen_Delegate_Imp461(System.Object p0, UnityEngine.Vector3 p1, System.Object p2) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                // The Vector3 struct goes through the translator's Vector3-specific push routine
                // rather than PushAny.
                translator.PushUnityEngineVector3(LuaState, p1);
                translator.PushAny(LuaState, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes (object, int) and returns a FlagScript read with GetObject.
        /// </summary>
        public MileTro.FlagScript __Gen_Delegate_Imp462(System.Object p0, System.Int32 p1) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MileTro.FlagScript __gen_ret = (MileTro.FlagScript)translator.GetObject(LuaState, errFunc + 1, typeof(MileTro.FlagScript));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns a PlayerData read with GetObject.
        /// </summary>
        public Ixvera.Gs.PlayerData __Gen_Delegate_Imp463(System.Object p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Ixvera.Gs.PlayerData __gen_ret = (Ixvera.Gs.PlayerData)translator.GetObject(LuaState, errFunc + 1, typeof(Ixvera.Gs.PlayerData));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a PlatformType value and returns an int. Unlike the methods above, there is no
        /// leading object argument.
        /// </summary>
        public int __Gen_Delegate_Imp464(cn.sharesdk.unity3d.PlatformType p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                // The enum is pushed through the translator's Push overload picked at compile time
                // for PlatformType, not through PushAny.
                translator.Push(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is read as a Lua integer at errFunc + 1, the slot the function
                // occupied before the call.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(LuaState, errFunc + 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a PlatformType and returns a bool.
        /// </summary>
        public bool __Gen_Delegate_Imp465(cn.sharesdk.unity3d.PlatformType p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.Push(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_toboolean follows Lua truthiness: only nil and false give false. A Lua
                // function returning 0 yields true, and one returning nothing yields false,
                // because the requested single result is padded with nil.
                bool __gen_ret = LuaDLL.Lua.lua_toboolean(LuaState, errFunc + 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes a PlatformType and discards any results. The only thing above errFunc after the
        /// call is therefore nothing, and settop just removes the handler.
        /// </summary>
        public  void __Gen_Delegate_Imp466(cn.sharesdk.unity3d.PlatformType p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.Push(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes a PlatformType and returns a Hashtable read through GetObject and cast. Any other
        /// returned type raises InvalidCastException.
        /// </summary>
        public System.Collections.Hashtable __Gen_Delegate_Imp467(cn.sharesdk.unity3d.PlatformType p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.Push(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.Hashtable __gen_ret = (System.Collections.Hashtable)translator.GetObject(LuaState, errFunc + 1, typeof(System.Collections.Hashtable));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes (object, int, int, object) with no result. The handler is at errFunc, the
        /// function at errFunc + 1, and the four arguments at errFunc + 2 through errFunc + 5.
        /// </summary>
        public  void __Gen_Delegate_Imp468(System.Object p0, System.Int32 p1, System.Int32 p2, System.Object p3) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p2);
                translator.PushAny(LuaState, p3);
                // 4 counts every pushed argument, both integers included. The order p1 then p2 is
                // the order the Lua function sees them in.
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes (object, int, bool, object) with no result. This is the four-argument form of
        /// Imp451's int-then-bool pattern.
        /// </summary>
        public  void __Gen_Delegate_Imp469(System.Object p0, System.Int32 p1, System.Boolean p2, System.Object p3) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                LuaDLL.Lua.lua_pushboolean(LuaState, p2);
                translator.PushAny(LuaState, p3);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one object and returns a PreLoading read with GetObject.
        /// </summary>
        public MileTro.PreLoading __Gen_Delegate_Imp470(System.Object p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MileTro.PreLoading __gen_ret = (MileTro.PreLoading)translator.GetObject(LuaState, errFunc + 1, typeof(MileTro.PreLoading));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes (object, StageType, object) and discards any results.
        /// </summary>
        public  void __Gen_Delegate_Imp471(System.Object p0, MileTro.StageType p1, System.Object p2) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                // StageType values go through the translator's StageType-specific push routine
                // rather than PushAny. The same routine is used wherever StageType appears below.
                translator.PushMileTroStageType(LuaState, p1);
                translator.PushAny(LuaState, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Same as Imp471 with a fourth object argument, so lua_pcall is told 4 arguments.
        /// </summary>
        public  void __Gen_Delegate_Imp472(System.Object p0, MileTro.StageType p1, System.Object p2, System.Object p3) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushMileTroStageType(LuaState, p1);
                translator.PushAny(LuaState, p2);
                translator.PushAny(LuaState, p3);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes (object, StageType) and returns a Stage read with GetObject.
        /// </summary>
        public MileTro.Stage __Gen_Delegate_Imp473(System.Object p0, MileTro.StageType p1) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushMileTroStageType(LuaState, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MileTro.Stage __gen_ret = (MileTro.Stage)translator.GetObject(LuaState, errFunc + 1, typeof(MileTro.Stage));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes (object, StageType) and discards any results. It has the same pushes as Imp473
        /// but asks for 0 results.
        /// </summary>
        public  void __Gen_Delegate_Imp474(System.Object p0, MileTro.StageType p1) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushMileTroStageType(LuaState, p1);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 2, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes (object, bool, object, object) and returns a non-generic IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp475(System.Object p0, System.Boolean p1, System.Object p2, System.Object p3) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                LuaDLL.Lua.lua_pushboolean(LuaState, p1);
                translator.PushAny(LuaState, p2);
                translator.PushAny(LuaState, p3);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 4, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                System.Collections.IEnumerator __gen_ret = (System.Collections.IEnumerator)translator.GetObject(LuaState, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes two objects and a Color, with no result.
        /// </summary>
        public  void __Gen_Delegate_Imp476(System.Object p0, System.Object p1, UnityEngine.Color p2) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushAny(LuaState, p1);
                // The Color struct is pushed through the translator's Color-specific routine
                // rather than PushAny.
                translator.PushUnityEngineColor(LuaState, p2);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one object and returns a value of the delegate type EndAsynLoginRequest.
        /// </summary>
        public MileTro.AsynLoginRequest.EndAsynLoginRequest __Gen_Delegate_Imp477(System.Object p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Because the return type is a delegate, the result is read with GetDelegate<T>
                // for that type instead of GetObject followed by a cast.
                MileTro.AsynLoginRequest.EndAsynLoginRequest __gen_ret = translator.GetDelegate<MileTro.AsynLoginRequest.EndAsynLoginRequest>(LuaState, errFunc + 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes one object and returns an RpcClient read through GetObject and cast.
        /// </summary>
        public MileTro.RpcClient __Gen_Delegate_Imp478(System.Object p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MileTro.RpcClient __gen_ret = (MileTro.RpcClient)translator.GetObject(LuaState, errFunc + 1, typeof(MileTro.RpcClient));
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes (object, int, object, object) and discards any results.
        /// </summary>
        public  void __Gen_Delegate_Imp479(System.Object p0, System.Int32 p1, System.Object p2, System.Object p3) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                translator.PushAny(LuaState, p2);
                translator.PushAny(LuaState, p3);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 4, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes five objects and then an int, with no result.
        /// </summary>
        public  void __Gen_Delegate_Imp480(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Object p4, System.Int32 p5) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushAny(LuaState, p1);
                translator.PushAny(LuaState, p2);
                translator.PushAny(LuaState, p3);
                translator.PushAny(LuaState, p4);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p5);
                // 6 is the five PushAny values plus the integer. The integer is the last parameter
                // on the Lua side.
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes eight arguments, with ints in the fourth and seventh positions, and discards any
        /// results.
        /// </summary>
        public  void __Gen_Delegate_Imp481(System.Object p0, System.Object p1, System.Object p2, System.Int32 p3, System.Object p4, System.Object p5, System.Int32 p6, System.Object p7) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushAny(LuaState, p1);
                translator.PushAny(LuaState, p2);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p3);
                translator.PushAny(LuaState, p4);
                translator.PushAny(LuaState, p5);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p6);
                translator.PushAny(LuaState, p7);
                // 8 must match every argument pushed above. Dropping or adding a push without
                // changing this count would shift which values the Lua function receives.
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 8, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes one object and returns an EndAsynReLoginRequest delegate, read with
        /// GetDelegate&lt;T&gt; as in Imp477.
        /// </summary>
        public MileTro.AsynReLoginRequest.EndAsynReLoginRequest __Gen_Delegate_Imp482(System.Object p0) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                MileTro.AsynReLoginRequest.EndAsynReLoginRequest __gen_ret = translator.GetDelegate<MileTro.AsynReLoginRequest.EndAsynReLoginRequest>(LuaState, errFunc + 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Passes seven arguments, with an int in the fifth position, and discards any results.
        /// </summary>
        public  void __Gen_Delegate_Imp483(System.Object p0, System.Object p1, System.Object p2, System.Object p3, System.Int32 p4, System.Object p5, System.Object p6) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                translator.PushAny(LuaState, p1);
                translator.PushAny(LuaState, p2);
                translator.PushAny(LuaState, p3);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p4);
                translator.PushAny(LuaState, p5);
                translator.PushAny(LuaState, p6);
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 7, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Passes (object, UInt16, object, object, int) and discards any results.
        /// </summary>
        public  void __Gen_Delegate_Imp484(System.Object p0, System.UInt16 p1, System.Object p2, System.Object p3, System.Int32 p4) {
            lock (luaEnv.luaEnvLock) {
                IntPtr LuaState = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(LuaState, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(LuaState, luaReference);
                translator.PushAny(LuaState, p0);
                // The (int) cast widens the UInt16. Every value from 0 to 65535 fits in an int, so
                // none changes; for example, 65535 reaches Lua as 65535.
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p1);
                translator.PushAny(LuaState, p2);
                translator.PushAny(LuaState, p3);
                LuaDLL.Lua.xlua_pushinteger(LuaState, (int)p4);
                // 5 counts p0 through p4, both integers included.
                int __gen_error = LuaDLL.Lua.lua_pcall(LuaState, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(LuaState, errFunc - 1);
            }
        }
    }
}
