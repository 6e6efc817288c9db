/*
 * Exposes MileTro.TutorialMgr.TriggerType to Lua as a class table with no instance members. The
 * table holds four named entries, EnterWorld through OpenStageView, with the values 1 through 4,
 * plus a constructor that takes no arguments.
 */
using System;
using XLua.LuaDLL;

namespace XLua.CSObjectWrap
{
    public class MileTroTutorialMgrTriggerTypeWrap
    {
        public MileTroTutorialMgrTriggerTypeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            var translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(global::MileTro.TutorialMgr.TriggerType);
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            Utils.BeginClassRegister(type, L, __CreateInstance, 5, 0, 0);
            // Scripts read these entries as fields of the class table; for example,
            // TriggerType.OpenStageView gives 4.
            Utils.RegisterObject(L, translator, Utils.CLS_GLOBAL_IDX, "EnterWorld", 1);
            Utils.RegisterObject(L, translator, Utils.CLS_GLOBAL_IDX, "EnterCombat", 2);
            Utils.RegisterObject(L, translator, Utils.CLS_GLOBAL_IDX, "DrawCardFinish", 3);
            Utils.RegisterObject(L, translator, Utils.CLS_GLOBAL_IDX, "OpenStageView", 4);
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A stack count of 1 means the call passed only the class table and no arguments,
                // so the constructor produces the type's default value. Any other count falls
                // through to the invalid-arguments error below.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    global::MileTro.TutorialMgr.TriggerType gen_ret = new global::MileTro.TutorialMgr.TriggerType();
                    translator.Push(L, gen_ret);
                    return 1;
                }
            }
            catch (System.Exception gen_e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialMgr.TriggerType constructor!");
        }
    }
}
