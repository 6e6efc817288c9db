/*
 * Lets Lua build and drive a MileTro.TutorialExcuteNode through xLua. __Register fills the method
 * and getter tables and makes the class table call __CreateInstance. Each callback resolves the
 * ObjectTranslator for L, acts on the node in slot 1 and returns how many values it pushed. C#
 * exceptions are caught and raised as Lua errors.
 */
using System;
using UnityEngine;
using Swift.Lib;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Exposes MileTro.TutorialExcuteNode to Lua: Run and End as methods, IsFinish as a read-only
    /// field, and a constructor taking config and player.
    /// </summary>
    public class MileTroTutorialExcuteNodeWrap
    {
        public MileTroTutorialExcuteNodeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type typeFromHandle = typeof(MileTro.TutorialExcuteNode);
            // The counts 0, 2, 1, 0 size the tables for two methods, one getter and no setter, so
            // no setter is registered for IsFinish.
            Utils.BeginObjectRegister(typeFromHandle, L, objectTranslator, 0, 2, 1, 0, -1);
            Utils.RegisterFunc(L, -3, "Run", _m_Run);
            Utils.RegisterFunc(L, -3, "End", _m_End);
            Utils.RegisterFunc(L, -2, "IsFinish", _g_get_IsFinish);
            Utils.EndObjectRegister(typeFromHandle, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(typeFromHandle, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(typeFromHandle, L, objectTranslator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Three slots means the class table, config and player, as in
                // CS.MileTro.TutorialExcuteNode(cfg, player). Both values must be assignable to
                // Dbase and TutorialPlayer, or the constructor error is raised.
                bool flag = LuaDLL.Lua.lua_gettop(L) == 3;
                if (flag && objectTranslator.Assignable<Dbase>(L, 2) && objectTranslator.Assignable<MileTro.TutorialPlayer>(L, 3))
                {
                    Dbase config = (Dbase)objectTranslator.GetObject(L, 2, typeof(Dbase));
                    MileTro.TutorialPlayer player = (MileTro.TutorialPlayer)objectTranslator.GetObject(L, 3, typeof(MileTro.TutorialPlayer));
                    MileTro.TutorialExcuteNode o = new MileTro.TutorialExcuteNode(config, player);
                    objectTranslator.Push(L, o);
                    result = 1;
                }
                else
                {
                    result = LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialExcuteNode constructor!");
                }
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Run(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialExcuteNode tutorialExcuteNode = (MileTro.TutorialExcuteNode)objectTranslator.FastGetCSObj(L, 1);
                // Only slot 1 is read, so any extra arguments from Lua have no effect here.
                tutorialExcuteNode.Run();
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_End(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialExcuteNode tutorialExcuteNode = (MileTro.TutorialExcuteNode)objectTranslator.FastGetCSObj(L, 1);
                tutorialExcuteNode.End();
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_IsFinish(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialExcuteNode tutorialExcuteNode = (MileTro.TutorialExcuteNode)objectTranslator.FastGetCSObj(L, 1);
                // IsFinish is pushed as a Lua boolean; the count of 1 is returned after the try.
                LuaDLL.Lua.lua_pushboolean(L, tutorialExcuteNode.IsFinish);
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
                return result;
            }
            return 1;
        }
    }
}
