/*
 * Connects BonusExpFunc to Lua scripts via XLua. __Register publishes CheckCanBonus, DoBonus,
 * GetBonusDesc and a read-only FuncType on instances, and makes the class callable so that it
 * builds new objects through __CreateInstance. Each callback reads its receiver and arguments off
 * the Lua stack, calls the C# member, and pushes back one string, one integer or nothing. Any C#
 * exception in a callback is caught and raised in Lua with a "c# exception:" prefix.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class IxveraGsBonusExpFuncWrap 
    {
        /// <summary>
        /// The constructor is empty: binding uses only static members, and the wrapper holds no
        /// state.
        /// </summary>
        public IxveraGsBonusExpFuncWrap()
		{
		}
		
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.BonusExpFunc);
			// Object-table sizes follow: no metamethods, 3 methods, 1 getter, no setters. They
			// must be kept in step with the registrations that follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCanBonus", _m_CheckCanBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBonusDesc", _m_GetBonusDesc);
			
			// Registered under GETTER_IDX with no matching setter, FuncType is readable but not
			// writable from Lua.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FuncType", _g_get_FuncType);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The class table's call handler is __CreateInstance, and no static fields, getters or
		    // setters are added before EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		/// <summary>
		/// The attribute allows this static method to be used as a native Lua callback when code is
		/// compiled ahead of time.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// BonusExpFunc() leaves only the class table on the stack, giving a top of 1; any
				// extra argument raises the top and leads to the invalid-arguments error.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Ixvera.Gs.BonusExpFunc gen_ret = new Ixvera.Gs.BonusExpFunc();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// luaL_error does not return normally, so this return only satisfies the
				// compiler's need for an int.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Gs.BonusExpFunc constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CheckCanBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the object a colon call was made on, such as e:CheckCanBonus(pd,
                // params); a mismatched type throws on the cast.
                Ixvera.Gs.BonusExpFunc gen_to_be_invoked = (Ixvera.Gs.BonusExpFunc)translator.FastGetCSObj(L, 1);
            
            
			    Ixvera.Gs.PlayerData _player_data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
			    Swift.Lib.Dbase _params = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                string gen_ret = gen_to_be_invoked.CheckCanBonus( _player_data, _params );
                // The returned string goes back as the single Lua result.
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
                Ixvera.Gs.BonusExpFunc gen_to_be_invoked = (Ixvera.Gs.BonusExpFunc)translator.FastGetCSObj(L, 1);
            
            
			    Ixvera.Gs.PlayerData _player_data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
			    Swift.Lib.Dbase _params = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                string _bonus_detail = LuaAPI.lua_tostring(L, 4);
                // Slots 5 onward collapse into this array: e:DoBonus(pd, p, "d", "a") passes
                // {"a"}, and a call without a fifth argument passes an empty array.
                string[] _bonus_params = translator.GetParams<string>(L, 5);
                gen_to_be_invoked.DoBonus( _player_data, _params, _bonus_detail, _bonus_params );
            
                
                
                
                // No value is pushed because DoBonus returns nothing.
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
                Ixvera.Gs.BonusExpFunc gen_to_be_invoked = (Ixvera.Gs.BonusExpFunc)translator.FastGetCSObj(L, 1);
            
            
			    // Only a Dbase is taken, so it is read from slot 2, directly after the receiver.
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
			    Ixvera.Gs.BonusExpFunc gen_to_be_invoked = (Ixvera.Gs.BonusExpFunc)translator.FastGetCSObj(L, 1);
                // FuncType is pushed as an integer, and the catch handles a failed receiver lookup
                // or property read.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FuncType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
		
		
		
		
    }
}
