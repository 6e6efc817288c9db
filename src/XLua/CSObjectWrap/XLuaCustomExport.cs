/*
 * Exposes six MileTro tutorial types to Lua through xLua. Four are node types that Lua builds from
 * a Dbase and a TutorialPlayer and then drives with Run and End. The other two are plain info
 * types whose fields Lua reads and writes. Each wrapper's __Register first fills the method,
 * getter and setter tables for instances of its type, then installs __CreateInstance as the class
 * constructor. Every callback looks up the ObjectTranslator for the calling Lua state and reads
 * its arguments from fixed stack slots. Any C# exception is turned into a Lua error, so failures
 * surface in the Lua caller.
 */
namespace XLua.CSObjectWrap {
    /// <summary>
    /// Binds TutorialScrollNode. The three other node wrappers below repeat this exact shape and
    /// differ only in the wrapped type and the error message text.
    /// </summary>
    public class MileTroTutorialScrollNodeWrap {
        public MileTroTutorialScrollNodeWrap() {}
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.TutorialScrollNode);
            // The counts 0, 2, 0, 0 mean no metamethods, two methods, no getters and no setters,
            // matching the two RegisterFunc calls that follow. After this call the method table
            // sits at stack index -3, the getter table at -2 and the setter table at -1, which is
            // why Run and End target -3.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Run", (LuaDLL.lua_CSFunction)_m_Run);
            Utils.RegisterFunc(L, -3, "End", (LuaDLL.lua_CSFunction)_m_End);
            // Must come after every RegisterFunc on the object tables, because those calls address
            // the tables by stack index relative to the top.
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Class registration runs only after the object tables are finished, and installs
            // __CreateInstance as what Lua calls to build a new node.
            Utils.BeginClassRegister(type, L, (LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        /// <summary>
        /// The attribute marks this static method as callable from native code, which ahead-of-time
        /// compiled builds need for any callback handed to Lua. This method is the constructor
        /// callback for TutorialScrollNode.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is not read as an argument; the two constructor arguments are expected in
                // slots 2 and 3, so the stack must hold exactly three values. For example, a call
                // with only a Dbase leaves two values on the stack, fails this test and reaches
                // the invalid-arguments error below. Passing the TutorialPlayer first fails
                // Assignable the same way.
                if (LuaDLL.Lua.lua_gettop(L) == 3 && translator.Assignable<Swift.Lib.Dbase>(L, 2) && translator.Assignable<MileTro.TutorialPlayer>(L, 3)) {
                    Swift.Lib.Dbase data = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    MileTro.TutorialPlayer player = (MileTro.TutorialPlayer)translator.GetObject(L, 3, typeof(MileTro.TutorialPlayer));
                    MileTro.TutorialScrollNode node = new MileTro.TutorialScrollNode(data, player);
                    // The new node is pushed back to Lua, and returning 1 tells Lua that one
                    // result is on the stack.
                    translator.Push(L, node);
                    return 1;
                }
            } catch (System.Exception e) {
                // An exception from argument conversion or the node constructor becomes a Lua
                // error carrying the exception text, instead of propagating through the native
                // call boundary.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Reached only when the argument check fails, never after an exception, since the
            // catch returns on its own.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialScrollNode constructor!");
        }
        /// <summary>
        /// Lua calls this as a method, so the node is the receiver in slot 1, and no further
        /// arguments are read.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Run(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A receiver of another type makes this cast throw, and the catch below reports
                // that as a Lua error.
                MileTro.TutorialScrollNode node = (MileTro.TutorialScrollNode)translator.FastGetCSObj(L, 1);
                node.Run();
                // Run hands nothing back to Lua, hence zero results.
                return 0;
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Follows the same path as Run but forwards to End. The wrapper imposes no order between
        /// Run and End and leaves that to the node itself.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_End(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialScrollNode node = (MileTro.TutorialScrollNode)translator.FastGetCSObj(L, 1);
                node.End();
                return 0;
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
    /// <summary>
    /// Binds TutorialSetTopNode with the same two methods and the same two-argument constructor as
    /// the scroll node wrapper above.
    /// </summary>
    public class MileTroTutorialSetTopNodeWrap {
        public MileTroTutorialSetTopNodeWrap() {}
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.TutorialSetTopNode);
            // The counts are the same as for the scroll node: two methods and no fields, so Run
            // and End again go into the table at -3.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Run", (LuaDLL.lua_CSFunction)_m_Run);
            Utils.RegisterFunc(L, -3, "End", (LuaDLL.lua_CSFunction)_m_End);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, (LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The argument order is fixed: a Dbase in slot 2 and a TutorialPlayer in slot 3.
                // Any other count or order ends in the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 3 && translator.Assignable<Swift.Lib.Dbase>(L, 2) && translator.Assignable<MileTro.TutorialPlayer>(L, 3)) {
                    Swift.Lib.Dbase data = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    MileTro.TutorialPlayer player = (MileTro.TutorialPlayer)translator.GetObject(L, 3, typeof(MileTro.TutorialPlayer));
                    MileTro.TutorialSetTopNode node = new MileTro.TutorialSetTopNode(data, player);
                    // The node is constructed only after both arguments have been converted, so a
                    // failed conversion leaves nothing pushed.
                    translator.Push(L, node);
                    return 1;
                }
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // The message names this type so that a Lua error shows which constructor rejected its
            // arguments.
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialSetTopNode constructor!");
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Run(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The receiver in slot 1 must be a TutorialSetTopNode, or the cast throws and
                // becomes a Lua error.
                MileTro.TutorialSetTopNode node = (MileTro.TutorialSetTopNode)translator.FastGetCSObj(L, 1);
                node.Run();
                return 0;
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_End(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The receiver comes from slot 1 exactly as in Run, and End likewise returns no
                // results.
                MileTro.TutorialSetTopNode node = (MileTro.TutorialSetTopNode)translator.FastGetCSObj(L, 1);
                node.End();
                return 0;
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
    /// <summary>
    /// Binds TutorialSetUIPosNode in the same way as the other node wrappers: Run, End and a
    /// constructor taking a Dbase and a TutorialPlayer.
    /// </summary>
    public class MileTroTutorialSetUIPosNodeWrap {
        public MileTroTutorialSetUIPosNodeWrap() {}
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.TutorialSetUIPosNode);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Run", (LuaDLL.lua_CSFunction)_m_Run);
            Utils.RegisterFunc(L, -3, "End", (LuaDLL.lua_CSFunction)_m_End);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, (LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The exact stack count of three rejects extra arguments as well as missing ones,
                // so a call with a stray fourth value also fails.
                if (LuaDLL.Lua.lua_gettop(L) == 3 && translator.Assignable<Swift.Lib.Dbase>(L, 2) && translator.Assignable<MileTro.TutorialPlayer>(L, 3)) {
                    Swift.Lib.Dbase data = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    MileTro.TutorialPlayer player = (MileTro.TutorialPlayer)translator.GetObject(L, 3, typeof(MileTro.TutorialPlayer));
                    MileTro.TutorialSetUIPosNode node = new MileTro.TutorialSetUIPosNode(data, player);
                    translator.Push(L, node);
                    return 1;
                }
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialSetUIPosNode constructor!");
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Run(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Run and End both read only slot 1, so any extra values Lua passes are ignored.
                MileTro.TutorialSetUIPosNode node = (MileTro.TutorialSetUIPosNode)translator.FastGetCSObj(L, 1);
                node.Run();
                return 0;
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_End(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialSetUIPosNode node = (MileTro.TutorialSetUIPosNode)translator.FastGetCSObj(L, 1);
                node.End();
                return 0;
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
    /// <summary>
    /// Binds TutorialStepInfo as a data holder. Lua gets no methods, only read and write access to
    /// its desc and set fields.
    /// </summary>
    public class MileTroTutorialStepInfoWrap {
        public MileTroTutorialStepInfoWrap() {}
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.TutorialStepInfo);
            // The counts 0, 0, 2, 2 mean no methods, two getters and two setters. Getters go into
            // the table at -2 and setters into the one at -1, so each field name is registered
            // twice, once in each table.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
            Utils.RegisterFunc(L, -2, "desc", (LuaDLL.lua_CSFunction)_g_get_desc);
            Utils.RegisterFunc(L, -2, "set", (LuaDLL.lua_CSFunction)_g_get_set);
            Utils.RegisterFunc(L, -1, "desc", (LuaDLL.lua_CSFunction)_s_set_desc);
            Utils.RegisterFunc(L, -1, "set", (LuaDLL.lua_CSFunction)_s_set_set);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, (LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The constructor takes no arguments, so only the value in slot 1 may be on the
                // stack. Passing anything, for example TutorialStepInfo(x), raises the count to 2
                // and yields the invalid-arguments error.
                if (LuaDLL.Lua.lua_gettop(L) == 1) {
                    MileTro.TutorialStepInfo info = new MileTro.TutorialStepInfo();
                    translator.Push(L, info);
                    return 1;
                }
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialStepInfo constructor!");
        }
        /// <summary>
        /// Field getter: the object is read from slot 1, and desc is pushed as a Lua string.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_desc(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialStepInfo info = (MileTro.TutorialStepInfo)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, info.desc);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // The return sits after the try block because the push happens inside it. One result
            // is reported only when no exception occurred; otherwise the catch has already
            // returned.
            return 1;
        }
        /// <summary>
        /// Getter for set. The Dbase array goes through the translator as a C# object, not through
        /// a string or number push.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_set(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialStepInfo info = (MileTro.TutorialStepInfo)translator.FastGetCSObj(L, 1);
                translator.Push(L, info.set);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        /// <summary>
        /// Setter: the new value arrives in slot 2 and replaces desc on the object in slot 1.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_desc(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialStepInfo info = (MileTro.TutorialStepInfo)translator.FastGetCSObj(L, 1);
                info.desc = LuaDLL.Lua.lua_tostring(L, 2);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Setters push nothing, so they report zero results.
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_set(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialStepInfo info = (MileTro.TutorialStepInfo)translator.FastGetCSObj(L, 1);
                // The translator converts slot 2 to the Dbase array type requested here before it
                // is stored in set.
                info.set = (Swift.Lib.Dbase[])translator.GetObject(L, 2, typeof(Swift.Lib.Dbase[]));
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
    /// <summary>
    /// Binds TutorialTalkNode; this is the last of the four node wrappers, with the same Run, End
    /// and two-argument constructor.
    /// </summary>
    public class MileTroTutorialTalkNodeWrap {
        public MileTroTutorialTalkNodeWrap() {}
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.TutorialTalkNode);
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Run", (LuaDLL.lua_CSFunction)_m_Run);
            Utils.RegisterFunc(L, -3, "End", (LuaDLL.lua_CSFunction)_m_End);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, (LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slots 2 and 3 must hold a Dbase and a TutorialPlayer, in that order, and nothing
                // may follow them.
                if (LuaDLL.Lua.lua_gettop(L) == 3 && translator.Assignable<Swift.Lib.Dbase>(L, 2) && translator.Assignable<MileTro.TutorialPlayer>(L, 3)) {
                    Swift.Lib.Dbase data = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    MileTro.TutorialPlayer player = (MileTro.TutorialPlayer)translator.GetObject(L, 3, typeof(MileTro.TutorialPlayer));
                    MileTro.TutorialTalkNode node = new MileTro.TutorialTalkNode(data, player);
                    translator.Push(L, node);
                    return 1;
                }
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialTalkNode constructor!");
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Run(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTalkNode node = (MileTro.TutorialTalkNode)translator.FastGetCSObj(L, 1);
                // The talk node's own Run does the work; the wrapper only fetches the receiver and
                // reports no results.
                node.Run();
                return 0;
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_End(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTalkNode node = (MileTro.TutorialTalkNode)translator.FastGetCSObj(L, 1);
                // End is forwarded unchanged. An exception thrown inside it reaches Lua as an
                // error string with the exception text.
                node.End();
                return 0;
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
        }
    }
    /// <summary>
    /// Binds TutorialTriggerInfo as a data holder with four fields Lua can read and write: an
    /// integer triggerType, a string array triggerConditions, a string triggerDrama and a boolean
    /// onlyOnce.
    /// </summary>
    public class MileTroTutorialTriggerInfoWrap {
        public MileTroTutorialTriggerInfoWrap() {}
        public static void __Register(System.IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.TutorialTriggerInfo);
            // Four getters and four setters, one pair per field, registered into the tables at -2
            // and -1 in the same field order.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 4, 4, -1);
            Utils.RegisterFunc(L, -2, "triggerType", (LuaDLL.lua_CSFunction)_g_get_triggerType);
            Utils.RegisterFunc(L, -2, "triggerConditions", (LuaDLL.lua_CSFunction)_g_get_triggerConditions);
            Utils.RegisterFunc(L, -2, "triggerDrama", (LuaDLL.lua_CSFunction)_g_get_triggerDrama);
            Utils.RegisterFunc(L, -2, "onlyOnce", (LuaDLL.lua_CSFunction)_g_get_onlyOnce);
            Utils.RegisterFunc(L, -1, "triggerType", (LuaDLL.lua_CSFunction)_s_set_triggerType);
            Utils.RegisterFunc(L, -1, "triggerConditions", (LuaDLL.lua_CSFunction)_s_set_triggerConditions);
            Utils.RegisterFunc(L, -1, "triggerDrama", (LuaDLL.lua_CSFunction)_s_set_triggerDrama);
            Utils.RegisterFunc(L, -1, "onlyOnce", (LuaDLL.lua_CSFunction)_s_set_onlyOnce);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, (LuaDLL.lua_CSFunction)__CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Like TutorialStepInfo, this type is built only with no arguments, so any value
                // beyond slot 1 is rejected.
                if (LuaDLL.Lua.lua_gettop(L) == 1) {
                    MileTro.TutorialTriggerInfo info = new MileTro.TutorialTriggerInfo();
                    translator.Push(L, info);
                    return 1;
                }
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialTriggerInfo constructor!");
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_triggerType(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTriggerInfo info = (MileTro.TutorialTriggerInfo)translator.FastGetCSObj(L, 1);
                // triggerType is handed to Lua as an integer.
                LuaDLL.Lua.xlua_pushinteger(L, info.triggerType);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_triggerConditions(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTriggerInfo info = (MileTro.TutorialTriggerInfo)translator.FastGetCSObj(L, 1);
                // The conditions array is pushed through the translator, in the same way as the
                // set field of TutorialStepInfo.
                translator.Push(L, info.triggerConditions);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_triggerDrama(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTriggerInfo info = (MileTro.TutorialTriggerInfo)translator.FastGetCSObj(L, 1);
                // triggerDrama is pushed as a Lua string.
                LuaDLL.Lua.lua_pushstring(L, info.triggerDrama);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_onlyOnce(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTriggerInfo info = (MileTro.TutorialTriggerInfo)translator.FastGetCSObj(L, 1);
                // onlyOnce reaches Lua as a real boolean, not as a number.
                LuaDLL.Lua.lua_pushboolean(L, info.onlyOnce);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_triggerType(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTriggerInfo info = (MileTro.TutorialTriggerInfo)translator.FastGetCSObj(L, 1);
                // Slot 2 is read as an integer, mirroring the integer push in the getter.
                info.triggerType = LuaDLL.Lua.xlua_tointeger(L, 2);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_triggerConditions(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTriggerInfo info = (MileTro.TutorialTriggerInfo)translator.FastGetCSObj(L, 1);
                // The translator converts slot 2 to a string array, in the same way the step info
                // setter converts its Dbase array.
                info.triggerConditions = (string[])translator.GetObject(L, 2, typeof(string[]));
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_triggerDrama(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTriggerInfo info = (MileTro.TutorialTriggerInfo)translator.FastGetCSObj(L, 1);
                // Slot 2 is read with lua_tostring, mirroring the string push in the getter.
                info.triggerDrama = LuaDLL.Lua.lua_tostring(L, 2);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_onlyOnce(System.IntPtr L) {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialTriggerInfo info = (MileTro.TutorialTriggerInfo)translator.FastGetCSObj(L, 1);
                // This follows Lua truthiness: every value except nil and false sets onlyOnce to
                // true. For example, assigning 0 from Lua turns it on, because 0 is truthy in Lua.
                info.onlyOnce = LuaDLL.Lua.lua_toboolean(L, 2);
            } catch (System.Exception e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }
            // Like every setter here, this leaves no results for Lua.
            return 0;
        }
    }
}
