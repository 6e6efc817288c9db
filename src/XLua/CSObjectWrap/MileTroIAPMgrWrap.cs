/*
 * Exposes MileTro.IAPMgr to Lua. __Register fills the tables of one Lua state: eight instance
 * methods, a static Instance getter, and a static onChargeFinish callback that Lua can both read
 * and write. Each callback gets that state's ObjectTranslator from the pool, takes the manager
 * from stack slot 1 and forwards the call to C#. Store objects from UnityEngine.Purchasing are
 * converted through the translator, enum arguments through its typed Get, and product ids straight
 * off the stack. __CreateInstance lets Lua build a new manager, while the Instance getter hands
 * out the static one. The callbacks are private and are reached only through the tables __Register
 * fills.
 */
using System;
using XLua;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Lua binding for MileTro.IAPMgr. Every entry point follows the XLua calling convention.
    /// Arguments are read from the Lua stack, and the int returned is how many results were pushed.
    /// Any C# exception becomes a Lua error, so it never unwinds through the native call.
    /// </summary>
    public class MileTroIAPMgrWrap 
    {
        public MileTroIAPMgrWrap()
        {
        }
        /// <summary>
        /// Runs once per Lua state. The object block fills the per-instance tables and the class
        /// block fills the static ones. The numbers passed to each Begin call match the
        /// registrations before its End call: eight methods with no instance properties, then two
        /// static getters and one static setter.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.IAPMgr);
            Utils.BeginObjectRegister(type, L, translator, 0, 8, 0, 0, -1);
            // The index picks the table: -3 is used for methods, and -2 and -1 carry getters and
            // setters. Changing a member's kind means changing its index as well.
            Utils.RegisterFunc(L, -3, "Init", _m_Init);
            Utils.RegisterFunc(L, -3, "EnterWorld", _m_EnterWorld);
            Utils.RegisterFunc(L, -3, "OnInitialized", _m_OnInitialized);
            Utils.RegisterFunc(L, -3, "OnInitializeFailed", _m_OnInitializeFailed);
            Utils.RegisterFunc(L, -3, "OnPurchaseFailed", _m_OnPurchaseFailed);
            Utils.RegisterFunc(L, -3, "ProcessPurchase", _m_ProcessPurchase);
            Utils.RegisterFunc(L, -3, "QueryProduct", _m_QueryProduct);
            Utils.RegisterFunc(L, -3, "PurchaseProduct", _m_PurchaseProduct);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 2, 1);
            Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
            Utils.RegisterFunc(L, -2, "onChargeFinish", _g_get_onChargeFinish);
            // onChargeFinish is registered in both the getter and the setter table, so Lua can
            // read and assign it. Instance has only a getter, so no setter here handles an
            // assignment to it.
            Utils.RegisterFunc(L, -1, "onChargeFinish", _s_set_onChargeFinish);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int argCount = LuaDLL.Lua.lua_gettop(L);
                // When Lua calls the class table, that table itself arrives in slot 1, so a count
                // of one means no user arguments. Passing any argument skips this branch and ends
                // in the invalid-arguments error below.
                if (argCount == 1)
                {
                    MileTro.IAPMgr mgr = new MileTro.IAPMgr();
                    translator.Push(L, mgr);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // luaL_error raises the error inside Lua and does not return, so returning its
                // value only satisfies the int signature. Concatenating the exception uses its
                // ToString, so the Lua message includes the stack trace.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.IAPMgr constructor!");
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is self, so Lua has to use colon syntax, as in mgr:Init(). If that slot
                // does not hold an IAPMgr, the cast or the call throws and the catch below reports
                // it.
                MileTro.IAPMgr target = (MileTro.IAPMgr)translator.FastGetCSObj(L, 1);
                target.Init();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_EnterWorld(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IAPMgr target = (MileTro.IAPMgr)translator.FastGetCSObj(L, 1);
                target.EnterWorld();
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInitialized(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IAPMgr target = (MileTro.IAPMgr)translator.FastGetCSObj(L, 1);
                // Reference-typed arguments go through GetObject with the expected type. Slots 2
                // and 3 follow the C# parameter order: controller, then extensions.
                UnityEngine.Purchasing.IStoreController controller = (UnityEngine.Purchasing.IStoreController)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.IStoreController));
                UnityEngine.Purchasing.IExtensionProvider extensions = (UnityEngine.Purchasing.IExtensionProvider)translator.GetObject(L, 3, typeof(UnityEngine.Purchasing.IExtensionProvider));
                target.OnInitialized(controller, extensions);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnInitializeFailed(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IAPMgr target = (MileTro.IAPMgr)translator.FastGetCSObj(L, 1);
                UnityEngine.Purchasing.InitializationFailureReason reason;
                // Enum arguments use the typed Get overload rather than GetObject, so the reason
                // arrives already as an InitializationFailureReason.
                translator.Get(L, 2, out reason);
                target.OnInitializeFailed(reason);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_OnPurchaseFailed(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IAPMgr target = (MileTro.IAPMgr)translator.FastGetCSObj(L, 1);
                UnityEngine.Purchasing.Product product = (UnityEngine.Purchasing.Product)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.Product));
                UnityEngine.Purchasing.PurchaseFailureReason reason;
                // The product is in slot 2 and the failure reason in slot 3, the same order as the
                // C# parameters.
                translator.Get(L, 3, out reason);
                target.OnPurchaseFailed(product, reason);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_ProcessPurchase(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IAPMgr target = (MileTro.IAPMgr)translator.FastGetCSObj(L, 1);
                UnityEngine.Purchasing.PurchaseEventArgs args = (UnityEngine.Purchasing.PurchaseEventArgs)translator.GetObject(L, 2, typeof(UnityEngine.Purchasing.PurchaseEventArgs));
                // Unlike the void methods above, this one hands Lua one value: the
                // PurchaseProcessingResult, pushed through the translator.
                UnityEngine.Purchasing.PurchaseProcessingResult result = target.ProcessPurchase(args);
                translator.Push(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_QueryProduct(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IAPMgr target = (MileTro.IAPMgr)translator.FastGetCSObj(L, 1);
                // The id is read straight off the stack with no type check, so QueryProduct
                // receives whatever lua_tostring makes of slot 2.
                string productId = LuaDLL.Lua.lua_tostring(L, 2);
                UnityEngine.Purchasing.Product product = target.QueryProduct(productId);
                translator.Push(L, product);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_PurchaseProduct(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.IAPMgr target = (MileTro.IAPMgr)translator.FastGetCSObj(L, 1);
                string productId = LuaDLL.Lua.lua_tostring(L, 2);
                // lua_pushboolean gives Lua a plain true or false.
                bool result = target.PurchaseProduct(productId);
                LuaDLL.Lua.lua_pushboolean(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_Instance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The static Instance is read each time the getter runs, so Lua sees the value it
                // holds at that moment, not one captured at registration.
                translator.Push(L, MileTro.IAPMgr.Instance);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_onChargeFinish(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                translator.Push(L, MileTro.IAPMgr.onChargeFinish);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_onChargeFinish(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // For this static setter the new value is in slot 1. GetDelegate adapts it to
                // System.Action<Swift.Lib.Dbase>, and the plain assignment replaces any handler
                // already stored instead of adding to it.
                MileTro.IAPMgr.onChargeFinish = translator.GetDelegate<System.Action<Swift.Lib.Dbase>>(L, 1);
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // A setter leaves nothing for Lua, hence zero.
            return 0;
        }
    }
}
