/*
 * Exposes TriggerBase's Init and Run to Lua through xLua, working on instances created on the C#
 * side, since Lua cannot construct this abstract type. Each callback takes the object from slot 1,
 * reads its arguments and converts C# exceptions into Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class MileTroTriggerBaseWrap
    {
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(MileTro.TriggerBase);
            // Two methods and no getters or setters are registered, matching the counts 0, 2, 0,
            // 0.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Init", _m_Init);
            Utils.RegisterFunc(L, -3, "Run", _m_Run);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        /// <summary>
        /// Every call from Lua raises an error, because TriggerBase is abstract and has no
        /// constructor to call.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            return LuaAPI.luaL_error(L, "MileTro.TriggerBase does not have a constructor!");
        }
        /// <summary>
        /// Reads slot 2 as a string array and passes it to Init; Lua gets no return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TriggerBase)translator.FastGetCSObj(L, 1);
                var info = (string[])translator.GetObject(L, 2, typeof(string[]));
                self.Init(info);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Gathers every value from slot 2 onward into one object array for the params argument,
        /// calls Run and pushes its bool as the only result.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Run(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TriggerBase)translator.FastGetCSObj(L, 1);
                // A Run call with no extra Lua arguments gives Run an empty value array.
                object[] value = translator.GetParams<object>(L, 2);
                bool result = self.Run(value);
                LuaAPI.lua_pushboolean(L, result);
                return 1;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
