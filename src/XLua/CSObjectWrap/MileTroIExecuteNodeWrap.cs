/*
 * Exposes MileTro.IExecuteNode to Lua. __Register attaches three no-argument methods and a Finish
 * getter and setter to the instance tables. The class table gets only a constructor stub that
 * raises an error. Each callback takes the node from slot 1, forwards the call, and turns any C#
 * exception into a Lua error.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for MileTro.IExecuteNode. It exposes three methods and a read-write Finish
    /// property. Instances reach Lua only from C#.
    /// </summary>
    public class MileTroIExecuteNodeWrap 
    {
        public MileTroIExecuteNodeWrap()
        {
        }
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.IExecuteNode);
            // The counts (three methods, one getter, one setter) match the registrations before
            // EndObjectRegister. Finish is registered at both -2 and -1, so the one name resolves
            // to the getter on read and to the setter on write.
            Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 1, -1);
            Utils.RegisterFunc(L, -3, "UpdateNode", _m_UpdateNode);
            Utils.RegisterFunc(L, -3, "Dispose", _m_Dispose);
            Utils.RegisterFunc(L, -3, "QuikExecute", _m_QuikExecute);
            Utils.RegisterFunc(L, -2, "Finish", _g_get_Finish);
            Utils.RegisterFunc(L, -1, "Finish", _s_set_Finish);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            // Every attempt to construct the type from Lua ends in this error, whatever arguments
            // are passed.
            return LuaDLL.Lua.luaL_error(L, "MileTro.IExecuteNode does not have a constructor!");
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_UpdateNode(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold the node, so Lua calls these with colon syntax. A missing or
                // wrong self makes the cast or the call throw into the catch.
                MileTro.IExecuteNode target = (MileTro.IExecuteNode)translator.FastGetCSObj(L, 1);
                target.UpdateNode();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Dispose(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IExecuteNode target = (MileTro.IExecuteNode)translator.FastGetCSObj(L, 1);
                // Dispose is forwarded like the other methods; nothing here removes the Lua-side
                // reference to the node.
                target.Dispose();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_QuikExecute(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IExecuteNode target = (MileTro.IExecuteNode)translator.FastGetCSObj(L, 1);
                target.QuikExecute();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Finish(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IExecuteNode target = (MileTro.IExecuteNode)translator.FastGetCSObj(L, 1);
                // Finish goes to Lua as a real boolean, never as 0 or 1.
                LuaDLL.Lua.lua_pushboolean(L, target.Finish);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_Finish(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IExecuteNode target = (MileTro.IExecuteNode)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules: only nil and false give false. So
                // node.Finish = 0 stores true, and a missing value in slot 2 stores false.
                target.Finish = LuaDLL.Lua.lua_toboolean(L, 2);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
