/*
 * Exposes MileTro.IResourceLoader to Lua. __Register binds five methods and five getters on the
 * instance tables, and the class table holds only a constructor stub that always errors. Each
 * callback finds the translator for the state, reads the loader from slot 1 and forwards to C#.
 * RegisterRequest and DoLoad each have two C# overloads. Their callbacks pick one by counting
 * stack slots and checking argument types, and raise an invalid-arguments error when no shape
 * matches. The getters turn each value into a native Lua type: a string for Key, booleans for
 * IsDone and HasRequest, an integer for RequestCount and a number for Progress.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for MileTro.IResourceLoader. It exposes five methods and five read-only
    /// properties. No setters are registered, so Lua cannot assign Key, IsDone, HasRequest,
    /// RequestCount or Progress.
    /// </summary>
    public class MileTroIResourceLoaderWrap 
    {
        public MileTroIResourceLoaderWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.IResourceLoader);
            // The counts (no metamethods, five methods, five getters, zero setters) match the
            // registrations before EndObjectRegister.
            Utils.BeginObjectRegister(type, L, translator, 0, 5, 5, 0, -1);
            Utils.RegisterFunc(L, -3, "Dispose", _m_Dispose);
            Utils.RegisterFunc(L, -3, "RegisterRequest", _m_RegisterRequest);
            Utils.RegisterFunc(L, -3, "UnregisterRequest", _m_UnregisterRequest);
            Utils.RegisterFunc(L, -3, "CheckAllDepsDone", _m_CheckAllDepsDone);
            Utils.RegisterFunc(L, -3, "DoLoad", _m_DoLoad);
            Utils.RegisterFunc(L, -2, "Key", _g_get_Key);
            Utils.RegisterFunc(L, -2, "IsDone", _g_get_IsDone);
            Utils.RegisterFunc(L, -2, "HasRequest", _g_get_HasRequest);
            Utils.RegisterFunc(L, -2, "RequestCount", _g_get_RequestCount);
            Utils.RegisterFunc(L, -2, "Progress", _g_get_Progress);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            // Constructing the type from Lua, with or without arguments, always ends in this
            // error.
            return LuaDLL.Lua.luaL_error(L, "MileTro.IResourceLoader does not have a constructor!");
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Dispose(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the loader, so Lua calls with colon syntax. A missing or wrong self
                // makes the cast or the Dispose call throw into the catch.
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                target.Dispose();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_RegisterRequest(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                // Three slots, a LoadRequest in slot 2 and a real boolean in slot 3 call the
                // two-argument overload. Two slots with a LoadRequest call the one-argument
                // overload. Passing nil as the flag, as in loader:RegisterRequest(req, nil), gives
                // three slots but no boolean, so neither branch matches and the call ends in the
                // invalid-arguments error.
                int argCount = LuaDLL.Lua.lua_gettop(L);
                if (argCount == 3 && translator.Assignable<MileTro.LoadRequest>(L, 2) && LuaDLL.Lua.lua_type(L, 3) == LuaTypes.LUA_TBOOLEAN)
                {
                    MileTro.LoadRequest request = (MileTro.LoadRequest)translator.GetObject(L, 2, typeof(MileTro.LoadRequest));
                    bool flag = LuaDLL.Lua.lua_toboolean(L, 3);
                    target.RegisterRequest(request, flag);
                    return 0;
                }
                else if (argCount == 2 && translator.Assignable<MileTro.LoadRequest>(L, 2))
                {
                    MileTro.LoadRequest request = (MileTro.LoadRequest)translator.GetObject(L, 2, typeof(MileTro.LoadRequest));
                    target.RegisterRequest(request);
                    return 0;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when neither argument shape matched; exceptions thrown by the C# call
            // are reported by the catch above instead.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.IResourceLoader.RegisterRequest!");
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UnregisterRequest(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                // Unlike RegisterRequest, there is no count or type check here: whatever GetObject
                // returns for slot 2 goes straight to UnregisterRequest.
                MileTro.LoadRequest request = (MileTro.LoadRequest)translator.GetObject(L, 2, typeof(MileTro.LoadRequest));
                target.UnregisterRequest(request);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_CheckAllDepsDone(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                // The dependency check result is the single value handed back to Lua.
                bool result = target.CheckAllDepsDone();
                LuaDLL.Lua.lua_pushboolean(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_DoLoad(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                int argCount = LuaDLL.Lua.lua_gettop(L);
                // A count of two matches only when slot 2 is a real boolean. So loader:DoLoad(1)
                // errors, even though Lua would treat 1 as true, while loader:DoLoad() with only
                // self calls the parameterless overload. Both branches push the loader's boolean
                // result.
                if (argCount == 2 && LuaDLL.Lua.lua_type(L, 2) == LuaTypes.LUA_TBOOLEAN)
                {
                    bool flag = LuaDLL.Lua.lua_toboolean(L, 2);
                    bool result = target.DoLoad(flag);
                    LuaDLL.Lua.lua_pushboolean(L, result);
                    return 1;
                }
                else if (argCount == 1)
                {
                    bool result = target.DoLoad();
                    LuaDLL.Lua.lua_pushboolean(L, result);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Reached when slot 2 is not a boolean or when more than two slots were passed.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.IResourceLoader.DoLoad!");
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Key(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                // Each getter reads the property again on every access; nothing is cached on the
                // Lua side.
                LuaDLL.Lua.lua_pushstring(L, target.Key);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_IsDone(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, target.IsDone);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_HasRequest(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, target.HasRequest);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_RequestCount(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                // xlua_pushinteger hands RequestCount to Lua as an integer rather than a float.
                LuaDLL.Lua.xlua_pushinteger(L, target.RequestCount);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Progress(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IResourceLoader target = (MileTro.IResourceLoader)translator.FastGetCSObj(L, 1);
                // lua_pushnumber takes a double, so Progress reaches Lua as a floating-point
                // number; a value of 0.5 reads back as 0.5.
                LuaDLL.Lua.lua_pushnumber(L, target.Progress);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
    }
}
