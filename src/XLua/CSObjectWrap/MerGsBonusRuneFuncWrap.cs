/*
 * Exposes Ixvera.Gs.BonusRuneFunc to Lua through xLua. __Register adds three instance methods and
 * one read-only property to the object tables, and a constructor to the class table. Each callback
 * finds the translator for the Lua state, reads the receiver at index 1 and its arguments at fixed
 * indices, calls the C# member, and returns the count of pushed values. No overloads are resolved
 * and no argument types are checked, so conversion failures surface as exceptions that are turned
 * into Lua errors.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class MerGsBonusRuneFuncWrap 
	{
		public MerGsBonusRuneFuncWrap()
		{
		}
        
        public static void __Register(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(Ixvera.Gs.BonusRuneFunc);
			// The counts of 3 methods and 1 getter match the registrations below: -3 is the method
			// table and -2 the getter table. No setter is registered, so FuncType is read-only
			// from Lua.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
			Utils.RegisterFunc(L, -3, "CheckCanBonus", _m_CheckCanBonus);
			Utils.RegisterFunc(L, -3, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, -3, "GetBonusDesc", _m_GetBonusDesc);
			Utils.RegisterFunc(L, -2, "FuncType", _g_get_FuncType);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			// The class table receives only the constructor, with no static fields, getters or
			// setters.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
		}
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L)
		{
		    
		    try {
		    
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a bare call, with nothing but the class table on the stack, creates an
				// object; any argument leads to the error below.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					Ixvera.Gs.BonusRuneFunc objClass = new Ixvera.Gs.BonusRuneFunc();
					translator.Push(L, objClass);
					return 1;
				}
				
			}
			catch (Exception e)
			{
				return LuaAPI.luaL_error(L, "c# exception:" + e);
			}
			
			return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.BonusRuneFunc constructor!");
			
        }
		
		
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		
        private static int _m_CheckCanBonus(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.BonusRuneFunc gen_to_be_invoked = (Ixvera.Gs.BonusRuneFunc)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.PlayerData _p = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                Swift.Lib.Dbase _bonus = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                
                
                {
                    
                    // The string result is pushed as one Lua value.
                    string gen_ret = gen_to_be_invoked.CheckCanBonus( _p, _bonus );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		
        private static int _m_DoBonus(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.BonusRuneFunc gen_to_be_invoked = (Ixvera.Gs.BonusRuneFunc)translator.FastGetCSObj(L, 1);
                Ixvera.Gs.PlayerData _p = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                Swift.Lib.Dbase _bonus = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                // Index 4 is read as a string, and every value from index 5 up to the top becomes
                // the params array. That array is empty when the call ends at index 4.
                System.String _triggerType = LuaAPI.lua_tostring(L, 4);
                string[] _params = translator.GetParams<string>(L, 5);
                
                // DoBonus returns nothing, so 0 values are reported to Lua.
                gen_to_be_invoked.DoBonus( _p, _bonus, _triggerType, _params );
                
                
                
                return 0;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
		
        private static int _m_GetBonusDesc(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.BonusRuneFunc gen_to_be_invoked = (Ixvera.Gs.BonusRuneFunc)translator.FastGetCSObj(L, 1);
                Swift.Lib.Dbase _bonus = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                
                
                {
                    
                    string gen_ret = gen_to_be_invoked.GetBonusDesc( _bonus );
                    // Pushes the description string as the single result.
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
		
		
		
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _g_get_FuncType(IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.BonusRuneFunc gen_to_be_invoked = (Ixvera.Gs.BonusRuneFunc)translator.FastGetCSObj(L, 1);
                // The value is read from the receiver at index 1, so Lua accesses it as
                // rune.FuncType, and it is pushed as a Lua integer.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FuncType);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
	}
}
