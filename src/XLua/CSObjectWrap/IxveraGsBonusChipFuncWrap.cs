/*
 * Lets Lua scripts create and use BonusChipFunc objects through XLua. __Register fills the
 * instance table with three method callbacks and one read-only property. It then sets up the class
 * table, and calling that table runs __CreateInstance. Every callback looks up the
 * ObjectTranslator for the Lua state, reads the receiver from stack slot 1 and the arguments from
 * the slots after it, calls the C# member and pushes any result back. A C# exception thrown inside
 * a callback becomes a Lua error whose message starts with "c# exception:", so Lua code can trap
 * it with pcall.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class IxveraGsBonusChipFuncWrap 
    {
        public IxveraGsBonusChipFuncWrap()
		{
		}
		
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.BonusChipFunc);
			// The counts here (no metamethods, three methods, one getter, no setters) must match
			// the RegisterFunc calls that follow, so adding or removing a bound member means
			// changing them as well.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCanBonus", _m_CheckCanBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBonusDesc", _m_GetBonusDesc);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FuncType", _g_get_FuncType);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Calling the class from Lua puts the class table itself at slot 1, so a top of 1
				// means there are no constructor arguments. BonusChipFunc() builds an object,
				// while BonusChipFunc(5) gives a top of 2 and ends in the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Ixvera.Gs.BonusChipFunc gen_ret = new Ixvera.Gs.BonusChipFunc();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Gs.BonusChipFunc constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CheckCanBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 holds the receiver of a colon call such as f:CheckCanBonus(pd, params). A
                // value of another type makes the cast throw, and the catch reports that to Lua as
                // an error.
                Ixvera.Gs.BonusChipFunc gen_to_be_invoked = (Ixvera.Gs.BonusChipFunc)translator.FastGetCSObj(L, 1);
            
            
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
                Ixvera.Gs.BonusChipFunc gen_to_be_invoked = (Ixvera.Gs.BonusChipFunc)translator.FastGetCSObj(L, 1);
            
            
			    Ixvera.Gs.PlayerData _player_data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
			    Swift.Lib.Dbase _params = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                string _bonus_detail = LuaAPI.lua_tostring(L, 4);
                // GetParams gathers every argument from slot 5 to the top into one array.
                // f:DoBonus(pd, p, "d", "a", "b") passes {"a", "b"}, and a call that ends at slot
                // 4 passes an empty array.
                string[] _bonus_params = translator.GetParams<string>(L, 5);
                gen_to_be_invoked.DoBonus( _player_data, _params, _bonus_detail, _bonus_params );
            
                
                
                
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
                Ixvera.Gs.BonusChipFunc gen_to_be_invoked = (Ixvera.Gs.BonusChipFunc)translator.FastGetCSObj(L, 1);
            
            
			    // Here slot 2 holds the Dbase directly, because GetBonusDesc takes no player data,
			    // unlike CheckCanBonus and DoBonus.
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
			    Ixvera.Gs.BonusChipFunc gen_to_be_invoked = (Ixvera.Gs.BonusChipFunc)translator.FastGetCSObj(L, 1);
                // The push happens inside the try. The single result is returned after it because
                // the catch path has already left through luaL_error.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FuncType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
		
		
		
		
    }
}
