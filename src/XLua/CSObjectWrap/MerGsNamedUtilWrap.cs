/*
 * Exposes the static text helpers of Ixvera.Gs.NamedUtil to Lua. __Register adds five static
 * functions to the class table, and the class has no Lua constructor, so scripts call them as
 * NamedUtil.Name(...) without an instance. TrimInputName, CheckNameValid and FilterIvalidChar
 * choose among C# overloads by testing the argument count and Lua types branch by branch, raising
 * an error when none fits. GetNameDisplayLength and IsValidText read their arguments without
 * checks. Every wrapper turns C# exceptions into Lua errors.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
	using Ixvera.Gs;
    using System.Collections.Generic;
    using LuaAPI = XLua.LuaDLL.Lua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;

    public class MerGsNamedUtilWrap 
    {
        public MerGsNamedUtilWrap()
        {
        }
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Ixvera.Gs.NamedUtil);
            // No instance methods, getters or setters are registered; all entry points live on the
            // class table.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            // Six is one more than the five functions registered on CLS_IDX below.
            Utils.BeginClassRegister(type, L, __CreateInstance, 6, 0, 0);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "TrimInputName", _m_TrimInputName_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "GetNameDisplayLength", _m_GetNameDisplayLength_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "CheckNameValid", _m_CheckNameValid_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "FilterIvalidChar", _m_FilterIvalidChar_xlua_st_);
			Utils.RegisterFunc(L, Utils.CLS_IDX, "IsValidText", _m_IsValidText_xlua_st_);
			
            Utils.EndClassRegister(type, L, objectTranslator);
        }

        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
			
				// Calling the class table from Lua always ends here with an error, because no
				// constructor is bound.
				return LuaDLL.Lua.luaL_error(L, "Mer.Gs.NamedUtil does not have a constructor!");
			
        }
        
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_TrimInputName_xlua_st_(IntPtr L)
        {
            try
            {
                
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // Two arguments, the first a string or nil and the second a number, select the
                // overload with a length limit, as in TrimInputName(s, 10).
                if(gen_param_count == 2&& (LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1) || LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TNIL) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2)) 
                {
                    // lua_tostring gives null for nil, so the C# method can receive a null text.
                    string __cs_param_text = LuaDLL.Lua.lua_tostring(L, 1);
                    int __cs_param_limited_len = LuaAPI.xlua_tointeger(L, 2);
                    
                        string gen_ret = Ixvera.Gs.NamedUtil.TrimInputName( __cs_param_text, __cs_param_limited_len );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    return 1;
                }
                // A single string or nil selects the overload without a limit. TrimInputName(s,
                // "10") matches neither branch, because its second argument is a string, and
                // reaches the error below.
                if(gen_param_count == 1&& (LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1) || LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TNIL)) 
                {
                    string __cs_param_text = LuaDLL.Lua.lua_tostring(L, 1);
                    
                        string gen_ret = Ixvera.Gs.NamedUtil.TrimInputName( __cs_param_text );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.NamedUtil.TrimInputName!");
        }   
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_GetNameDisplayLength_xlua_st_(IntPtr L)
        {
            try
            {
                
                {
                    // Nothing checks the count or types here: a number at index 1 is converted by
                    // Lua to its string form, other non-string values arrive as null, and extra
                    // arguments are ignored.
                    string __cs_param_text = LuaDLL.Lua.lua_tostring(L, 1);
                    
                        int gen_ret = Ixvera.Gs.NamedUtil.GetNameDisplayLength( __cs_param_text );
                        LuaAPI.xlua_pushinteger(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }   
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_CheckNameValid_xlua_st_(IntPtr L)
        {
            try
            {
                
                int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // This uses the same two-branch overload choice as TrimInputName: a string or nil
                // plus a number uses the limited overload, and a lone string or nil uses the
                // default one.
                if(gen_param_count == 2&& (LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1) || LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TNIL) && LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2)) 
                {
                    string __cs_param_text = LuaDLL.Lua.lua_tostring(L, 1);
                    int __cs_param_limited_len = LuaAPI.xlua_tointeger(L, 2);
                    
                        // text is passed by ref, so the method may replace it. The wrapper pushes
                        // the returned string first and the possibly changed text second, so Lua
                        // receives two values, as in local r, t = NamedUtil.CheckNameValid(name,
                        // 12).
                        string gen_ret = Ixvera.Gs.NamedUtil.CheckNameValid( ref __cs_param_text, __cs_param_limited_len );
                        LuaAPI.lua_pushstring(L, gen_ret);
                            
                            LuaAPI.lua_pushstring(L, __cs_param_text);
                    
                    return 2;
                }
                if(gen_param_count == 1&& (LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1) || LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TNIL)) 
                {
                    string __cs_param_text = LuaDLL.Lua.lua_tostring(L, 1);
                    
                        string gen_ret = Ixvera.Gs.NamedUtil.CheckNameValid( ref __cs_param_text );
                        LuaAPI.lua_pushstring(L, gen_ret);
                            
                            LuaAPI.lua_pushstring(L, __cs_param_text);
                    
                    return 2;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.NamedUtil.CheckNameValid!");
        }   
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_FilterIvalidChar_xlua_st_(IntPtr L)
        {
            try
            {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // The params branch is tried first. It needs at least one argument and a second
                // that is absent (LUA_TNONE) or a number, so both FilterIvalidChar(s) and
                // FilterIvalidChar(s, c1, c2) land here. Only argument 2 is type-checked; later
                // ones are left to the conversion.
                if(gen_param_count >= 1&& (LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1) || LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TNIL) && (LuaTypes.LUA_TNONE == LuaDLL.Lua.lua_type(L, 2) || LuaTypes.LUA_TNUMBER == LuaDLL.Lua.lua_type(L, 2))) 
                {
                    string __cs_param_text = LuaDLL.Lua.lua_tostring(L, 1);
                    // GetParams collects the values from index 2 up to the top into a char array;
                    // with only one argument there is nothing to collect.
                    char[] __cs_param_ivalidChars = translator.GetParams<char>(L, 2);
                    
                        string gen_ret = Ixvera.Gs.NamedUtil.FilterIvalidChar( __cs_param_text, __cs_param_ivalidChars );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    return 1;
                }
                // A HashSet<char> object at index 2 is userdata, which fails the number test
                // above, so it reaches this branch. It must be the only extra argument: a third
                // argument breaks the count check, and the call ends in the error below.
                if(gen_param_count == 2&& (LuaTypes.LUA_TSTRING == LuaDLL.Lua.lua_type(L, 1) || LuaDLL.Lua.lua_type(L, 1) == LuaTypes.LUA_TNIL) && translator.Assignable<System.Collections.Generic.HashSet<char>>(L, 2)) 
                {
                    string __cs_param_text = LuaDLL.Lua.lua_tostring(L, 1);
                    System.Collections.Generic.HashSet<char> __cs_param_ivalidChars = (System.Collections.Generic.HashSet<char>)translator.GetObject(L, 2, typeof(System.Collections.Generic.HashSet<char>));
                    
                        string gen_ret = Ixvera.Gs.NamedUtil.FilterIvalidChar( __cs_param_text, __cs_param_ivalidChars );
                        LuaAPI.lua_pushstring(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.NamedUtil.FilterIvalidChar!");
        }   
        
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        static int _m_IsValidText_xlua_st_(IntPtr L)
        {
            try
            {
            
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                    {
                        // The text at index 1 follows the same rule as the other wrappers, where
                        // nil becomes null.
                        string __cs_param_text = LuaDLL.Lua.lua_tostring(L, 1);
                        // As in the params branch of FilterIvalidChar, every value from index 2
                        // onward becomes one element of the char array, but here no count or type
                        // check comes before the conversion.
                        char[] __cs_param_validChars = translator.GetParams<char>(L, 2);
                        
                            bool gen_ret = Ixvera.Gs.NamedUtil.IsValidText( __cs_param_text, __cs_param_validChars );
                            // The boolean from the C# call is the single value returned to Lua.
                            LuaAPI.lua_pushboolean(L, gen_ret);
                        
                        return 1;
                    }
            }
            catch(System.Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }   
        
		
    }
}
