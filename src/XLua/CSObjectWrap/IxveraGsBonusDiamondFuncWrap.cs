/*
 * Exposes BonusDiamondFunc to Lua through XLua: a constructor, three instance methods and a
 * read-only FuncType. __Register wires the instance callbacks into the object table and
 * __CreateInstance into the class table. Each callback converts stack slots into C# arguments in a
 * fixed order: receiver, then PlayerData and Dbase where the method takes them, then any remaining
 * values. Results go back as pushed Lua values, and any C# exception inside a callback is turned
 * into a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class IxveraGsBonusDiamondFuncWrap 
    {
        /// <summary>
        /// This constructor does nothing, since the wrapper holds no fields and Lua uses only its
        /// static members.
        /// </summary>
        public IxveraGsBonusDiamondFuncWrap()
		{
		}
		
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.BonusDiamondFunc);
			// These counts reserve room for 3 methods and 1 getter; they must stay equal to the
			// RegisterFunc calls below.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCanBonus", _m_CheckCanBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBonusDesc", _m_GetBonusDesc);
			
			// FuncType is the only property bound, and only for reading.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FuncType", _g_get_FuncType);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		/// <summary>
		/// The attribute marks the method as a native Lua callback, so it can be passed to the Lua
		/// runtime under ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A top of exactly 1 is the class table alone, that is, a call like
				// BonusDiamondFunc() with no arguments.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Ixvera.Gs.BonusDiamondFunc gen_ret = new Ixvera.Gs.BonusDiamondFunc();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// The exception text, including its stack trace, is appended to the message that
				// Lua receives.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Gs.BonusDiamondFunc constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CheckCanBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The receiver must be a BonusDiamondFunc at slot 1; otherwise the cast throws and
                // Lua gets an error.
                Ixvera.Gs.BonusDiamondFunc gen_to_be_invoked = (Ixvera.Gs.BonusDiamondFunc)translator.FastGetCSObj(L, 1);
            
            
			    // PlayerData comes from slot 2 and Dbase from slot 3, matching the parameter order
			    // of CheckCanBonus.
			    Ixvera.Gs.PlayerData _player_data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
			    Swift.Lib.Dbase _params = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                string gen_ret = gen_to_be_invoked.CheckCanBonus( _player_data, _params );
                LuaAPI.lua_pushstring(L, gen_ret);
            
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_DoBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.BonusDiamondFunc gen_to_be_invoked = (Ixvera.Gs.BonusDiamondFunc)translator.FastGetCSObj(L, 1);
            
            
			    Ixvera.Gs.PlayerData _player_data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
			    Swift.Lib.Dbase _params = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                // The detail string always comes from slot 4, before the variable-length tail.
                string _bonus_detail = LuaAPI.lua_tostring(L, 4);
                // For d:DoBonus(pd, p, "x", "1", "2", "3"), the top is 7, so this array is {"1",
                // "2", "3"}.
                string[] _bonus_params = translator.GetParams<string>(L, 5);
                gen_to_be_invoked.DoBonus( _player_data, _params, _bonus_detail, _bonus_params );
            
                
                
                
                // Returning 0 tells Lua that no values were pushed for this void call.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_GetBonusDesc(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.BonusDiamondFunc gen_to_be_invoked = (Ixvera.Gs.BonusDiamondFunc)translator.FastGetCSObj(L, 1);
            
            
			    // With no player data in this signature, the Dbase is read from slot 2.
			    Swift.Lib.Dbase _params = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                string gen_ret = gen_to_be_invoked.GetBonusDesc( _params );
                LuaAPI.lua_pushstring(L, gen_ret);
            
                
                
                
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _g_get_FuncType(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.BonusDiamondFunc gen_to_be_invoked = (Ixvera.Gs.BonusDiamondFunc)translator.FastGetCSObj(L, 1);
                // FuncType is pushed as a Lua integer. An error before the push leaves through the
                // catch, so return 1 is reached only on success.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FuncType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
		
		
		
		
    }
}
