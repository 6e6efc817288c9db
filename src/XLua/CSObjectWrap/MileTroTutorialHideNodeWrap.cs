/*
 * Exposes MileTro.TutorialHideNode to Lua. __Register installs the instance methods Run and End
 * and a constructor on the Lua state L. Each callback below looks up the ObjectTranslator bound to
 * L and uses it to move values between the Lua stack and C# objects. A C# exception inside any
 * callback is turned into a Lua error carrying the exception text, so scripts see a raised error.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
    public class MileTroTutorialHideNodeWrap
    {
        public MileTroTutorialHideNodeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            var translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(global::MileTro.TutorialHideNode);
            // The method count of 2 matches the two RegisterFunc calls that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Run", new lua_CSFunction(_m_Run));
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "End", new lua_CSFunction(_m_End));
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Calling the class table from Lua puts the class table itself at index 1, so the
                // two constructor arguments sit at indices 2 and 3. Any other argument count, or
                // an argument that is not assignable to the expected type, skips this branch and
                // reaches the invalid-arguments error at the end.
                if (LuaDLL.Lua.lua_gettop(L) == 3 && translator.Assignable<global::Swift.Lib.Dbase>(L, 2) && translator.Assignable<global::MileTro.TutorialPlayer>(L, 3))
                {
                    global::Swift.Lib.Dbase _dbase = (global::Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(global::Swift.Lib.Dbase));
                    global::MileTro.TutorialPlayer _TplyerMgr = (global::MileTro.TutorialPlayer)translator.GetObject(L, 3, typeof(global::MileTro.TutorialPlayer));

                    var gen_ret = new global::MileTro.TutorialHideNode(_dbase, _TplyerMgr);
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialHideNode constructor!");
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Run(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Index 1 holds the receiver of a colon call such as node:Run(). The return of 0
                // tells Lua that no values come back.
                global::MileTro.TutorialHideNode gen_to_be_invoked = (global::MileTro.TutorialHideNode)translator.FastGetCSObj(L, 1);

                gen_to_be_invoked.Run();

                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_End(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                global::MileTro.TutorialHideNode gen_to_be_invoked = (global::MileTro.TutorialHideNode)translator.FastGetCSObj(L, 1);

                gen_to_be_invoked.End();

                return 0;
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
    }
}
