/*
 * Exposes the QuickTouch component to Lua through xLua. __Register builds the per-object tables so
 * Lua code can read and assign onTouch, onTouchNotOverMe and actionTriggering, and it installs
 * __CreateInstance as the constructor for the class table. Every getter and setter is a static
 * callback that finds the ObjectTranslator for the calling Lua state and takes the target object
 * from stack slot 1. Each one turns any C# exception into a Lua error that carries the exception
 * text.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchQuickTouchWrap 
    {
		public HedgehogTeamEasyTouchQuickTouchWrap()
		{
		}

        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickTouch);
			// The trailing counts match what is registered below: no metamethods, no methods,
			// three getters and three setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3, -1);
			
			// Index -2 is the getter table and -1 the setter table, both counted from the stack
			// top, so nothing else may be pushed before EndObjectRegister. A name registered in
			// both tables makes that field both readable and writable from Lua.
			Utils.RegisterFunc(L, -2, "onTouch", _g_get_onTouch);
            Utils.RegisterFunc(L, -2, "onTouchNotOverMe", _g_get_onTouchNotOverMe);
            Utils.RegisterFunc(L, -2, "actionTriggering", _g_get_actionTriggering);
			
			Utils.RegisterFunc(L, -1, "onTouch", _s_set_onTouch);
            Utils.RegisterFunc(L, -1, "onTouchNotOverMe", _s_set_onTouchNotOverMe);
            Utils.RegisterFunc(L, -1, "actionTriggering", _s_set_actionTriggering);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Sets __CreateInstance as the creator for the class, with no static getters or
            // setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        /// <summary>
        /// MonoPInvokeCallback lets ahead-of-time builds pass this static method to native Lua as a
        /// C function pointer.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one value on the stack is the only accepted shape. With any other count,
                // for example two values when Lua passes an extra argument, control falls through
                // to the invalid-arguments error below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    HedgehogTeam.EasyTouch.QuickTouch _QuickTouch = new HedgehogTeam.EasyTouch.QuickTouch();
                    // The new object is pushed through the translator, and returning 1 tells Lua
                    // that one result is on the stack.
                    translator.Push(L, _QuickTouch);
                    
                    return 1;
                }
                
            }
            catch(Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to HedgehogTeam.EasyTouch.QuickTouch constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_onTouch(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Slot 1 is the receiver. If it holds a C# object of another type the cast throws,
				// and the catch reports that as a Lua error.
				HedgehogTeam.EasyTouch.QuickTouch gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTouch)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onTouch);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_onTouchNotOverMe(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTouch gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTouch)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onTouchNotOverMe);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_actionTriggering(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTouch gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTouch)translator.FastGetCSObj(L, 1);
                // The enum goes through a push method specific to the ActionTriggering type rather
                // than the general Push.
                translator.PushHedgehogTeamEasyTouchQuickTouchActionTriggering(L, gen_to_be_invoked.actionTriggering);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_onTouch(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTouch gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTouch)translator.FastGetCSObj(L, 1);
                // The new value is read from slot 2 and converted to the OnTouch type. The setter
                // returns 0 because it pushes nothing.
                gen_to_be_invoked.onTouch = (HedgehogTeam.EasyTouch.QuickTouch.OnTouch)translator.GetObject(L, 2, typeof(HedgehogTeam.EasyTouch.QuickTouch.OnTouch));
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_onTouchNotOverMe(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTouch gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTouch)translator.FastGetCSObj(L, 1);
                gen_to_be_invoked.onTouchNotOverMe = (HedgehogTeam.EasyTouch.QuickTouch.OnTouchNotOverMe)translator.GetObject(L, 2, typeof(HedgehogTeam.EasyTouch.QuickTouch.OnTouchNotOverMe));
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_actionTriggering(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTouch gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTouch)translator.FastGetCSObj(L, 1);
                // Get fills gen_value from slot 2. If Get throws, the assignment on the next line
                // never runs and the field keeps its old value.
                HedgehogTeam.EasyTouch.QuickTouch.ActionTriggering gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.actionTriggering = gen_value;
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
	}
}
