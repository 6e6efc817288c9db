/*
 * Exposes MileTro.DestroySoundTriggerInfo to Lua through XLua. __Register builds the instance
 * metatable with a getter and a setter for each of the three string fields fireSound, iceSound and
 * noneSound. It then builds the class table with a no-argument constructor and the static Parse.
 * Every callback looks up the ObjectTranslator for the Lua state and reads its arguments from
 * fixed stack slots. Any C# exception is raised back to Lua as a Lua error instead of escaping
 * into native code.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class MileTroDestroySoundTriggerInfoWrap 
    {
	    public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.DestroySoundTriggerInfo);
			// The counts describe the object side as no metamethods, no methods, three getters and
			// three setters, which matches the six RegisterFunc calls that follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 3, 3);
			
			// Getters and setters are registered under the same Lua-side names, so reading
			// obj.fireSound runs _g_get_fireSound and assigning obj.fireSound = x runs
			// _s_set_fireSound.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "fireSound", _g_get_fireSound);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "iceSound", _g_get_iceSound);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "noneSound", _g_get_noneSound);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "fireSound", _s_set_fireSound);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "iceSound", _s_set_iceSound);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "noneSound", _s_set_noneSound);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table gets __CreateInstance as its constructor, so calling the type from
		    // Lua lands there. Parse is registered at class level and is called with a dot, not a
		    // colon.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "Parse", _m_Parse_xlua_st_);
            
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        /// <summary>
        /// The attribute marks the static method as a native callback so it can be handed to Lua
        /// when code is compiled ahead of time.
        /// </summary>
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // When Lua calls the class table, the table itself occupies slot 1, so a stack of
                // exactly one means no constructor arguments were given. Any other count falls
                // through to the invalid-arguments error below.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.DestroySoundTriggerInfo gen_ret = new MileTro.DestroySoundTriggerInfo();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                // The exception's ToString text, stack trace included, becomes the Lua error
                // message.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.DestroySoundTriggerInfo constructor!");
            
        }
        
		
        
		
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Parse_xlua_st_(RealStatePtr L)
        {
            try {
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    
                // Because Parse is static and called with a dot, the token array is in slot 1
                // rather than slot 2. No length or null check is made here, so empty or short
                // input goes straight to Parse.
                string[] _tokens = (string[])translator.GetObject(L, 1, typeof(string[]));
                
                    MileTro.DestroySoundTriggerInfo gen_ret = MileTro.DestroySoundTriggerInfo.Parse( _tokens );
                    // Whatever Parse returns is pushed as the single return value.
                    translator.Push(L, gen_ret);
                return 1;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_fireSound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // Slot 1 must hold the instance. Anything else fails the cast or the field access,
			    // and the catch reports it to Lua.
			    MileTro.DestroySoundTriggerInfo gen_to_be_invoked = (MileTro.DestroySoundTriggerInfo)translator.FastGetCSObj(L, 1);
                // The field goes to Lua as a string, and on success the getter reports exactly one
                // result.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.fireSound);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_iceSound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DestroySoundTriggerInfo gen_to_be_invoked = (MileTro.DestroySoundTriggerInfo)translator.FastGetCSObj(L, 1);
                // Same pattern as fireSound, reading iceSound.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.iceSound);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_noneSound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DestroySoundTriggerInfo gen_to_be_invoked = (MileTro.DestroySoundTriggerInfo)translator.FastGetCSObj(L, 1);
                // Same pattern, reading noneSound.
                LuaAPI.lua_pushstring(L, gen_to_be_invoked.noneSound);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_fireSound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DestroySoundTriggerInfo gen_to_be_invoked = (MileTro.DestroySoundTriggerInfo)translator.FastGetCSObj(L, 1);
                // Slot 2 holds the assigned value. lua_tostring also accepts a number and stores
                // its string form, and a nil yields null, so assigning nil clears the field.
                gen_to_be_invoked.fireSound = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // A setter leaves no results for Lua.
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_iceSound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DestroySoundTriggerInfo gen_to_be_invoked = (MileTro.DestroySoundTriggerInfo)translator.FastGetCSObj(L, 1);
                // Same conversion as fireSound, writing iceSound.
                gen_to_be_invoked.iceSound = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_noneSound(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DestroySoundTriggerInfo gen_to_be_invoked = (MileTro.DestroySoundTriggerInfo)translator.FastGetCSObj(L, 1);
                // Same conversion, writing noneSound.
                gen_to_be_invoked.noneSound = LuaAPI.lua_tostring(L, 2);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		
		
		
    }
}
