/*
 * Exposes game objects to Lua scripts through xLua, with one wrapper class per game type. Each
 * wrapper's __Register finds the translator bound to a Lua state. It then fills the object
 * metatable with instance methods, and fills the class table with a constructor and any static
 * functions. Lua calls arrive in static callbacks that read arguments by stack index, call the C#
 * member, push any result and return how many values they pushed. Every callback catches C#
 * exceptions and reports them through luaL_error, so failures surface as Lua errors. __Register
 * must run on a state before Lua code there can build or call the type.
 */
namespace XLua.CSObjectWrap {
    using System;
    /// <summary>
    /// Binds NoEquipCardAchievement so Lua can construct it and call Init, Trigger and BuildDesc on
    /// its instances.
    /// </summary>
    public class MerGsNoEquipCardAchievementWrap {
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;
        private static XLua.LuaDLL.lua_CSFunction initFunction;
        private static XLua.LuaDLL.lua_CSFunction triggerFunction;
        private static XLua.LuaDLL.lua_CSFunction buildDescFunction;
        public MerGsNoEquipCardAchievementWrap() {
        }
        /// <summary>
        /// Registration runs in two paired phases. BeginObjectRegister and EndObjectRegister build
        /// what instances see, then BeginClassRegister and EndClassRegister build the table Lua
        /// uses as the type itself. The translator is looked up per state, so each Lua state gets
        /// its own registration.
        /// </summary>
        public static void __Register(System.IntPtr L) {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.NoEquipCardAchievement);
            // After the translator come the meta, method, getter and setter counts; the 3 matches
            // the three instance methods registered next.
            XLua.Utils.BeginObjectRegister(type, L, translator, 0, 3, 0, 0, -1);
            XLua.Utils.RegisterFunc(L, -3, "Init", _m_Init);
            XLua.Utils.RegisterFunc(L, -3, "Trigger", _m_Trigger);
            XLua.Utils.RegisterFunc(L, -3, "BuildDesc", _m_BuildDesc);
            XLua.Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Passing __CreateInstance here is what lets Lua construct an object by calling the
            // class table.
            XLua.Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }
        /// <summary>
        /// The attribute lets an AOT runtime hand this static method to native Lua code as a
        /// function pointer; every callback in this namespace carries it.
        /// </summary>
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                // A stack of exactly one slot means the call carried nothing besides the class
                // table itself, as in NoEquipCardAchievement() from Lua. Any extra argument skips
                // construction and falls through to the error below.
                if ((XLua.LuaDLL.Lua.lua_gettop(L)==1)) {
                    Ixvera.Gs.NoEquipCardAchievement obj = new Ixvera.Gs.NoEquipCardAchievement();
                    translator.Push(L,obj);
                    return 1;
                }
            }
            catch (System.Exception ex) {
                // Concatenation uses the exception's string form, which in .NET includes type,
                // message and stack trace, so a script sees why the C# side failed.
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
            // Reached when the stack held anything other than the class table alone, so a wrong
            // constructor call becomes a Lua error instead of silently yielding nil.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.NoEquipCardAchievement constructor!");
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 must hold the instance, which a colon call such as ach:Init(3, names)
                // supplies. Otherwise the cast or the call throws, and the catch turns that into a
                // Lua error.
                Ixvera.Gs.NoEquipCardAchievement obj = (Ixvera.Gs.NoEquipCardAchievement)translator.FastGetCSObj(L, 1);
                // Slot 2 is read as an integer with no type check; under Lua's conversion rules a
                // non-number gives 0 rather than an error.
                int id = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                // The translator converts slot 3 to a string array, so a Lua table of strings can
                // stand in for the C# array. Arity is never checked, so slots past 3 are ignored.
                System.String[] args = (System.String[])translator.GetObject(L, 3, typeof(System.String[]));
                obj.Init(id, args);
                // Returning 0 tells Lua that Init yields no values.
                return 0;
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Trigger(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.NoEquipCardAchievement obj = (Ixvera.Gs.NoEquipCardAchievement)translator.FastGetCSObj(L, 1);
                // GetParams gathers every argument from slot 2 to the top of the stack into one
                // array, so ach:Trigger(5, "win") passes a two-element object array.
                System.Object[] args = translator.GetParams<System.Object>(L, 2);
                // Values reach Trigger as plain objects; any checking of their types is left to
                // Trigger itself.
                obj.Trigger(args);
                return 0;
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BuildDesc(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.NoEquipCardAchievement obj = (Ixvera.Gs.NoEquipCardAchievement)translator.FastGetCSObj(L, 1);
                System.String result = obj.BuildDesc();
                // The description goes back as a native Lua string, and returning 1 tells Lua that
                // one value sits on the stack.
                XLua.LuaDLL.Lua.lua_pushstring(L, result);
                return 1;
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
        }
    }
    /// <summary>
    /// Binds NoEquipPropertyAchievement with the same constructor and the same Init, Trigger and
    /// BuildDesc callbacks as the card wrapper; only the target type differs.
    /// </summary>
    public class MerGsNoEquipPropertyAchievementWrap {
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;
        private static XLua.LuaDLL.lua_CSFunction initFunction;
        private static XLua.LuaDLL.lua_CSFunction triggerFunction;
        private static XLua.LuaDLL.lua_CSFunction buildDescFunction;
        public MerGsNoEquipPropertyAchievementWrap() {
        }
        public static void __Register(System.IntPtr L) {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.NoEquipPropertyAchievement);
            XLua.Utils.BeginObjectRegister(type, L, translator, 0, 3, 0, 0, -1);
            XLua.Utils.RegisterFunc(L, -3, "Init", _m_Init);
            XLua.Utils.RegisterFunc(L, -3, "Trigger", _m_Trigger);
            XLua.Utils.RegisterFunc(L, -3, "BuildDesc", _m_BuildDesc);
            XLua.Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            XLua.Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                // Only a bare call of the class table constructs, so NoEquipPropertyAchievement(1)
                // fails with the error below.
                if ((XLua.LuaDLL.Lua.lua_gettop(L)==1)) {
                    Ixvera.Gs.NoEquipPropertyAchievement obj = new Ixvera.Gs.NoEquipPropertyAchievement();
                    translator.Push(L,obj);
                    return 1;
                }
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.NoEquipPropertyAchievement constructor!");
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.NoEquipPropertyAchievement obj = (Ixvera.Gs.NoEquipPropertyAchievement)translator.FastGetCSObj(L, 1);
                // Same layout as the card version: the integer id comes from slot 2, and the
                // string array from slot 3.
                int id = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                System.String[] args = (System.String[])translator.GetObject(L, 3, typeof(System.String[]));
                obj.Init(id, args);
                return 0;
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Trigger(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.NoEquipPropertyAchievement obj = (Ixvera.Gs.NoEquipPropertyAchievement)translator.FastGetCSObj(L, 1);
                System.Object[] args = translator.GetParams<System.Object>(L, 2);
                obj.Trigger(args);
                return 0;
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BuildDesc(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.NoEquipPropertyAchievement obj = (Ixvera.Gs.NoEquipPropertyAchievement)translator.FastGetCSObj(L, 1);
                // BuildDesc takes no arguments, so anything passed after the instance is ignored.
                System.String result = obj.BuildDesc();
                XLua.LuaDLL.Lua.lua_pushstring(L, result);
                return 1;
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
        }
    }
    /// <summary>
    /// Binds NormalSwordLightning with a constructor only. The object metatable gets no methods, so
    /// Lua can create instances and pass them around, but this binding exposes nothing to call on
    /// them.
    /// </summary>
    public class MerGsNormalSwordLightningWrap {
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;
        public MerGsNormalSwordLightningWrap() {
        }
        public static void __Register(System.IntPtr L) {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.NormalSwordLightning);
            // All counts are zero because no instance methods, getters or setters are registered
            // before EndObjectRegister.
            XLua.Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            XLua.Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            XLua.Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                if ((XLua.LuaDLL.Lua.lua_gettop(L)==1)) {
                    Ixvera.Gs.NormalSwordLightning obj = new Ixvera.Gs.NormalSwordLightning();
                    translator.Push(L,obj);
                    return 1;
                }
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.NormalSwordLightning constructor!");
        }
    }
    /// <summary>
    /// Binds NormalSwordMoreDamage with a constructor and a single instance method, GetDamageAmp,
    /// which takes a Dbase and returns a Swift.Float.
    /// </summary>
    public class MerGsNormalSwordMoreDamageWrap {
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;
        private static XLua.LuaDLL.lua_CSFunction getDamageAmpFunction;
        public MerGsNormalSwordMoreDamageWrap() {
        }
        public static void __Register(System.IntPtr L) {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.NormalSwordMoreDamage);
            // The method count of 1 matches the single GetDamageAmp registration that follows.
            XLua.Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
            XLua.Utils.RegisterFunc(L, -3, "GetDamageAmp", _m_GetDamageAmp);
            XLua.Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            XLua.Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                if ((XLua.LuaDLL.Lua.lua_gettop(L)==1)) {
                    Ixvera.Gs.NormalSwordMoreDamage obj = new Ixvera.Gs.NormalSwordMoreDamage();
                    translator.Push(L,obj);
                    return 1;
                }
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.NormalSwordMoreDamage constructor!");
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetDamageAmp(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.NormalSwordMoreDamage obj = (Ixvera.Gs.NormalSwordMoreDamage)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted with Dbase as the target type; a Dbase pushed to Lua
                // earlier, such as a result of GetRawPlayerDbase below, fits here.
                Swift.Lib.Dbase dbase = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                Swift.Float result = obj.GetDamageAmp(dbase);
                // Swift.Float is not a Lua primitive, so the result goes through the translator's
                // generic Push instead of a lua_push call.
                translator.Push(L,result);
                return 1;
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
        }
    }
    /// <summary>
    /// Binds NormalSwordRage exactly like NormalSwordMoreDamage: a constructor plus GetDamageAmp,
    /// which takes a Dbase and returns a Swift.Float.
    /// </summary>
    public class MerGsNormalSwordRageWrap {
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;
        private static XLua.LuaDLL.lua_CSFunction getDamageAmpFunction;
        public MerGsNormalSwordRageWrap() {
        }
        public static void __Register(System.IntPtr L) {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.NormalSwordRage);
            XLua.Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
            XLua.Utils.RegisterFunc(L, -3, "GetDamageAmp", _m_GetDamageAmp);
            XLua.Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            XLua.Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            XLua.Utils.EndClassRegister(type, L, translator);
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                if ((XLua.LuaDLL.Lua.lua_gettop(L)==1)) {
                    Ixvera.Gs.NormalSwordRage obj = new Ixvera.Gs.NormalSwordRage();
                    translator.Push(L,obj);
                    return 1;
                }
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.NormalSwordRage constructor!");
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetDamageAmp(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                // Like the other instance callbacks, this expects a colon call so that the
                // NormalSwordRage object sits in slot 1.
                Ixvera.Gs.NormalSwordRage obj = (Ixvera.Gs.NormalSwordRage)translator.FastGetCSObj(L, 1);
                Swift.Lib.Dbase dbase = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                Swift.Float result = obj.GetDamageAmp(dbase);
                translator.Push(L,result);
                return 1;
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
        }
    }
    /// <summary>
    /// Binds PlayerDataOperator with a constructor and a static GetRawPlayerDbase on the class
    /// table; no instance methods are registered.
    /// </summary>
    public class MerGsPlayerDataOperatorWrap {
        private static XLua.LuaDLL.lua_CSFunction createInstanceFunction;
        private static XLua.LuaDLL.lua_CSFunction getRawPlayerDbaseFunction;
        public MerGsPlayerDataOperatorWrap() {
        }
        public static void __Register(System.IntPtr L) {
            XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.PlayerDataOperator);
            XLua.Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            XLua.Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // The class-table count is 2 here rather than 1, matching the static function
            // registered next alongside the constructor.
            XLua.Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            // Because it sits on the class table, Lua calls it with a dot, as in
            // PlayerDataOperator.GetRawPlayerDbase("name"). A colon call would add the class table
            // as an extra argument and fail the count checks below.
            XLua.Utils.RegisterFunc(L, -4, "GetRawPlayerDbase", _m_GetRawPlayerDbase_xlua_st_);
            XLua.Utils.EndClassRegister(type, L, translator);
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                if ((XLua.LuaDLL.Lua.lua_gettop(L)==1)) {
                    Ixvera.Gs.PlayerDataOperator obj = new Ixvera.Gs.PlayerDataOperator();
                    translator.Push(L,obj);
                    return 1;
                }
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.PlayerDataOperator constructor!");
        }
        [AOT.MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_GetRawPlayerDbase_xlua_st_(System.IntPtr L) {
            try {
                XLua.ObjectTranslator translator = XLua.ObjectTranslatorPool.Instance.Find(L);
                int argCount = XLua.LuaDLL.Lua.lua_gettop(L);
                // A single argument is accepted only when it is nil or a Lua string. A number such
                // as 42 has type LUA_TNUMBER and is rejected here, even though Lua could convert
                // it.
                if (argCount==1 && (XLua.LuaDLL.Lua.lua_isnil(L, 1) || XLua.LuaDLL.Lua.lua_type(L, 1) == XLua.LuaTypes.LUA_TSTRING)) {
                    System.String name = XLua.LuaDLL.Lua.lua_tostring(L, 1);
                    Swift.Lib.Dbase result = Ixvera.Gs.PlayerDataOperator.GetRawPlayerDbase(name);
                    translator.Push(L,result);
                    return 1;
                }
                // With no arguments, String.Empty is passed explicitly, so GetRawPlayerDbase() and
                // GetRawPlayerDbase("") in Lua reach the same C# call.
                if (argCount==0) {
                    Swift.Lib.Dbase result = Ixvera.Gs.PlayerDataOperator.GetRawPlayerDbase(System.String.Empty);
                    translator.Push(L,result);
                    return 1;
                }
            }
            catch (System.Exception ex) {
                return XLua.LuaDLL.Lua.luaL_error(L, ("c# exception:"+ex));
            }
            // Two or more arguments, or one argument that is neither nil nor a string, end here
            // with a Lua error naming the function.
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.PlayerDataOperator.GetRawPlayerDbase!");
        }
    }
}
