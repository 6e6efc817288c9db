/*
 * Binds MileTro.OpenBoxDlg into a Lua state so scripts can construct it, call SetData, read and
 * assign its onClose callback, and call the static GetSoundName. __Register installs each callback
 * into the type's object and class tables. Native Lua then calls them with a state pointer. Each
 * one finds the ObjectTranslator for that state, converts stack slots to C# values, calls the
 * member and pushes any result. Every callback returns the number of values it left on the Lua
 * stack, and turns a C# exception into a Lua error so it does not cross into native code.
 */
namespace XLua.CSObjectWrap
{
    using System;
	using System.Collections.Generic;
    using XLua.LuaDLL;


    /// <summary>
    /// Exposes MileTro.OpenBoxDlg to Lua: a constructor, the instance method SetData, the onClose
    /// property and the static GetSoundName. Native Lua code calls each entry point.
    /// </summary>
    public class MileTroOpenBoxDlgWrap 
	{
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // Slot 1 holds the class table the constructor was called through, so a count of
                // exactly 1 means no user arguments; any other count skips to the argument error
                // below.
                if(__gen_param_count == 1)
                {
				
                    var __gen_ret = new MileTro.OpenBoxDlg();
                    translator.Push(L, __gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) 
            {
				// The exception's ToString text goes into the Lua error message, and luaL_error
				// raises it in Lua, so this return only satisfies the C# signature.
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
			
			return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.OpenBoxDlg constructor!");
            
        }
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetData(System.IntPtr L)
        {
		    try {
            
			
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver of the method call, fetched without a type check, so a
                // receiver of another type makes the cast throw and the catch reports it as a Lua
                // error.
                MileTro.OpenBoxDlg gen_to_be_invoked = (MileTro.OpenBoxDlg)translator.FastGetCSObj(L, 1);
            
			    
                
                {
                    // Arguments are read by position with no count or type check: the list at 2,
                    // the Dbase at 3, the integer at 4 and the flag at 5.
                    System.Collections.Generic.IList<Swift.Lib.Dbase> _ds = (System.Collections.Generic.IList<Swift.Lib.Dbase>)translator.GetObject(L, 2, typeof(System.Collections.Generic.IList<Swift.Lib.Dbase>));
                    Swift.Lib.Dbase _d = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                    int param2 = LuaDLL.Lua.xlua_tointeger(L, 4);
                    // lua_toboolean gives false only for nil and false, so a missing fifth
                    // argument reads as false.
                    bool param3 = LuaDLL.Lua.lua_toboolean(L, 5);
                    
                    gen_to_be_invoked.SetData( _ds, _d, param2, param3 );
                    
                    
                    
                    // SetData returns nothing, so no values are reported.
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetSoundName_xlua_st_(System.IntPtr L)
        {
		    try {
		        
            
            
            {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Being static, this call has no receiver, so the Dbase argument sits in slot 1
                // rather than 2.
                Swift.Lib.Dbase _d = (Swift.Lib.Dbase)translator.GetObject(L, 1, typeof(Swift.Lib.Dbase));
                    
                    var gen_ret = MileTro.OpenBoxDlg.GetSoundName( _d );
                    // The returned string is pushed as the single Lua result.
                    LuaDLL.Lua.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_onClose(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.OpenBoxDlg gen_to_be_invoked = (MileTro.OpenBoxDlg)translator.FastGetCSObj(L, 1);
                // The current delegate is pushed as is; the return 1 after the try reports that
                // one value.
                translator.Push(L, gen_to_be_invoked.onClose);
            } 
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_onClose(System.IntPtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.OpenBoxDlg gen_to_be_invoked = (MileTro.OpenBoxDlg)translator.FastGetCSObj(L, 1);
                // The Lua value in slot 2 is converted to a System.Action delegate and replaces
                // whatever handler was there before.
                gen_to_be_invoked.onClose = translator.GetDelegate<System.Action>(L, 2);
            } 
            catch(System.Exception gen_e) 
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
		
		
		
		
		
		
		

        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.OpenBoxDlg);
			
			// The numbers count the meta, method, getter and setter entries registered below: 0,
			// 1, 1 and 1.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 1, 1, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
			
			
			// Getter and setter share the name onClose, so Lua reads of that field go to the
			// getter and assignments go to the setter.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "onClose", _g_get_onClose);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "onClose", _s_set_onClose);

			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // __CreateInstance runs when Lua calls the class table, and GetSoundName goes into the
		    // class table because it needs no instance.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 2, 0, 0);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "GetSoundName", _m_GetSoundName_xlua_st_);
			
			
            
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		
    }
}
