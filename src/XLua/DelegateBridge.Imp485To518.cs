/*
 * Each public method lets C# call one Lua function held by this bridge through a fixed signature.
 * It takes the environment's lock and pushes an error handler. It then fetches the function by its
 * registry reference, pushes the C# arguments in order, runs lua_pcall and converts any result
 * back to C#. All methods share the same state: luaEnv's raw state and translator, plus
 * errorFuncRef and luaReference. The handler's stack index, errFunc, anchors every later position:
 * results start at errFunc + 1, and the stack is cut back to errFunc - 1, its height before the
 * call. Results must be read before that final lua_settop, because the truncation discards them.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with four values pushed through PushAny and one int, and expects
        /// no result, so nothing is read back after the error check.
        /// </summary>
        public void __Gen_Delegate_Imp485(object p0, object p1, object p2, object p3, int p4)
        {
            // All calls through this environment take luaEnvLock, so two threads never interleave
            // pushes and pops on the one Lua stack.
            lock (luaEnv.luaEnvLock)
            {
                // rawL is the state whose stack every index below refers to.
                IntPtr L = luaEnv.rawL;
                // load_error_func pushes the handler and returns its stack index. For example,
                // with three values already on the stack, the handler lands at 4, so errFunc is 4
                // and errFunc - 1 is the original height 3.
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                // The target function goes directly above the handler (index 5 in the example),
                // and the arguments must follow it, since lua_pcall finds the function just below
                // its nargs arguments.
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                // The int goes through xlua_pushinteger, so it arrives in Lua as an integer
                // instead of being boxed into object for PushAny.
                LuaAPI.xlua_pushinteger(L, p4);
                // nargs 5 must match the pushes above. With 4, lua_pcall would take p0 as the
                // function to call. With nresults 0, a successful call pops the function and its
                // arguments and leaves the handler on top at errFunc.
                int callResult = LuaAPI.lua_pcall(L, 5, 0, errFunc);
                // A nonzero status means the call raised an error. The error is handed to
                // ThrowExceptionFromError with the pre-call height errFunc - 1.
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Drops the handler and restores the height from before load_error_func; in the
                // example, from 4 back to 3.
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Pushes seven arguments of mixed kinds and converts the single Lua result to the Request
        /// type.
        /// </summary>
        public MileTro.GameSession.Request __Gen_Delegate_Imp486(object p0, ushort p1, object p2, object p3, bool p4, long p5, bool p6)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The ushort widens implicitly to int for xlua_pushinteger, so any value from 0 to
                // 65535 reaches Lua unchanged.
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                LuaAPI.lua_pushboolean(L, p4);
                // The long goes through lua_pushint64, the pusher used for 64-bit values here,
                // while int-sized values use xlua_pushinteger.
                LuaAPI.lua_pushint64(L, p5);
                LuaAPI.lua_pushboolean(L, p6);
                // Asking for exactly one result makes Lua pad with nil when the function returns
                // nothing, and drop any extras. So after success errFunc + 1 always holds a value.
                int callResult = LuaAPI.lua_pcall(L, 7, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The result sits at errFunc + 1, where the function was. The explicit cast throws
                // InvalidCastException if GetObject yields an object of another type, while null
                // passes through as a null Request.
                MileTro.GameSession.Request ret = (MileTro.GameSession.Request)translator.GetObject(L, errFunc + 1, typeof(MileTro.GameSession.Request));
                // This must come after the read: setting the top to errFunc - 1 discards the
                // result slot along with the handler.
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Two-argument variant returning the same Request type; unlike Imp486, every argument goes
        /// through PushAny.
        /// </summary>
        public MileTro.GameSession.Request __Gen_Delegate_Imp487(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                // Two arguments, one result. On success the handler is at errFunc and the result
                // at errFunc + 1.
                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                MileTro.GameSession.Request ret = (MileTro.GameSession.Request)translator.GetObject(L, errFunc + 1, typeof(MileTro.GameSession.Request));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Four values through PushAny plus a long; the result is converted as in Imp486.
        /// </summary>
        public MileTro.GameSession.Request __Gen_Delegate_Imp488(object p0, object p1, object p2, object p3, long p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                // This is the fifth argument. With nargs 5 below, it is the top of the stack when
                // lua_pcall runs.
                LuaAPI.lua_pushint64(L, p4);
                int callResult = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                MileTro.GameSession.Request ret = (MileTro.GameSession.Request)translator.GetObject(L, errFunc + 1, typeof(MileTro.GameSession.Request));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// One-argument call returning StageData. From stack height h: handler at h+1, function at
        /// h+2, argument at h+3, and after success the result at h+2, which is errFunc + 1.
        /// </summary>
        public Ixvera.Gs.StageData __Gen_Delegate_Imp489(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                Ixvera.Gs.StageData ret = (Ixvera.Gs.StageData)translator.GetObject(L, errFunc + 1, typeof(Ixvera.Gs.StageData));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Same one-argument shape as Imp489, returning an AnimationCurve. The type object passed
        /// to GetObject tells the translator what to convert the Lua value to.
        /// </summary>
        public UnityEngine.AnimationCurve __Gen_Delegate_Imp490(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The typeof argument and the cast both name AnimationCurve; keep them the same
                // type.
                UnityEngine.AnimationCurve ret = (UnityEngine.AnimationCurve)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.AnimationCurve));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// One argument, returns a Camera, with the same lock, pcall and stack cleanup as the
        /// methods above.
        /// </summary>
        public UnityEngine.Camera __Gen_Delegate_Imp491(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.Camera ret = (UnityEngine.Camera)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.Camera));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Passes an object and an int and returns a generic list. The list comes back through
        /// GetObject and a cast, like any other reference type.
        /// </summary>
        public System.Collections.Generic.List<Ixvera.Common.CardInfo> __Gen_Delegate_Imp492(object p0, int p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // Two arguments: p0 through PushAny and p1 as a Lua integer.
                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.Generic.List<Ixvera.Common.CardInfo> ret = (System.Collections.Generic.List<Ixvera.Common.CardInfo>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Ixvera.Common.CardInfo>));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Calls Lua with an int in second position and returns an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp493(object p0, int p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                // nargs 4 covers p0, p1, p2 and p3. Each argument's position in the Lua parameter
                // list is fixed by push order, not by type.
                int callResult = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.IEnumerator ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Five arguments with a float in fourth place, returning an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp494(object p0, object p1, object p2, float p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                // The float goes in as a Lua number between the PushAny values, so the Lua
                // function sees it as its fourth parameter.
                LuaAPI.lua_pushnumber(L, p3);
                translator.PushAny(L, p4);
                int callResult = LuaAPI.lua_pcall(L, 5, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.IEnumerator ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Returns a Vector3, a struct, so the result is read with translator.Get into an out
        /// variable instead of GetObject plus a cast.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp495(object p0, int p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int callResult = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // ret is a local struct filled by Get; unlike the reference-type results, it can
                // never be null.
                UnityEngine.Vector3 ret;
                translator.Get(L, errFunc + 1, out ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        public MileTro.MapChapterBhr __Gen_Delegate_Imp496(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                MileTro.MapChapterBhr ret = (MileTro.MapChapterBhr)translator.GetObject(L, errFunc + 1, typeof(MileTro.MapChapterBhr));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Takes only an int and returns a Vector3. No PushAny call is needed, but translator is
        /// still fetched to read the result.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp497(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                LuaAPI.xlua_pushinteger(L, p0);
                // One argument and one result: the int sits at errFunc + 2 before the call, and
                // the result replaces the function at errFunc + 1 after it.
                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.Vector3 ret;
                translator.Get(L, errFunc + 1, out ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Passes a Vector3 by value through PushUnityEngineVector3, the translator's pusher for
        /// that struct, and expects no result.
        /// </summary>
        public void __Gen_Delegate_Imp498(object p0, int p1, UnityEngine.Vector3 p2, bool p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                LuaAPI.lua_pushboolean(L, p3);
                // Four arguments and zero results: after success only the handler sits above the
                // original height.
                int callResult = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Pushes a float and two Vector2 values; each Vector2 uses the translator's dedicated
        /// pusher rather than PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp499(object p0, float p1, UnityEngine.Vector2 p2, UnityEngine.Vector2 p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushUnityEngineVector2(L, p2);
                // The two Vector2 values reach Lua in parameter order, p2 then p3, as the third
                // and fourth arguments.
                translator.PushUnityEngineVector2(L, p3);
                int callResult = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// An object plus one Vector2, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp500(object p0, UnityEngine.Vector2 p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector2(L, p1);
                int callResult = LuaAPI.lua_pcall(L, 2, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// An object, a Vector3 and a bool, with no result; it uses the same pushers as Imp498
        /// without the int.
        /// </summary>
        public void __Gen_Delegate_Imp501(object p0, UnityEngine.Vector3 p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int callResult = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Two PushAny arguments and a Bounds result, read through the struct form of
        /// translator.Get.
        /// </summary>
        public UnityEngine.Bounds __Gen_Delegate_Imp502(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.Bounds ret;
                translator.Get(L, errFunc + 1, out ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Takes and returns a Vector3, with a bool flag pushed last.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp503(object p0, UnityEngine.Vector3 p1, bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushboolean(L, p2);
                int callResult = LuaAPI.lua_pcall(L, 3, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.Vector3 ret;
                translator.Get(L, errFunc + 1, out ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Returns two values from one Lua call: the first Lua result becomes the Vector3 return
        /// value, and the second fills the out bool.
        /// </summary>
        public UnityEngine.Vector3 __Gen_Delegate_Imp504(object p0, UnityEngine.Vector3 p1, out bool p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                // nresults 2 puts the first result at errFunc + 1 and the second at errFunc + 2.
                // If the Lua function returns only one value, the second slot is nil.
                int callResult = LuaAPI.lua_pcall(L, 2, 2, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // lua_toboolean follows Lua truthiness: nil and false give false, and every other
                // value gives true. So a missing second result sets p2 to false.
                p2 = LuaAPI.lua_toboolean(L, errFunc + 2);
                UnityEngine.Vector3 ret;
                // The first result is read after the out value; both reads must come before the
                // settop below.
                translator.Get(L, errFunc + 1, out ret);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// An object, a Vector3, a float and another object, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp505(object p0, UnityEngine.Vector3 p1, float p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushUnityEngineVector3(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                translator.PushAny(L, p3);
                int callResult = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// An object, a float and a Vector3, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp506(object p0, float p1, UnityEngine.Vector3 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                translator.PushUnityEngineVector3(L, p2);
                int callResult = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Pushes an int and a PropertyType value; the enum goes through PushMerCommonPropertyType
        /// rather than PushAny.
        /// </summary>
        public void __Gen_Delegate_Imp507(object p0, int p1, Ixvera.Common.PropertyType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                translator.PushMerCommonPropertyType(L, p2);
                // Three arguments in push order: object, integer, then the enum value.
                int callResult = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// An object and three floats, each pushed as a Lua number, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp508(object p0, float p1, float p2, float p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.lua_pushnumber(L, p1);
                LuaAPI.lua_pushnumber(L, p2);
                LuaAPI.lua_pushnumber(L, p3);
                int callResult = LuaAPI.lua_pcall(L, 4, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Takes no arguments, so only the function itself is pushed before the call; its one
        /// result is converted to CFSoundMusic.
        /// </summary>
        public MileTro.CFSoundMusic __Gen_Delegate_Imp509()
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                // With nargs 0, the function just pushed at errFunc + 1 is the one called, and its
                // result replaces it in that slot.
                int callResult = LuaAPI.lua_pcall(L, 0, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                MileTro.CFSoundMusic ret = (MileTro.CFSoundMusic)translator.GetObject(L, errFunc + 1, typeof(MileTro.CFSoundMusic));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// One argument; returns the nested CFAudioSource type.
        /// </summary>
        public MileTro.CFSoundMusic.CFAudioSource __Gen_Delegate_Imp510(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                MileTro.CFSoundMusic.CFAudioSource ret = (MileTro.CFSoundMusic.CFAudioSource)translator.GetObject(L, errFunc + 1, typeof(MileTro.CFSoundMusic.CFAudioSource));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Two objects and a SoundType value pushed through PushMileTroSoundType, with no result.
        /// </summary>
        public void __Gen_Delegate_Imp511(object p0, object p1, MileTro.SoundType p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushMileTroSoundType(L, p2);
                int callResult = LuaAPI.lua_pcall(L, 3, 0, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                LuaAPI.lua_settop(L, errFunc - 1);
            }
        }

        /// <summary>
        /// Four PushAny arguments; returns a GameObject.
        /// </summary>
        public UnityEngine.GameObject __Gen_Delegate_Imp512(object p0, object p1, object p2, object p3)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                translator.PushAny(L, p2);
                translator.PushAny(L, p3);
                int callResult = LuaAPI.lua_pcall(L, 4, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                UnityEngine.GameObject ret = (UnityEngine.GameObject)translator.GetObject(L, errFunc + 1, typeof(UnityEngine.GameObject));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Spreads the array p1 into separate Lua arguments after p0, so the Lua function receives
        /// them as individual parameters, not as one table. The first result is read as a Lua truth
        /// value.
        /// </summary>
        public bool __Gen_Delegate_Imp513(object p0, object[] p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // A null array adds no arguments, so only p0 is passed.
                if (p1 != null)
                {
                    // Elements are pushed in index order, so p1[0] becomes the second Lua
                    // argument.
                    for (int i = 0; i < p1.Length; i++)
                    {
                        translator.PushAny(L, p1[i]);
                    }
                }
                // This count must match what was pushed. For example, p1 = {a, b, c} gives 1 + 3 =
                // 4, while a null or empty array gives 1.
                int argCount = 1 + (p1 == null ? 0 : p1.Length);
                int callResult = LuaAPI.lua_pcall(L, argCount, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // Only nil and false read as false, so a Lua return of 0 reads as true, and
                // returning nothing (padded to nil) reads as false.
                bool ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Two PushAny arguments; returns a TriggerBase.
        /// </summary>
        public MileTro.TriggerBase __Gen_Delegate_Imp514(object p0, object p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                translator.PushAny(L, p1);
                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                MileTro.TriggerBase ret = (MileTro.TriggerBase)translator.GetObject(L, errFunc + 1, typeof(MileTro.TriggerBase));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// One argument; returns a TutorialPlayer.
        /// </summary>
        public MileTro.TutorialPlayer __Gen_Delegate_Imp515(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                MileTro.TutorialPlayer ret = (MileTro.TutorialPlayer)translator.GetObject(L, errFunc + 1, typeof(MileTro.TutorialPlayer));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// An object and a float; returns an IEnumerator.
        /// </summary>
        public System.Collections.IEnumerator __Gen_Delegate_Imp516(object p0, float p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                // The float becomes the second Lua argument, directly after p0.
                LuaAPI.lua_pushnumber(L, p1);
                int callResult = LuaAPI.lua_pcall(L, 2, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                System.Collections.IEnumerator ret = (System.Collections.IEnumerator)translator.GetObject(L, errFunc + 1, typeof(System.Collections.IEnumerator));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// Like Imp513, but with an int before the spread array, so p2's elements follow as the
        /// third and later Lua arguments.
        /// </summary>
        public bool __Gen_Delegate_Imp517(object p0, int p1, object[] p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                LuaAPI.xlua_pushinteger(L, p1);
                // A null p2 skips the loop, and the call gets only p0 and p1.
                if (p2 != null)
                {
                    for (int i = 0; i < p2.Length; i++)
                    {
                        translator.PushAny(L, p2[i]);
                    }
                }
                // Two fixed arguments plus the array length. For example, p2 = {x, y} gives 2 + 2
                // = 4, while a null p2 gives 2.
                int argCount = 2 + (p2 == null ? 0 : p2.Length);
                int callResult = LuaAPI.lua_pcall(L, argCount, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                // The result is read before the settop below removes it.
                bool ret = LuaAPI.lua_toboolean(L, errFunc + 1);
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }

        /// <summary>
        /// One argument; returns a TutorialDlg. After the result is read, settop restores the stack
        /// to its height from before the call.
        /// </summary>
        public MileTro.TutorialDlg __Gen_Delegate_Imp518(object p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                IntPtr L = luaEnv.rawL;
                int errFunc = LuaAPI.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaAPI.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                int callResult = LuaAPI.lua_pcall(L, 1, 1, errFunc);
                if (callResult != 0)
                {
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                }
                MileTro.TutorialDlg ret = (MileTro.TutorialDlg)translator.GetObject(L, errFunc + 1, typeof(MileTro.TutorialDlg));
                LuaAPI.lua_settop(L, errFunc - 1);
                return ret;
            }
        }
    }
}
