/*
 * Binds the QuickTwist component for Lua in xLua. __Register fills the per-object tables with two
 * callable methods (OnEnable, OnDisable), five getters and five setters of the same names, and it
 * sets __CreateInstance as the constructor. Each callback looks up the ObjectTranslator for the
 * Lua state and takes the QuickTwist from stack slot 1; setters read the new value from slot 2.
 * The two bool fields travel as native Lua booleans, while the event field and the enums go
 * through the translator. Any C# exception becomes a Lua error carrying its text.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchQuickTwistWrap 
    {
		public HedgehogTeamEasyTouchQuickTwistWrap()
		{
		}

        public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickTwist);
			// The counts match the registrations below: no metamethods, two methods, five getters
			// and five setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 5, 5, -1);
			
			// Methods go into the table at -3, getters at -2 and setters at -1, all counted from
			// the stack top that BeginObjectRegister left. These calls must therefore come before
			// EndObjectRegister, with nothing pushed in between.
			Utils.RegisterFunc(L, -3, "OnEnable", _m_OnEnable);
            Utils.RegisterFunc(L, -3, "OnDisable", _m_OnDisable);
			
			Utils.RegisterFunc(L, -2, "onTwistAction", _g_get_onTwistAction);
            Utils.RegisterFunc(L, -2, "isGestureOnMe", _g_get_isGestureOnMe);
            Utils.RegisterFunc(L, -2, "actionTriggering", _g_get_actionTriggering);
            Utils.RegisterFunc(L, -2, "rotationDirection", _g_get_rotationDirection);
            Utils.RegisterFunc(L, -2, "enableSimpleAction", _g_get_enableSimpleAction);
			
			// Each getter name is registered again here, so all five fields can be both read and
			// written from Lua.
			Utils.RegisterFunc(L, -1, "onTwistAction", _s_set_onTwistAction);
            Utils.RegisterFunc(L, -1, "isGestureOnMe", _s_set_isGestureOnMe);
            Utils.RegisterFunc(L, -1, "actionTriggering", _s_set_actionTriggering);
            Utils.RegisterFunc(L, -1, "rotationDirection", _s_set_rotationDirection);
            Utils.RegisterFunc(L, -1, "enableSimpleAction", _s_set_enableSimpleAction);
            Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

            // Installs __CreateInstance as the creator for the class, with no static getters or
            // setters.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }

        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack holding exactly one value builds a QuickTwist with the
                // parameterless constructor. Any other count reaches the invalid-arguments error
                // below.
                if(LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    HedgehogTeam.EasyTouch.QuickTwist _QuickTwist = new HedgehogTeam.EasyTouch.QuickTwist();
                    translator.Push(L, _QuickTwist);
                    
                    return 1;
                }
                
            }
            catch(Exception e)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + e);
            }

            return LuaDLL.Lua.luaL_error(L, "invalid arguments to HedgehogTeam.EasyTouch.QuickTwist constructor!");
            
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnEnable(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // With Lua colon syntax, for example twist:OnEnable(), the object sits in slot 1,
			    // and no other slot is read.
			    HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
            
                
                    // Calls the component's own OnEnable directly from Lua and returns 0 because
                    // nothing is pushed.
                    gen_to_be_invoked.OnEnable(  );
                    
                    
                
                return 0;
            } catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_OnDisable(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Mirrors _m_OnEnable: it takes no argument beyond the receiver and returns no
			    // result.
			    HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
            
                
                    gen_to_be_invoked.OnDisable(  );
                    
                    
                
                return 0;
            } catch (Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_onTwistAction(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onTwistAction);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_isGestureOnMe(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                // The bool is pushed as a native Lua boolean, so Lua sees a plain true or false.
                LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.isGestureOnMe);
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
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                // ActionTiggering is the enum type name as declared on QuickTwist, and this push
                // method is specific to that type.
                translator.PushHedgehogTeamEasyTouchQuickTwistActionTiggering(L, gen_to_be_invoked.actionTriggering);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_rotationDirection(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                // The rotationDirection enum also has its own dedicated push method on the
                // translator.
                translator.PushHedgehogTeamEasyTouchQuickTwistActionRotationDirection(L, gen_to_be_invoked.rotationDirection);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_enableSimpleAction(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                LuaDLL.Lua.lua_pushboolean(L, gen_to_be_invoked.enableSimpleAction);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_onTwistAction(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                // Slot 2 is converted to OnTwistAction through GetObject. Such a value can come,
                // for example, from calling the OnTwistAction class table that is registered for
                // Lua.
                gen_to_be_invoked.onTwistAction = (HedgehogTeam.EasyTouch.QuickTwist.OnTwistAction)translator.GetObject(L, 2, typeof(HedgehogTeam.EasyTouch.QuickTwist.OnTwistAction));
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_isGestureOnMe(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                // lua_toboolean follows Lua truth rules, where only nil and false give false.
                // Assigning 0 from Lua therefore sets isGestureOnMe to true.
                gen_to_be_invoked.isGestureOnMe = LuaDLL.Lua.lua_toboolean(L, 2);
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
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                // If Get throws, the assignment below never runs and actionTriggering keeps its
                // old value.
                HedgehogTeam.EasyTouch.QuickTwist.ActionTiggering gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.actionTriggering = gen_value;
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_rotationDirection(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                // The same read-then-assign order applies here: a throwing Get leaves
                // rotationDirection untouched.
                HedgehogTeam.EasyTouch.QuickTwist.ActionRotationDirection gen_value;translator.Get(L, 2, out gen_value);
				gen_to_be_invoked.rotationDirection = gen_value;
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_enableSimpleAction(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				HedgehogTeam.EasyTouch.QuickTwist gen_to_be_invoked = (HedgehogTeam.EasyTouch.QuickTwist)translator.FastGetCSObj(L, 1);
                // Uses the same Lua truth rules as isGestureOnMe, so only nil or false from Lua
                // turns enableSimpleAction off.
                gen_to_be_invoked.enableSimpleAction = LuaDLL.Lua.lua_toboolean(L, 2);
            } catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
	}
}
