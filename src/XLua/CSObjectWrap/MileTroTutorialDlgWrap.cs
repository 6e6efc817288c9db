/*
 * Lets Lua scripts drive a MileTro.TutorialDlg through xLua. __Register fills the object's method,
 * getter and setter tables and makes the class table call __CreateInstance. After that, each Lua
 * access lands in one of the static callbacks below. A callback looks up the ObjectTranslator for
 * the state, takes the dialog from stack slot 1, converts the other slots, calls the matching
 * TutorialDlg member and returns how many values it pushed. Every callback catches C# exceptions
 * and raises them as Lua errors. Of the methods, only StartClickGuide checks how many arguments it
 * was given.
 */
using System;
using UnityEngine;
using XLua;

namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Exposes MileTro.TutorialDlg to Lua: ten methods, three event fields that can be read and
    /// assigned, and a constructor with no arguments. Each callback reads its arguments from the
    /// Lua stack and returns how many results it pushed.
    /// </summary>
    public class MileTroTutorialDlgWrap
    {
        /// <summary>
        /// Holds no state; every other member of this class is static.
        /// </summary>
        public MileTroTutorialDlgWrap()
        {
        }

        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(MileTro.TutorialDlg);
            // BeginObjectRegister leaves three tables on the Lua stack, so -3, -2 and -1 below
            // address the method, getter and setter tables. The counts 0, 10, 3, 3 size them for
            // no metamethods, ten methods, three getters and three setters, matching the
            // RegisterFunc calls that follow.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 10, 3, 3, -1);
            Utils.RegisterFunc(L, -3, "StartTalk", _m_StartTalk);
            Utils.RegisterFunc(L, -3, "EndTalk", _m_EndTalk);
            Utils.RegisterFunc(L, -3, "StartClickGuide", _m_StartClickGuide);
            Utils.RegisterFunc(L, -3, "EndClickGuid", _m_EndClickGuid);
            Utils.RegisterFunc(L, -3, "StartPointGuide", _m_StartPointGuide);
            Utils.RegisterFunc(L, -3, "EndPointGuide", _m_EndPointGuide);
            Utils.RegisterFunc(L, -3, "StartAreaGuide", _m_StartAreaGuide);
            Utils.RegisterFunc(L, -3, "EndAreaGuide", _m_EndAreaGuide);
            Utils.RegisterFunc(L, -3, "StartHandleMoveGuide", _m_StartHandleMoveGuide);
            Utils.RegisterFunc(L, -3, "EndHandleMoveGuide", _m_EndHandleMoveGuide);
            // The same three names go into both the getter and the setter table, so Lua can read a
            // field such as dlg.onCloneClickEvent and assign to it with plain field syntax.
            Utils.RegisterFunc(L, -2, "onCloneClickEvent", _g_get_onCloneClickEvent);
            Utils.RegisterFunc(L, -2, "onBeginDragEvt", _g_get_onBeginDragEvt);
            Utils.RegisterFunc(L, -2, "onEndDragEvt", _g_get_onEndDragEvt);
            Utils.RegisterFunc(L, -1, "onCloneClickEvent", _s_set_onCloneClickEvent);
            Utils.RegisterFunc(L, -1, "onBeginDragEvt", _s_set_onBeginDragEvt);
            Utils.RegisterFunc(L, -1, "onEndDragEvt", _s_set_onEndDragEvt);
            // Nulls are passed for the indexer, new-indexer, base-type and array hooks, so members
            // resolve only through the tables just filled.
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            // __CreateInstance becomes what runs when Lua calls the class table, as in
            // CS.MileTro.TutorialDlg(); no static getters or setters are registered.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        /// <summary>
        /// The attribute lets this method be handed to native Lua as a C function under AOT builds.
        /// Like every callback here, it receives the raw state L and returns the number of values
        /// it left on the stack.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // The class table itself sits in slot 1, so a top of 1 means no arguments.
                // CS.MileTro.TutorialDlg() gives 1 and builds a dialog, while TutorialDlg(x) gives
                // 2 and takes the error branch.
                if (LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    MileTro.TutorialDlg o = new MileTro.TutorialDlg();
                    objectTranslator.Push(L, o);
                    result = 1;
                }
                else
                {
                    // luaL_error raises a Lua error carrying this message; the assigned value only
                    // satisfies the return type.
                    result = LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialDlg constructor!");
                }
            }
            catch (Exception ex)
            {
                // Concatenation uses the exception's ToString, so the Lua error text includes its
                // type, message and stack trace. Catching here keeps the exception from crossing
                // into native Lua code.
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_StartTalk(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver of a colon call such as dlg:StartTalk(...). A value of
                // another type makes this cast throw, and a null one makes the method call throw;
                // both end in the catch.
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                // A Lua number arrives as its string form; any other non-string value gives null.
                string content = LuaDLL.Lua.lua_tostring(L, 2);
                // lua_toboolean is false only for nil, false or an absent slot. So
                // dlg:StartTalk("hi") passes false for both flags, while 0 or "" count as true.
                bool isContinouTimeExcute = LuaDLL.Lua.lua_toboolean(L, 3);
                bool isWaitClick = LuaDLL.Lua.lua_toboolean(L, 4);
                tutorialDlg.StartTalk(content, isContinouTimeExcute, isWaitClick);
                // Nothing is pushed, so the call returns no values in Lua.
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_EndTalk(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                tutorialDlg.EndTalk();
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_StartClickGuide(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                // Overloads are tried from longest to shortest. Ten slots are self plus nine
                // arguments, nine drop innerSize, and eight also drop the second GameObject.
                // Parameters left out by Lua are passed as null.
                bool flag = LuaDLL.Lua.lua_gettop(L) == 10;
                // Declared once so that all three branches fill the same locals.
                GameObject gameObject;
                Vector2 a;
                Vector2 pivot;
                Vector3 a2;
                Vector2 anchor;
                int index;
                Vector2 anchor2;
                GameObject gameObject2;
                float[] innerSize;
                // Every slot's type is checked before any value is read, so a mismatch anywhere
                // skips the whole branch instead of half-converting. Slot 7 must be a Lua number
                // because it becomes the int index.
                if (flag && objectTranslator.Assignable<GameObject>(L, 2) && objectTranslator.Assignable<Vector2>(L, 3) && objectTranslator.Assignable<Vector2>(L, 4) && objectTranslator.Assignable<Vector3>(L, 5) && objectTranslator.Assignable<Vector2>(L, 6) && LuaDLL.Lua.lua_type(L, 7) == LuaTypes.LUA_TNUMBER && objectTranslator.Assignable<Vector2>(L, 8) && objectTranslator.Assignable<GameObject>(L, 9) && objectTranslator.Assignable<float[]>(L, 10))
                {
                    gameObject = (GameObject)objectTranslator.GetObject(L, 2, typeof(GameObject));
                    objectTranslator.Get(L, 3, out a);
                    objectTranslator.Get(L, 4, out pivot);
                    objectTranslator.Get(L, 5, out a2);
                    objectTranslator.Get(L, 6, out anchor);
                    index = LuaDLL.Lua.xlua_tointeger(L, 7);
                    objectTranslator.Get(L, 8, out anchor2);
                    gameObject2 = (GameObject)objectTranslator.GetObject(L, 9, typeof(GameObject));
                    innerSize = (float[])objectTranslator.GetObject(L, 10, typeof(float[]));
                    GameObject o = tutorialDlg.StartClickGuide(gameObject, a, pivot, a2, anchor, index, anchor2, gameObject2, innerSize);
                    // The GameObject returned by StartClickGuide is pushed, and returning 1 makes
                    // it the call's single result in Lua.
                    objectTranslator.Push(L, o);
                    return 1;
                }
                // Reached only when the ten-slot check failed. dlg:StartClickGuide(go, a, p, a2,
                // anc, 2, anc2, go2) has nine slots and lands here with innerSize set to null.
                flag = (LuaDLL.Lua.lua_gettop(L) == 9);
                if (flag && objectTranslator.Assignable<GameObject>(L, 2) && objectTranslator.Assignable<Vector2>(L, 3) && objectTranslator.Assignable<Vector2>(L, 4) && objectTranslator.Assignable<Vector3>(L, 5) && objectTranslator.Assignable<Vector2>(L, 6) && LuaDLL.Lua.lua_type(L, 7) == LuaTypes.LUA_TNUMBER && objectTranslator.Assignable<Vector2>(L, 8) && objectTranslator.Assignable<GameObject>(L, 9))
                {
                    gameObject = (GameObject)objectTranslator.GetObject(L, 2, typeof(GameObject));
                    objectTranslator.Get(L, 3, out a);
                    objectTranslator.Get(L, 4, out pivot);
                    objectTranslator.Get(L, 5, out a2);
                    objectTranslator.Get(L, 6, out anchor);
                    index = LuaDLL.Lua.xlua_tointeger(L, 7);
                    objectTranslator.Get(L, 8, out anchor2);
                    gameObject2 = (GameObject)objectTranslator.GetObject(L, 9, typeof(GameObject));
                    GameObject o2 = tutorialDlg.StartClickGuide(gameObject, a, pivot, a2, anchor, index, anchor2, gameObject2, null);
                    objectTranslator.Push(L, o2);
                    return 1;
                }
                // Eight slots: the second GameObject and innerSize are both left out and passed as
                // null.
                flag = (LuaDLL.Lua.lua_gettop(L) == 8);
                if (flag && objectTranslator.Assignable<GameObject>(L, 2) && objectTranslator.Assignable<Vector2>(L, 3) && objectTranslator.Assignable<Vector2>(L, 4) && objectTranslator.Assignable<Vector3>(L, 5) && objectTranslator.Assignable<Vector2>(L, 6) && LuaDLL.Lua.lua_type(L, 7) == LuaTypes.LUA_TNUMBER && objectTranslator.Assignable<Vector2>(L, 8))
                {
                    gameObject = (GameObject)objectTranslator.GetObject(L, 2, typeof(GameObject));
                    objectTranslator.Get(L, 3, out a);
                    objectTranslator.Get(L, 4, out pivot);
                    objectTranslator.Get(L, 5, out a2);
                    objectTranslator.Get(L, 6, out anchor);
                    index = LuaDLL.Lua.xlua_tointeger(L, 7);
                    objectTranslator.Get(L, 8, out anchor2);
                    GameObject o3 = tutorialDlg.StartClickGuide(gameObject, a, pivot, a2, anchor, index, anchor2, null, null);
                    objectTranslator.Push(L, o3);
                    return 1;
                }
                // Reached when no branch matched, for example with 7 or 11 slots, or with a type
                // mismatch in each branch that had the right count.
                result = LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorialDlg.StartClickGuide!");
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_EndClickGuid(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                // Lua reaches this under the name EndClickGuid, exactly as registered in
                // __Register.
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                tutorialDlg.EndClickGuid();
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_StartPointGuide(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                Vector2 pivot;
                // No count or type check is made here. Slots 2 to 6 map in order to pivot, anchor,
                // size, the integer index in slot 5, and sizeDelta.
                objectTranslator.Get(L, 2, out pivot);
                Vector2 anchor;
                objectTranslator.Get(L, 3, out anchor);
                Vector2 size;
                objectTranslator.Get(L, 4, out size);
                int index = LuaDLL.Lua.xlua_tointeger(L, 5);
                Vector2 sizeDelta;
                objectTranslator.Get(L, 6, out sizeDelta);
                // The call yields nothing back to Lua, hence 0.
                tutorialDlg.StartPointGuide(pivot, anchor, size, index, sizeDelta);
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_EndPointGuide(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                tutorialDlg.EndPointGuide();
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_StartAreaGuide(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                Vector2 leftbottom;
                // Three Vector2 values come from slots 2 to 4 in parameter order; as with
                // StartPointGuide, the count is not checked.
                objectTranslator.Get(L, 2, out leftbottom);
                Vector2 rightbottom;
                objectTranslator.Get(L, 3, out rightbottom);
                Vector2 size;
                objectTranslator.Get(L, 4, out size);
                tutorialDlg.StartAreaGuide(leftbottom, rightbottom, size);
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_EndAreaGuide(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                tutorialDlg.EndAreaGuide();
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_StartHandleMoveGuide(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                // Slot 2 is passed on unchanged if it is a string. A number becomes its string
                // form, and any other value becomes null.
                string text = LuaDLL.Lua.lua_tostring(L, 2);
                tutorialDlg.StartHandleMoveGuide(text);
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_EndHandleMoveGuide(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                tutorialDlg.EndHandleMoveGuide();
                result = 0;
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return result;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_onCloneClickEvent(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                // Pushes whatever delegate the field currently holds; the 1 returned after the try
                // tells Lua that one value is waiting.
                objectTranslator.Push(L, tutorialDlg.onCloneClickEvent);
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
                return result;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_onBeginDragEvt(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, tutorialDlg.onBeginDragEvt);
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
                return result;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_onEndDragEvt(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                objectTranslator.Push(L, tutorialDlg.onEndDragEvt);
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
                return result;
            }
            return 1;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_onCloneClickEvent(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                // GetDelegate turns the Lua value in slot 2 into an Action. Plain assignment
                // replaces any handler already stored instead of adding to it.
                tutorialDlg.onCloneClickEvent = objectTranslator.GetDelegate<Action>(L, 2);
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
                return result;
            }
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_onBeginDragEvt(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                // The Lua function assigned here receives one PointerEventData argument, matching
                // Action<PointerEventData>.
                tutorialDlg.onBeginDragEvt = objectTranslator.GetDelegate<Action<UnityEngine.EventSystems.PointerEventData>>(L, 2);
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
                return result;
            }
            // A setter leaves nothing for Lua, so 0 is returned when no exception occurred.
            return 0;
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int _s_set_onEndDragEvt(IntPtr L)
        {
            int result;
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.TutorialDlg tutorialDlg = (MileTro.TutorialDlg)objectTranslator.FastGetCSObj(L, 1);
                // Uses the same delegate type as onBeginDragEvt, so one Lua function can be
                // assigned to both drag fields.
                tutorialDlg.onEndDragEvt = objectTranslator.GetDelegate<Action<UnityEngine.EventSystems.PointerEventData>>(L, 2);
            }
            catch (Exception ex)
            {
                result = LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
                return result;
            }
            return 0;
        }
    }
}
