/*
 * Binds four MileTro trigger classes into Lua through xLua: each wrapper class registers two
 * instance methods and a constructor for its type, and Lua invokes the registered callbacks
 * afterwards. Registration must run first, since it attaches Init, Run and the creator to the
 * type's Lua tables. At call time each callback finds the ObjectTranslator for the calling Lua
 * state, turns stack slots into C# values, calls the matching member and pushes any result back.
 * The four wrappers differ only in the target type and the type name in the constructor error
 * message. C# exceptions never cross into Lua as exceptions; each becomes a Lua error carrying the
 * exception text.
 */
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes MileTro.TriggerCardCanUpgrade to Lua with a no-argument constructor and the
    /// instance methods Init and Run. Any failure surfaces as a Lua error.
    /// </summary>
    public class MileTroTriggerCardCanUpgradeWrap
    {
        /// <summary>
        /// The wrapper holds no state; every other member is static and this instance constructor
        /// has nothing to set up.
        /// </summary>
        public MileTroTriggerCardCanUpgradeWrap()
        {
        }

        /// <summary>
        /// Must be called with the same Lua state the callbacks later receive, because the
        /// translator is looked up per state here and again at call time. Object registration is
        /// opened and closed before class registration begins, matching the Begin/End pairs below.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator;
            System.Type type;
            translator = ObjectTranslatorPool.Instance.Find(L);
            type = typeof(MileTro.TriggerCardCanUpgrade);
            // The counts declare zero metamethods, two methods, no getters and no setters; they
            // must stay in step with the RegisterFunc calls that follow, so adding a method means
            // raising the second count.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            // Index -3 is the stack slot that BeginObjectRegister left for the method table,
            // counted from the top of the tables it pushed; any extra push before these calls
            // would shift it.
            Utils.RegisterFunc(L, -3, "Init", MileTroTriggerCardCanUpgradeWrap._m_Init);
            Utils.RegisterFunc(L, -3, "Run", MileTroTriggerCardCanUpgradeWrap._m_Run);
            // Passing null for every optional hook leaves the type with only the two registered
            // methods and default member lookup.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Installs __CreateInstance as the function Lua runs when the class itself is called;
            // the trailing counts reserve one class field and no static getters or setters.
            Utils.BeginClassRegister(type, L, MileTroTriggerCardCanUpgradeWrap.__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// The attribute lets this static method serve as a native callback from Lua under
        /// ahead-of-time compilation; the int it returns is the number of values left on the Lua
        /// stack as results.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the class table, that table is the first stack value, so a top of
                // exactly 1 means no user arguments; passing any argument skips this branch and
                // reaches the invalid-arguments error below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    MileTro.TriggerCardCanUpgrade instance;
                    instance = new MileTro.TriggerCardCanUpgrade();
                    // Gives Lua a handle to the new object through the translator; returning 1
                    // makes it the single result of the call.
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                // The message concatenates the whole exception, and its ToString includes the
                // exception type, message and stack trace, so Lua sees the C# failure in detail.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when the argument count is wrong; a constructor that threw is handled
            // by the catch instead.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TriggerCardCanUpgrade constructor!");
        }

        /// <summary>
        /// Called from Lua as obj:Init(list): slot 1 is the receiver and slot 2 the argument.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Init(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                MileTro.TriggerCardCanUpgrade target;
                string[] args;
                translator = ObjectTranslatorPool.Instance.Find(L);
                // If slot 1 holds an object of another type the cast throws InvalidCastException;
                // if it yields null, the Init call throws NullReferenceException. Both end in the
                // catch and surface as Lua errors rather than escaping into native code.
                target = (MileTro.TriggerCardCanUpgrade) translator.FastGetCSObj(L, 1);
                // The translator converts slot 2 toward string[]; the cast only restates the
                // requested type.
                args = (string[]) translator.GetObject(L, 2, typeof(string[]));
                target.Init(args);
                // Returning 0 tells Lua that Init yields no values, so obj:Init(...) evaluates to
                // nothing.
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Run is variadic from the Lua side: obj:Run(a, b, c) hands a, b and c to the C# params
        /// array, and the boolean result comes back as a Lua boolean.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Run(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                MileTro.TriggerCardCanUpgrade target;
                object[] args;
                bool result;
                translator = ObjectTranslatorPool.Instance.Find(L);
                target = (MileTro.TriggerCardCanUpgrade) translator.FastGetCSObj(L, 1);
                // Collects the values from slot 2 up to the top of the stack into one object
                // array, so the number of Lua arguments sets the array length; for the call above
                // that is three elements.
                args = translator.GetParams<object>(L, 2);
                result = target.Run(args);
                // Only the result is pushed, so exactly one value sits above the arguments when
                // the method returns 1.
                LuaDLL.Lua.lua_pushboolean(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Same layout as MileTroTriggerCardCanUpgradeWrap, for MileTro.TriggerCoin: no-argument
    /// constructor, Init with a string array, Run with params returning a boolean.
    /// </summary>
    public class MileTroTriggerCoinWrap
    {
        /// <summary>
        /// As with the other wrappers, this instance constructor is empty and plays no part in
        /// registration.
        /// </summary>
        public MileTroTriggerCoinWrap()
        {
        }

        /// <summary>
        /// Same sequence as the first wrapper's __Register, with MileTro.TriggerCoin as the
        /// registered type.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator;
            System.Type type;
            translator = ObjectTranslatorPool.Instance.Find(L);
            type = typeof(MileTro.TriggerCoin);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Init", MileTroTriggerCoinWrap._m_Init);
            Utils.RegisterFunc(L, -3, "Run", MileTroTriggerCoinWrap._m_Run);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, MileTroTriggerCoinWrap.__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                translator = ObjectTranslatorPool.Instance.Find(L);
                // Same rule as the first wrapper: only a bare call with no arguments constructs a
                // TriggerCoin.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    MileTro.TriggerCoin instance;
                    instance = new MileTro.TriggerCoin();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // The type name in this message is the only text that differs from the sibling
            // wrappers' constructors.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TriggerCoin constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Init(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                MileTro.TriggerCoin target;
                string[] args;
                translator = ObjectTranslatorPool.Instance.Find(L);
                target = (MileTro.TriggerCoin) translator.FastGetCSObj(L, 1);
                args = (string[]) translator.GetObject(L, 2, typeof(string[]));
                target.Init(args);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Receiver cast, variadic argument collection and the single boolean result follow the
        /// same rules as the first wrapper's Run.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Run(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                MileTro.TriggerCoin target;
                object[] args;
                bool result;
                translator = ObjectTranslatorPool.Instance.Find(L);
                target = (MileTro.TriggerCoin) translator.FastGetCSObj(L, 1);
                args = translator.GetParams<object>(L, 2);
                result = target.Run(args);
                LuaDLL.Lua.lua_pushboolean(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Same layout as MileTroTriggerCardCanUpgradeWrap, for MileTro.TriggerCollectStars:
    /// no-argument constructor, Init with a string array, Run with params returning a boolean.
    /// </summary>
    public class MileTroTriggerCollectStarsWrap
    {
        public MileTroTriggerCollectStarsWrap()
        {
        }

        /// <summary>
        /// Registers MileTro.TriggerCollectStars with the same counts and stack indices; changing
        /// one wrapper's method set means updating that wrapper's counts alone.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator;
            System.Type type;
            translator = ObjectTranslatorPool.Instance.Find(L);
            type = typeof(MileTro.TriggerCollectStars);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Init", MileTroTriggerCollectStarsWrap._m_Init);
            Utils.RegisterFunc(L, -3, "Run", MileTroTriggerCollectStarsWrap._m_Run);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, MileTroTriggerCollectStarsWrap.__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// Constructs TriggerCollectStars only when Lua passes no arguments beyond the class
        /// itself.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    MileTro.TriggerCollectStars instance;
                    instance = new MileTro.TriggerCollectStars();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TriggerCollectStars constructor!");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Init(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                MileTro.TriggerCollectStars target;
                string[] args;
                translator = ObjectTranslatorPool.Instance.Find(L);
                target = (MileTro.TriggerCollectStars) translator.FastGetCSObj(L, 1);
                args = (string[]) translator.GetObject(L, 2, typeof(string[]));
                target.Init(args);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        /// <summary>
        /// Like the other Run callbacks, pushes a single boolean and reports any C# exception as a
        /// Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Run(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                MileTro.TriggerCollectStars target;
                object[] args;
                bool result;
                translator = ObjectTranslatorPool.Instance.Find(L);
                target = (MileTro.TriggerCollectStars) translator.FastGetCSObj(L, 1);
                args = translator.GetParams<object>(L, 2);
                result = target.Run(args);
                LuaDLL.Lua.lua_pushboolean(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Same layout as MileTroTriggerCardCanUpgradeWrap, for MileTro.TriggerEquipingCard:
    /// no-argument constructor, Init with a string array, Run with params returning a boolean.
    /// </summary>
    public class MileTroTriggerEquipingCardWrap
    {
        public MileTroTriggerEquipingCardWrap()
        {
        }

        /// <summary>
        /// Registers MileTro.TriggerEquipingCard; the two RegisterFunc calls must match the method
        /// count of 2 given to BeginObjectRegister.
        /// </summary>
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator;
            System.Type type;
            translator = ObjectTranslatorPool.Instance.Find(L);
            type = typeof(MileTro.TriggerEquipingCard);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Init", MileTroTriggerEquipingCardWrap._m_Init);
            Utils.RegisterFunc(L, -3, "Run", MileTroTriggerEquipingCardWrap._m_Run);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, MileTroTriggerEquipingCardWrap.__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    MileTro.TriggerEquipingCard instance;
                    instance = new MileTro.TriggerEquipingCard();
                    translator.Push(L, instance);
                    return 1;
                }
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TriggerEquipingCard constructor!");
        }

        /// <summary>
        /// Expects obj:Init(list) with a string array in slot 2, as in the other Init callbacks.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Init(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                MileTro.TriggerEquipingCard target;
                string[] args;
                translator = ObjectTranslatorPool.Instance.Find(L);
                target = (MileTro.TriggerEquipingCard) translator.FastGetCSObj(L, 1);
                args = (string[]) translator.GetObject(L, 2, typeof(string[]));
                target.Init(args);
                return 0;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        private static int _m_Run(System.IntPtr L)
        {
            try
            {
                ObjectTranslator translator;
                MileTro.TriggerEquipingCard target;
                object[] args;
                bool result;
                translator = ObjectTranslatorPool.Instance.Find(L);
                target = (MileTro.TriggerEquipingCard) translator.FastGetCSObj(L, 1);
                args = translator.GetParams<object>(L, 2);
                // The params array is passed unchanged, so Run receives exactly the values Lua
                // supplied after the receiver.
                result = target.Run(args);
                LuaDLL.Lua.lua_pushboolean(L, result);
                return 1;
            }
            catch (System.Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
}
