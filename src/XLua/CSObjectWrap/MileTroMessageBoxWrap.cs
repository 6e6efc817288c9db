/*
 * Exposes the static dialog functions of MileTro.MessageBox to Lua as Prompt, Confirm and
 * InputConfirm, and gives the class a constructor slot that only raises an error. __Register
 * builds the class table for a Lua state and binds each name to a static entry point. Each entry
 * point reads its arguments from the Lua stack, using the state's ObjectTranslator to turn Lua
 * functions into delegates. Prompt and Confirm pick an overload from the argument count and Lua
 * types, while InputConfirm converts its three arguments without checking them.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Bridges the static MileTro.MessageBox dialogs to Lua. Every entry point returns the number
    /// of Lua results it pushed, and reports failure through luaL_error rather than letting a C#
    /// exception cross into Lua.
    /// </summary>
    public class MileTroMessageBoxWrap
    {
        /// <summary>
        /// Passed to BeginClassRegister as the constructor, so calling MileTro.MessageBox from Lua
        /// raises this error instead of building an instance.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            return LuaAPI.luaL_error(L, "MileTro.MessageBox does not have a constructor!");
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Prompt_xlua_st_(RealStatePtr L)
        {
            // The overload checks and the call both sit inside the try, so an exception from
            // argument conversion or from Prompt itself is reported as a Lua error carrying the
            // exception's ToString text.
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The overload is chosen by the exact stack count and the Lua types in each slot,
                // so the branches for 3, 2 and 1 arguments cannot overlap. Example:
                // Prompt("Saved", 2) has count 2 and a number in slot 2, so only the second branch
                // matches. Prompt("Saved", "2") matches no branch and reaches the
                // invalid-arguments error.
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                if(__gen_param_count == 3 
                    && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2)&& translator.Assignable<System.Action>(L, 3))
                {
                    // Slot 1 accepts nil as well as a string, so a nil message passes the check
                    // and is converted here.
                    string _text = LuaAPI.lua_tostring(L, 1);
                    int _buttonSet = LuaAPI.xlua_tointeger(L, 2);
                    System.Action _callback = translator.GetDelegate<System.Action>(L, 3);
                    
                    MileTro.MessageBox.Prompt( _text, _buttonSet, _callback );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 2 
                    && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& LuaTypes.LUA_TNUMBER == LuaAPI.lua_type(L, 2))
                {
                    string _text = LuaAPI.lua_tostring(L, 1);
                    int _buttonSet = LuaAPI.xlua_tointeger(L, 2);
                    
                    MileTro.MessageBox.Prompt( _text, _buttonSet );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 1 
                    && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING))
                {
                    string _text = LuaAPI.lua_tostring(L, 1);
                    
                    MileTro.MessageBox.Prompt( _text );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            // Reached only when no branch matched, because of an unsupported count or a wrong Lua
            // type in some slot. A matching branch has already returned 0, since Prompt has no
            // result to push.
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MessageBox.Prompt!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_Confirm_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __gen_param_count = LuaAPI.lua_gettop(L);
            
                // Confirm is matched the same way. The three-argument form needs a text and two
                // values assignable to System.Action, and each longer form appends one
                // nil-or-string label. Example: Confirm("Quit?", onYes, onNo, "Yes") has count 4,
                // takes the middle branch and calls the four-argument Confirm without a cancel
                // label.
                if(__gen_param_count == 5 
                    && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action>(L, 2)&& translator.Assignable<System.Action>(L, 3)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING)&& (LuaAPI.lua_isnil(L, 5) || LuaAPI.lua_type(L, 5) == LuaTypes.LUA_TSTRING))
                {
                    string _text = LuaAPI.lua_tostring(L, 1);
                    System.Action _confirm = translator.GetDelegate<System.Action>(L, 2);
                    System.Action _cancel = translator.GetDelegate<System.Action>(L, 3);
                    string _confirmText = LuaAPI.lua_tostring(L, 4);
                    string _cancelText = LuaAPI.lua_tostring(L, 5);
                    
                    MileTro.MessageBox.Confirm( _text, _confirm, _cancel, _confirmText, _cancelText );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 4 
                    && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action>(L, 2)&& translator.Assignable<System.Action>(L, 3)&& (LuaAPI.lua_isnil(L, 4) || LuaAPI.lua_type(L, 4) == LuaTypes.LUA_TSTRING))
                {
                    string _text = LuaAPI.lua_tostring(L, 1);
                    System.Action _confirm = translator.GetDelegate<System.Action>(L, 2);
                    System.Action _cancel = translator.GetDelegate<System.Action>(L, 3);
                    string _confirmText = LuaAPI.lua_tostring(L, 4);
                    
                    MileTro.MessageBox.Confirm( _text, _confirm, _cancel, _confirmText );
                    
                    
                    
                    return 0;
                }
                if(__gen_param_count == 3 
                    && (LuaAPI.lua_isnil(L, 1) || LuaAPI.lua_type(L, 1) == LuaTypes.LUA_TSTRING)&& translator.Assignable<System.Action>(L, 2)&& translator.Assignable<System.Action>(L, 3))
                {
                    string _text = LuaAPI.lua_tostring(L, 1);
                    System.Action _confirm = translator.GetDelegate<System.Action>(L, 2);
                    System.Action _cancel = translator.GetDelegate<System.Action>(L, 3);
                    
                    MileTro.MessageBox.Confirm( _text, _confirm, _cancel );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.MessageBox.Confirm!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_InputConfirm_xlua_st_(RealStatePtr L)
        {
            try
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Unlike Prompt and Confirm, this entry point checks neither the argument count
                // nor the Lua types. It converts slots 1 to 3 directly, so only an exception,
                // caught below, produces a Lua error.
                string _text = LuaAPI.lua_tostring(L, 1);
                // The confirm callback is an Action<string> while cancel is a plain Action, so the
                // Lua function in slot 2 is invoked with one string argument.
                System.Action<string> _confirm = translator.GetDelegate<System.Action<string>>(L, 2);
                System.Action _cancel = translator.GetDelegate<System.Action>(L, 3);
                
                MileTro.MessageBox.InputConfirm( _text, _confirm, _cancel );
                
                
                
                return 0;
            }
            catch(Exception __gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + __gen_e);
            }
        }
        
        
        
        
        
        
        
        
        
        public static void __Register(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.MessageBox);
            // All instance counts are zero and nothing is registered between the object calls,
            // matching a constructor that refuses to build objects.
            Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
            
            
            
            
            
            
            
            Utils.EndObjectRegister(type, L, translator, null, null,
                    null, null, null);

            // Every name Lua sees on the class table is registered between this call and
            // EndClassRegister.
            Utils.BeginClassRegister(type, L, __CreateInstance, 4, 0, 0);
            
            
            // Each name maps to one static entry point; overload selection for Prompt and Confirm
            // happens inside those entry points, not here.
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Prompt", _m_Prompt_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "Confirm", _m_Confirm_xlua_st_);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "InputConfirm", _m_InputConfirm_xlua_st_);
            
			
            
            Utils.EndClassRegister(type, L, translator);
        }
    }
}
