/*
 * Exposes MileTro.TutorailInfo to Lua through xLua. __Register builds the instance metatable,
 * adding getters for desc and step at stack index -2 and setters at -1, then registers a class
 * table whose constructor is __CreateInstance. Every callback looks up the ObjectTranslator for
 * the Lua state and reads the target object from stack slot 1. Getters push one value and return
 * 1, while setters take the new value from slot 2 and return 0.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class MileTroTutorailInfoWrap 
    {
		public MileTroTutorailInfoWrap ()
		{
		}

        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.TutorailInfo);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2, -1);
			
			
			
			
			
			
			Utils.RegisterFunc(L, -2, "desc", _g_get_desc);
            Utils.RegisterFunc(L, -2, "step", _g_get_step);
            
			Utils.RegisterFunc(L, -1, "desc", _s_set_desc);
            Utils.RegisterFunc(L, -1, "step", _s_set_step);
            
			// The null arguments leave the instance metatable with no other hooks beyond the
			// getters and setters added above.
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			
			
            Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Only a stack holding exactly one value builds an object; any other count falls
			    // through to the invalid-arguments error, so Lua calls that pass constructor
			    // arguments fail.
			    if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    MileTro.TutorailInfo gen_ret = new MileTro.TutorailInfo();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
			}
            catch(System.Exception gen_e) {
                // Concatenating the exception uses its ToString text, so the Lua error carries the
                // message and stack trace instead of letting the exception cross the native
                // boundary.
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.TutorailInfo constructor!");
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_desc(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.TutorailInfo gen_to_be_invoked = (MileTro.TutorailInfo)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushstring(L, gen_to_be_invoked.desc);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_step(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.TutorailInfo gen_to_be_invoked = (MileTro.TutorailInfo)translator.FastGetCSObj(L, 1);
                // The step array goes through the translator's general Push, since it has no
                // dedicated Lua primitive form.
                translator.Push(L, gen_to_be_invoked.step);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_desc(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.TutorailInfo gen_to_be_invoked = (MileTro.TutorailInfo)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the value assigned from Lua; slot 1 is the object being changed.
                gen_to_be_invoked.desc = LuaAPI.lua_tostring(L, 2);
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _s_set_step(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                MileTro.TutorailInfo gen_to_be_invoked = (MileTro.TutorailInfo)translator.FastGetCSObj(L, 1);
                // GetObject converts slot 2 toward TutorialStepInfo[]. Any result of another type
                // makes the cast throw, and the catch reports it as a Lua error.
                gen_to_be_invoked.step = (MileTro.TutorialStepInfo[])translator.GetObject(L, 2, typeof(MileTro.TutorialStepInfo[]));
            } catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
    }
}
