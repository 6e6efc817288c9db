/*
 * Exposes TreasureBoxBhr to Lua through xLua: __Register builds tables that map Lua names to
 * static callbacks, and each callback reads its arguments from the Lua stack, calls the C# object
 * and pushes results back. The object being used always sits in stack slot 1 and arguments follow
 * from slot 2. Any C# exception is caught and turned into a Lua error carrying its text, so Lua
 * code sees a script error instead of a crash across the native boundary.
 */
using System;
using UnityEngine;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
namespace XLua.CSObjectWrap
{
    public class MileTroTreasureBoxBhrWrap
    {
        /// <summary>
        /// Must run once per Lua state before scripts touch TreasureBoxBhr; the translator found
        /// for L is what moves objects between C# and Lua.
        /// </summary>
        public static void __Register(IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(MileTro.TreasureBoxBhr);
            // The counts 0, 2, 4, 4 are metamethods, methods, getters and setters, and they must
            // match the registrations that follow.
            Utils.BeginObjectRegister(type, L, translator, 0, 2, 4, 4, -1);
            // Slot -3 is the method table, -2 the getter table and -1 the setter table left on the
            // stack by BeginObjectRegister.
            Utils.RegisterFunc(L, -3, "Clean", _m_Clean);
            Utils.RegisterFunc(L, -3, "Play", _m_Play);
            // Getters and setters share field names, so Lua reads and assigns the four fields with
            // plain field syntax.
            Utils.RegisterFunc(L, -2, "boxSpriteRender", _g_get_boxSpriteRender);
            Utils.RegisterFunc(L, -2, "boxSpriteRenderShadow", _g_get_boxSpriteRenderShadow);
            Utils.RegisterFunc(L, -2, "openEffect", _g_get_openEffect);
            Utils.RegisterFunc(L, -2, "dropAni", _g_get_dropAni);
            Utils.RegisterFunc(L, -1, "boxSpriteRender", _s_set_boxSpriteRender);
            Utils.RegisterFunc(L, -1, "boxSpriteRenderShadow", _s_set_boxSpriteRenderShadow);
            Utils.RegisterFunc(L, -1, "openEffect", _s_set_openEffect);
            Utils.RegisterFunc(L, -1, "dropAni", _s_set_dropAni);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
            // Registers __CreateInstance as the constructor for calls on the class table.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, translator);
        }
        /// <summary>
        /// Builds a new TreasureBoxBhr only when the stack holds a single value, the class table
        /// itself, which is the case for a call with no arguments.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                if (LuaAPI.lua_gettop(L) == 1)
                {
                    var result = new MileTro.TreasureBoxBhr();
                    // The new object is pushed and the return value 1 tells Lua one result is on
                    // the stack.
                    translator.Push(L, result);
                    return 1;
                }
            }
            catch (Exception e)
            {
                // Exceptions become Lua errors whose message carries the exception text.
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Reached when any arguments were passed, since the type has only a parameterless
            // constructor.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.TreasureBoxBhr constructor!");
        }
        /// <summary>
        /// Calls Clean on the object in slot 1 and returns nothing to Lua.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Clean(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                self.Clean();
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Reads the tier from slot 2 as an integer and the callback from slot 3 as an Action, then
        /// calls Play; Lua gets no return value.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_Play(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                int index = LuaAPI.xlua_tointeger(L, 2);
                // GetDelegate turns the Lua function in slot 3 into a C# Action, so Lua code can
                // react to the box opening.
                Action callback = translator.GetDelegate<Action>(L, 3);
                self.Play(index, callback);
                return 0;
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
        }
        /// <summary>
        /// Each getter pushes one field of the slot 1 object and returns 1; the push happens inside
        /// try so a failing conversion is reported as a Lua error.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_boxSpriteRender(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.boxSpriteRender);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            // Returning 1 hands the single pushed value back to Lua.
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_boxSpriteRenderShadow(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.boxSpriteRenderShadow);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_openEffect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.openEffect);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_dropAni(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                translator.Push(L, self.dropAni);
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 1;
        }
        /// <summary>
        /// Each setter reads slot 2 as the field's type and assigns it to the slot 1 object;
        /// returning 0 means nothing is pushed.
        /// </summary>
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_boxSpriteRender(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                // GetObject converts the Lua value to a SpriteRenderer before the cast.
                self.boxSpriteRender = (SpriteRenderer)translator.GetObject(L, 2, typeof(SpriteRenderer));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_boxSpriteRenderShadow(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                // Same pattern for the shadow renderer.
                self.boxSpriteRenderShadow = (SpriteRenderer)translator.GetObject(L, 2, typeof(SpriteRenderer));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_openEffect(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                // The value in slot 2 is read as a GameObject.
                self.openEffect = (GameObject)translator.GetObject(L, 2, typeof(GameObject));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
        [MonoPInvokeCallback(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_dropAni(IntPtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                var self = (MileTro.TreasureBoxBhr)translator.FastGetCSObj(L, 1);
                // The value in slot 2 is read as an Animator.
                self.dropAni = (Animator)translator.GetObject(L, 2, typeof(Animator));
            }
            catch (Exception e)
            {
                return LuaAPI.luaL_error(L, "c# exception:" + e);
            }
            return 0;
        }
    }
}
