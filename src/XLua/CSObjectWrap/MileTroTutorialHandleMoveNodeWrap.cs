/*
 * Lets Lua build and drive a MileTro.TutorialHandleMoveNode through xLua. __Register puts Run and
 * End in the method table and makes the class table call __CreateInstance. Each callback takes the
 * node from slot 1, calls it and raises any C# exception as a Lua error.
 */
using System;
using UnityEngine;
using Swift.Lib;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;


    /// <summary>
    /// Exposes MileTro.TutorialHandleMoveNode to Lua with Run, End and a constructor taking
    /// config and player. No fields are exposed.
    /// </summary>
    public class MileTroTutorialHandleMoveNodeWrap
    {
        public MileTroTutorialHandleMoveNodeWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type typeFromHandle = typeof(MileTro.TutorialHandleMoveNode);
            // The counts 0, 2, 0, 0 size the tables for two methods and no getters or setters.
            Utils.BeginObjectRegister(typeFromHandle, L, objectTranslator, 0, 2, 0, 0, -1);
            Utils.RegisterFunc(L, -3, "Run", _m_Run);
            Utils.RegisterFunc(L, -3, "End", _m_End);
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
                // Three slots means the class table plus config and player, as in
                // CS.MileTro.TutorialHandleMoveNode(cfg, player). Any other count or type raises
                // the constructor error.
                bool flag = LuaDLL.Lua.lua_gettop(L) == 3;
                if (flag && objectTranslator.Assignable<Dbase>(L, 2) && objectTranslator.Assignable<MileTro.TutorialPlayer>(L, 3))
                {
                    Dbase config = (Dbase)objectTranslator.GetObject(L, 2, typeof(Dbase));
                    MileTro.TutorialPlayer player = (MileTro.TutorialPlayer)objectTranslator.GetObject(L, 3, typeof(MileTro.TutorialPlayer));
                    MileTro.TutorialHandleMoveNode o = new MileTro.TutorialHandleMoveNode(config, player);
                    objectTranslator.Push(L, o);
                    result = 1;
                }
                else
                {
                    result = LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialHandleMoveNode constructor!");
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
                MileTro.TutorialHandleMoveNode tutorialHandleMoveNode = (MileTro.TutorialHandleMoveNode)objectTranslator.FastGetCSObj(L, 1);
                // Only slot 1 is read; Run receives no values from Lua and pushes none back.
                tutorialHandleMoveNode.Run();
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
                MileTro.TutorialHandleMoveNode tutorialHandleMoveNode = (MileTro.TutorialHandleMoveNode)objectTranslator.FastGetCSObj(L, 1);
                // Like Run, End reads only the node in slot 1, and returning 0 gives Lua no
                // results.
                tutorialHandleMoveNode.End();
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }
    }
}
