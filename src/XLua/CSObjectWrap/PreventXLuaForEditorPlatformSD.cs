/*
 * Expose two game classes to Lua scripts through xLua wrappers. Each wrapper's __Register must run
 * against a Lua state first: it installs the instance methods, then the class table, whose
 * constructor callback builds a new object and pushes it to Lua. Each method callback reads its
 * target object from stack slot 1 and its arguments from the following slots, then calls the C#
 * method. It returns how many values it pushed back. Any C# exception becomes a Lua error carrying
 * the exception text.
 */
namespace XLua.CSObjectWrap {
    public class MerGsMakeObjectQuicklyAchievementWrap {
        public MerGsMakeObjectQuicklyAchievementWrap() {
        }
        public static void __Register(System.IntPtr L) {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            System.Type cls_type = typeof(Ixvera.Gs.MakeObjectQuicklyAchievement);
            // The counts reserve room for three instance methods and no fields or properties,
            // which matches the three RegisterFunc calls below.
            Utils.BeginObjectRegister(cls_type, L, objectTranslator, 0, 3, 0, 0, -1);
            // Index -3 is the method table that BeginObjectRegister left on the stack, so the
            // registration calls must stay between the Begin and End calls.
            Utils.RegisterFunc(L, -3, "Init", _m_Init);
            Utils.RegisterFunc(L, -3, "Trigger", _m_Trigger);
            Utils.RegisterFunc(L, -3, "BuildDesc", _m_BuildDesc);
            Utils.EndObjectRegister(cls_type, L, objectTranslator, null, null, null, null, null);
            // Binds __CreateInstance as the constructor that Lua calls through the class table.
            Utils.BeginClassRegister(cls_type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(cls_type, L, objectTranslator);
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack holding exactly one value creates an object; a call with any extra
                // arguments skips this branch and reaches the error below.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1) {
                    Ixvera.Gs.MakeObjectQuicklyAchievement gen_ret = new Ixvera.Gs.MakeObjectQuicklyAchievement();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.MakeObjectQuicklyAchievement constructor!");
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Init(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver, as with a Lua colon call.
                Ixvera.Gs.MakeObjectQuicklyAchievement gen_to_be_invoked = (Ixvera.Gs.MakeObjectQuicklyAchievement)translator.FastGetCSObj(L, 1);
                int gen_in0;
                string[] gen_in1;
                {
                    // Slot 2 is read as an integer, and slot 3 is converted by the translator into
                    // a string array.
                    gen_in0 = XLua.LuaDLL.Lua.xlua_tointeger(L, 2);
                    gen_in1 = (string[])translator.GetObject(L, 3, typeof(string[]));
                }
                gen_to_be_invoked.Init(gen_in0, gen_in1);
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            // Init returns nothing, so no values are pushed for Lua.
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Trigger(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.MakeObjectQuicklyAchievement gen_to_be_invoked = (Ixvera.Gs.MakeObjectQuicklyAchievement)translator.FastGetCSObj(L, 1);
                object[] gen_in0;
                {
                    // Every argument from slot 2 onward is collected into one object array, so Lua
                    // can pass any number of values, including none.
                    gen_in0 = translator.GetParams<object>(L, 2);
                }
                gen_to_be_invoked.Trigger(gen_in0);
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_BuildDesc(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.MakeObjectQuicklyAchievement gen_to_be_invoked = (Ixvera.Gs.MakeObjectQuicklyAchievement)translator.FastGetCSObj(L, 1);
                {
                    string gen_ret = gen_to_be_invoked.BuildDesc();
                    // The description string is the single result, which is why this callback
                    // returns 1.
                    XLua.LuaDLL.Lua.lua_pushstring(L, gen_ret);
                }
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
    }
    public class MerGsMakeObjectUpgradeWrap {
        public MerGsMakeObjectUpgradeWrap() {
        }
        public static void __Register(System.IntPtr L) {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            System.Type cls_type = typeof(Ixvera.Gs.MakeObjectUpgrade);
            // Zero counts: this class exposes no instance methods, fields or properties to Lua,
            // only its constructor.
            Utils.BeginObjectRegister(cls_type, L, objectTranslator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(cls_type, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(cls_type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(cls_type, L, objectTranslator);
        }
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Same rule as the other constructor: only a stack holding a single value creates
                // an instance.
                if (XLua.LuaDLL.Lua.lua_gettop(L) == 1) {
                    Ixvera.Gs.MakeObjectUpgrade gen_ret = new Ixvera.Gs.MakeObjectUpgrade();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            } catch (System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.MakeObjectUpgrade constructor!");
        }
    }
}
