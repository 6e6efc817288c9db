/*
 * Calls the Lua function held by luaReference from C#, either through fixed-signature methods or
 * through a step-by-step session API. Each __Gen_Delegate_Imp method takes luaEnvLock and pushes
 * the error handler, the function and its arguments. It then runs lua_pcall, converts any result
 * and resets the stack to where it began. GetDelegateByType picks one of these methods by exact
 * delegate type and wraps it in that delegate. The session methods split the same work across
 * calls in this order: InvokeSessionStart, then InParam or InParams, then Invoke, then OutParam
 * and InvokeSessionEndWithResult or InvokeSessionEnd. A session holds luaEnvLock from start to
 * end, so every path through it must reach InvokeSessionEnd.
 */
using System;
using System.Collections.Generic;

namespace XLua
{
    public partial class DelegateBridge : DelegateBridgeBase
    {
        /// <summary>
        /// Calls the Lua function with one 64-bit integer and returns its single result as a
        /// string. Take a stack top of 5 on entry: the handler lands at 6 (errFunc), the function
        /// at 7 and p0 at 8. After the call the result replaces the function at 7, which is errFunc
        /// + 1, and settop(5) clears both.
        /// </summary>
        public string __Gen_Delegate_Imp585(Int64 p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                // errFunc is the stack index of the handler just pushed, so errFunc - 1 is the top
                // as it stood on entry, and every later index is reckoned from it.
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushint64(L, p0);
                
                // Requests one argument and one result; errFunc names the message handler that
                // lua_pcall runs on failure.
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                // ThrowExceptionFromError receives the entry top errFunc - 1, the same level the
                // success path restores below.
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // lua_pcall leaves the result where the function was, at errFunc + 1, and it must
                // be read before settop discards it.
                string __gen_ret = LuaDLL.Lua.lua_tostring(L, errFunc + 1);
                // Restoring to errFunc - 1 drops the handler and the result, so repeated calls do
                // not grow the Lua stack.
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        /// <summary>
        /// Five arguments and no result: the objects go through PushAny, the int and bool through
        /// the direct Lua push calls, and nothing is read back before the stack is reset.
        /// </summary>
        public void __Gen_Delegate_Imp586(object p0, object p1, int p2, bool p3, object p4)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                translator.PushAny(L, p0);
                
                translator.PushAny(L, p1);
                
                
                LuaDLL.Lua.xlua_pushinteger(L, p2);
                
                LuaDLL.Lua.lua_pushboolean(L, p3);
                
                translator.PushAny(L, p4);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 5, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public void __Gen_Delegate_Imp587(bool p0, object p1, float p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushboolean(L, p0);
                
                
                translator.PushAny(L, p1);
                
                
                LuaDLL.Lua.lua_pushnumber(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public int __Gen_Delegate_Imp588(int p0, bool p1)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                LuaDLL.Lua.lua_pushboolean(L, p1);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 2, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result at errFunc + 1 is read as an integer before the stack is reset.
                int __gen_ret = LuaDLL.Lua.xlua_tointeger(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        public Swift.Lib.Dbase __Gen_Delegate_Imp589(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // The result is fetched through the translator as Swift.Lib.Dbase and cast to it;
                // a value of any other type coming back would make the cast throw.
                Swift.Lib.Dbase __gen_ret = (Swift.Lib.Dbase)translator.GetObject(L, errFunc + 1, typeof(Swift.Lib.Dbase));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        public System.Collections.Generic.List<Swift.Lib.Dbase> __Gen_Delegate_Imp590(int p0)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.xlua_pushinteger(L, p0);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 1, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                // Same conversion as Imp589, but the Lua result must map to a List of
                // Swift.Lib.Dbase.
                System.Collections.Generic.List<Swift.Lib.Dbase> __gen_ret = (System.Collections.Generic.List<Swift.Lib.Dbase>)translator.GetObject(L, errFunc + 1, typeof(System.Collections.Generic.List<Swift.Lib.Dbase>));
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        public Int64 __Gen_Delegate_Imp591(Int64 p0, Int64 p1, Int64 p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                LuaDLL.Lua.lua_getref(L, luaReference);
                LuaDLL.Lua.lua_pushint64(L, p0);
                
                LuaDLL.Lua.lua_pushint64(L, p1);
                
                LuaDLL.Lua.lua_pushint64(L, p2);
                
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 1, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                Int64 __gen_ret = LuaDLL.Lua.lua_toint64(L, errFunc + 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
                
                return __gen_ret;
            }
        }
        
        public void __Gen_Delegate_Imp592(MileTro.MessageBoxType p0, object p1, object p2, object p3, object p4, object p5)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // The MessageBoxType argument uses its own push method on the translator, and the
                // other five go through PushAny, giving the six arguments passed to lua_pcall.
                translator.PushMileTroMessageBoxType(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                translator.PushAny(L, p3);
                
                translator.PushAny(L, p4);
                
                translator.PushAny(L, p5);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 6, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        public void __Gen_Delegate_Imp593(MileTro.MessageBoxType p0, object p1, object p2)
        {
            lock (luaEnv.luaEnvLock)
            {
                System.IntPtr L = luaEnv.rawL;
                int errFunc = LuaDLL.Lua.load_error_func(L, errorFuncRef);
                ObjectTranslator translator = luaEnv.translator;
                LuaDLL.Lua.lua_getref(L, luaReference);
                // Same order as Imp592 with two objects after the MessageBoxType, so three
                // arguments are passed.
                translator.PushMileTroMessageBoxType(L, p0);
                
                translator.PushAny(L, p1);
                
                translator.PushAny(L, p2);
                
                int __gen_error = LuaDLL.Lua.lua_pcall(L, 3, 0, errFunc);
                if (__gen_error != 0)
                    luaEnv.ThrowExceptionFromError(errFunc - 1);
                LuaDLL.Lua.lua_settop(L, errFunc - 1);
            }
        }
        
        /// <summary>
        /// Matches by exact Type equality in this fixed order and returns null for any type not
        /// listed. System.Action and UnityAction both wrap __Gen_Delegate_Imp0, so the two delegate
        /// types share one Lua call shape.
        /// </summary>
        public override Delegate GetDelegateByType(Type type)
        {
            if (type == typeof(System.Action)) return new System.Action(__Gen_Delegate_Imp0);
            if (type == typeof(UnityEngine.Events.UnityAction)) return new UnityEngine.Events.UnityAction(__Gen_Delegate_Imp0);
            if (type == typeof(Func<double, double, double>)) return new Func<double, double, double>(__Gen_Delegate_Imp1);
            if (type == typeof(Action<string>)) return new Action<string>(__Gen_Delegate_Imp2);
            if (type == typeof(Action<double>)) return new Action<double>(__Gen_Delegate_Imp3);
            if (type == typeof(Action<int>)) return new Action<int>(__Gen_Delegate_Imp4);
            if (type == typeof(Action<MileTro.LoadRequest>)) return new Action<MileTro.LoadRequest>(__Gen_Delegate_Imp5);
            if (type == typeof(Action<MileTro.CEffect>)) return new Action<MileTro.CEffect>(__Gen_Delegate_Imp6);
            if (type == typeof(Action<MileTro.CBlock>)) return new Action<MileTro.CBlock>(__Gen_Delegate_Imp7);
            if (type == typeof(Action<MileTro.CHero>)) return new Action<MileTro.CHero>(__Gen_Delegate_Imp8);
            if (type == typeof(Action<MileTro.CLifeNumber>)) return new Action<MileTro.CLifeNumber>(__Gen_Delegate_Imp9);
            if (type == typeof(Action<Ixvera.Gs.BlockData>)) return new Action<Ixvera.Gs.BlockData>(__Gen_Delegate_Imp10);
            if (type == typeof(Action<Ixvera.Gs.AchievementBase>)) return new Action<Ixvera.Gs.AchievementBase>(__Gen_Delegate_Imp11);
            if (type == typeof(Action<Ixvera.Common.AttackType>)) return new Action<Ixvera.Common.AttackType>(__Gen_Delegate_Imp12);
            if (type == typeof(Action<Ixvera.Gs.PlayerData>)) return new Action<Ixvera.Gs.PlayerData>(__Gen_Delegate_Imp13);
            if (type == typeof(Action<Ixvera.Gs.Monster_Effect.MonsterEffect>)) return new Action<Ixvera.Gs.Monster_Effect.MonsterEffect>(__Gen_Delegate_Imp14);
            if (type == typeof(Action<Swift.Lib.Dbase>)) return new Action<Swift.Lib.Dbase>(__Gen_Delegate_Imp15);
            if (type == typeof(Action<UnityEngine.EventSystems.PointerEventData>)) return new Action<UnityEngine.EventSystems.PointerEventData>(__Gen_Delegate_Imp16);
            return null;
        }
        /// <summary>
        /// Opens a session: takes luaEnvLock and keeps it until InvokeSessionEnd, saves the outer
        /// _oldTop on _stack, then pushes the error handler at _oldTop + 1 and the function at
        /// _oldTop + 2. Monitor.Enter lets the same thread enter again, and the _stack push lets a
        /// nested session hand the outer one its _oldTop back.
        /// </summary>
        public void InvokeSessionStart()
        {
            System.Threading.Monitor.Enter(luaEnv.luaEnvLock);
            System.IntPtr L = luaEnv.L;
            _stack.Push(_oldTop);
            _oldTop = LuaDLL.Lua.lua_gettop(L);
            LuaDLL.Lua.load_error_func(L, luaEnv.errorFuncRef);
            LuaDLL.Lua.lua_getref(L, luaReference);
        }
        public void Invoke(int nRet)
        {
            // The argument count is everything above the function slot. With _oldTop 4, the
            // handler at 5, the function at 6 and two arguments at 7 and 8, top is 8 and nargs is
            // 8 - 4 - 2 = 2. _oldTop + 1 is the handler pushed in InvokeSessionStart.
            int error = LuaDLL.Lua.lua_pcall(luaEnv.L, LuaDLL.Lua.lua_gettop(luaEnv.L) - _oldTop - 2, nRet, _oldTop + 1);
            if (error != 0)
            {
                // _oldTop is copied first because InvokeSessionEnd pops the outer session's value
                // into it and releases the lock; the copy keeps the failed session's base for the
                // exception.
                int _oldTopRef = _oldTop;
                InvokeSessionEnd();
                luaEnv.ThrowExceptionFromError(_oldTopRef);
            }
        }
        public void InvokeSessionEnd()
        {
            LuaDLL.Lua.lua_settop(luaEnv.L, _oldTop);
            _oldTop = _stack.Pop();
            System.Threading.Monitor.Exit(luaEnv.luaEnvLock);
        }
        public TResult InvokeSessionEndWithResult<TResult>()
        {
            // Results start at _oldTop + 2, where the function was; with _oldTop 4 the stack must
            // reach 6, otherwise the session is closed and the call fails with no result.
            if (LuaDLL.Lua.lua_gettop(luaEnv.L) < _oldTop + 2)
            {
                InvokeSessionEnd();
                throw new InvalidOperationException("no result!");
            }
            // The finally block closes the session whether or not the conversion throws, so the
            // lock is released on both paths.
            try
            {
                TResult result;
                luaEnv.translator.Get(luaEnv.L, _oldTop + 2, out result);
                return result;
            }
            finally
            {
                InvokeSessionEnd();
            }
        }
        /// <summary>
        /// Pushes one argument by its static type T; if pushing throws, the session is closed first
        /// so the lock is not left held.
        /// </summary>
        public void InParam<T>(T p)
        {
            try
            {
                luaEnv.translator.PushByType<T>(luaEnv.L, p);
            } 
            catch (System.Exception e)
            {
                InvokeSessionEnd();
                throw e;
            }
        }

        /// <summary>
        /// Pushes each element in array order as a separate argument. A throw partway through,
        /// including a null array, ends the session, which also discards the elements already
        /// pushed.
        /// </summary>
        public void InParams<T>(T[] ps)
        {
            try
            {
                for(int i = 0; i < ps.Length; i++)
                {
                    luaEnv.translator.PushByType<T>(luaEnv.L, ps[i]);
                }
            }
            catch (System.Exception e)
            {
                InvokeSessionEnd();
                throw e;
            }
        }
        /// <summary>
        /// Reads result number pos, counted from 0, at _oldTop + 2 + pos; with _oldTop 4, pos 1
        /// reads slot 7 and needs a top of at least 7. Unlike InvokeSessionEndWithResult it leaves
        /// the session open on success, so the caller still has to end it. On a missing slot or a
        /// failed conversion it ends the session before throwing.
        /// </summary>
        public void OutParam<TResult>(int pos, out TResult ret)
        {

            if (LuaDLL.Lua.lua_gettop(luaEnv.L) < _oldTop + 2 + pos)
            {
                InvokeSessionEnd();
                throw new InvalidOperationException("no result in " + pos);
            }
            try
            {
                luaEnv.translator.Get(luaEnv.L, _oldTop + 2 + pos, out ret);
            }
            catch (System.Exception e)
            {
                InvokeSessionEnd();
                throw e;
            }
        }
    }
}
