/*
 * Binds BonusClearTicketFunc to Lua via XLua, so scripts can build one, call CheckCanBonus,
 * DoBonus and GetBonusDesc, and read FuncType. __Register registers the per-object table first,
 * then the class table, which uses __CreateInstance as its constructor. The callbacks keep no
 * state of their own. Each one resolves the ObjectTranslator for the given Lua state and converts
 * values between the Lua stack and C# on every call. Failures inside any callback reach Lua as
 * errors that carry the C# exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    public class IxveraGsBonusClearTicketFuncWrap 
    {
        public IxveraGsBonusClearTicketFuncWrap()
		{
		}
		
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(Ixvera.Gs.BonusClearTicketFunc);
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCanBonus", _m_CheckCanBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBonusDesc", _m_GetBonusDesc);
			
			// FuncType gets only a getter, and the setter count above is 0, so Lua has read access
			// to it alone.
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FuncType", _g_get_FuncType);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		/// <summary>
		/// The attribute lets this static method be handed to native Lua as a callback when the
		/// runtime compiles ahead of time.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					Ixvera.Gs.BonusClearTicketFunc gen_ret = new Ixvera.Gs.BonusClearTicketFunc();
					translator.Push(L, gen_ret);
                    
					return 1;
				}
				
			}
			catch(System.Exception gen_e) {
				// luaL_error raises the Lua error and does not come back here; the return only
				// satisfies the C# signature.
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to Ixvera.Gs.BonusClearTicketFunc constructor!");
            
        }
        
		
        
		
        
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int _m_CheckCanBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // FastGetCSObj reads the C# object behind slot 1, which is the receiver of a colon
                // call like t:CheckCanBonus(pd, params).
                Ixvera.Gs.BonusClearTicketFunc gen_to_be_invoked = (Ixvera.Gs.BonusClearTicketFunc)translator.FastGetCSObj(L, 1);
            
            
			    Ixvera.Gs.PlayerData _player_data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
			    Swift.Lib.Dbase _params = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                string gen_ret = gen_to_be_invoked.CheckCanBonus( _player_data, _params );
                // The string result is the only value pushed, which is why the callback returns 1.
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
                Ixvera.Gs.BonusClearTicketFunc gen_to_be_invoked = (Ixvera.Gs.BonusClearTicketFunc)translator.FastGetCSObj(L, 1);
            
            
			    Ixvera.Gs.PlayerData _player_data = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
			    Swift.Lib.Dbase _params = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                // Slot 4 is read with lua_tostring, so a Lua number passed there arrives as its
                // string form.
                string _bonus_detail = LuaAPI.lua_tostring(L, 4);
                // All arguments from slot 5 up to the top end up in this array. With exactly five
                // slots filled, it holds one element.
                string[] _bonus_params = translator.GetParams<string>(L, 5);
                gen_to_be_invoked.DoBonus( _player_data, _params, _bonus_detail, _bonus_params );
            
                
                
                
                // DoBonus has no return value, so nothing is pushed and Lua sees zero results.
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
                Ixvera.Gs.BonusClearTicketFunc gen_to_be_invoked = (Ixvera.Gs.BonusClearTicketFunc)translator.FastGetCSObj(L, 1);
            
            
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
			    Ixvera.Gs.BonusClearTicketFunc gen_to_be_invoked = (Ixvera.Gs.BonusClearTicketFunc)translator.FastGetCSObj(L, 1);
                // FuncType reaches Lua as an integer. An exception while fetching the receiver or
                // reading the property skips the push and becomes a Lua error instead.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FuncType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        
        
		
		
		
		
    }
}
