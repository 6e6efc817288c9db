/*
 * Exposes MileTro.TriggerMgr.SeqInfo to Lua through xLua. __Register fills the instance metatable
 * with getter and setter callbacks for the data and type fields. It then builds the class table,
 * which holds a constructor and three byte constants that match the byte-typed type field. Each
 * callback looks up the ObjectTranslator for the Lua state and reads the target object from stack
 * slot 1. It turns any C# exception into a Lua error through luaL_error. Getters return one value
 * to Lua and setters return none.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;

    public class MileTroTriggerMgrSeqInfoWrap
    {
        public MileTroTriggerMgrSeqInfoWrap()
        {
        }

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator instance = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.TriggerMgr.SeqInfo);
            // The counts declare no metamethods, no methods, two getters and two setters, matching
            // the four RegisterFunc calls below.
            Utils.BeginObjectRegister(type, L, instance, 0, 0, 2, 2, -1);
            // Index -2 is the getter table and -1 the setter table, so the same name "data" reads
            // through one callback and writes through another.
            Utils.RegisterFunc(L, -2, "data", new XLua.LuaDLL.lua_CSFunction(MileTroTriggerMgrSeqInfoWrap._g_get_data));
            Utils.RegisterFunc(L, -2, "type", new XLua.LuaDLL.lua_CSFunction(MileTroTriggerMgrSeqInfoWrap._g_get_type));
            Utils.RegisterFunc(L, -1, "data", new XLua.LuaDLL.lua_CSFunction(MileTroTriggerMgrSeqInfoWrap._s_set_data));
            Utils.RegisterFunc(L, -1, "type", new XLua.LuaDLL.lua_CSFunction(MileTroTriggerMgrSeqInfoWrap._s_set_type));
            Utils.EndObjectRegister(type, L, instance, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, new XLua.LuaDLL.lua_CSFunction(MileTroTriggerMgrSeqInfoWrap.__CreateInstance), 4, 0, 0);
            // The constants are boxed as byte, so Lua reads them as plain numbers that compare
            // equal to what the type getter returns.
            Utils.RegisterObject(L, instance, -4, "SERIAL_SEQ", (object) (byte) 1);
            Utils.RegisterObject(L, instance, -4, "PARALLEL_SEQ", (object) (byte) 2);
            Utils.RegisterObject(L, instance, -4, "TRIGGER", (object) (byte) 3);
            Utils.EndClassRegister(type, L, instance);
        }

        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator instance = ObjectTranslatorPool.Instance.Find(L);
                // A call such as SeqInfo() passes only the class table, giving one stack item; any
                // extra argument falls through to the invalid-arguments error.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    MileTro.TriggerMgr.SeqInfo O = new MileTro.TriggerMgr.SeqInfo();
                    instance.Push(L, O);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TriggerMgr.SeqInfo constructor!");
        }

        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_data(System.IntPtr L)
        {
            ObjectTranslator instance;
            try
            {
                instance = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the SeqInfo being read; an object of another type makes the cast
                // throw, which is reported as a Lua error.
                MileTro.TriggerMgr.SeqInfo O = (MileTro.TriggerMgr.SeqInfo) instance.FastGetCSObj(L, 1);
                // Because data is typed object, PushAny chooses the Lua representation from its
                // runtime type.
                instance.PushAny(L, O.data);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_type(System.IntPtr L)
        {
            ObjectTranslator instance;
            try
            {
                instance = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TriggerMgr.SeqInfo O = (MileTro.TriggerMgr.SeqInfo) instance.FastGetCSObj(L, 1);
                // The byte field widens to a Lua integer in the range 0 to 255.
                XLua.LuaDLL.Lua.xlua_pushinteger(L, O.type);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }

        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_data(System.IntPtr L)
        {
            try
            {
                ObjectTranslator instance = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TriggerMgr.SeqInfo O = (MileTro.TriggerMgr.SeqInfo) instance.FastGetCSObj(L, 1);
                // Asking for typeof(object) accepts any Lua value and stores its converted C#
                // form.
                O.data = instance.GetObject(L, 2, typeof(object));
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }

        [XLua.LuaDLL.MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_type(System.IntPtr L)
        {
            try
            {
                ObjectTranslator instance = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TriggerMgr.SeqInfo O = (MileTro.TriggerMgr.SeqInfo) instance.FastGetCSObj(L, 1);
                // The Lua integer is narrowed to byte, so in an unchecked context 258 is stored as
                // 2.
                O.type = (byte) XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
            }
            catch (System.Exception e)
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
