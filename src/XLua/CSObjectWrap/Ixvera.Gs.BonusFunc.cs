/*
 * Exposes Ixvera.Gs.BonusFunc instances to Lua under xLua. __Register builds the per-object table
 * with three methods and one read-only property, then a class table whose constructor always
 * raises a Lua error, so Lua can only use instances that C# hands to it. Each callback finds the
 * ObjectTranslator for the calling Lua state, reads the receiver from stack slot 1 and the
 * arguments from the slots after it, calls the C# member and returns how many values it pushed.
 * Any C# exception becomes a Lua error carrying the exception text.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    public class MerGsBonusFuncWrap
    {
        
        
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.BonusFunc);
			// The trailing counts (0 metamethods, 3 methods, 1 getter, 0 setters) match the
			// RegisterFunc calls below, so adding or removing a registration means changing them
			// too.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
			
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCanBonus", _m_CheckCanBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBonusDesc", _m_GetBonusDesc);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FuncType", _g_get_FuncType);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// __CreateInstance becomes the constructor that Lua reaches through the class table,
			// and here it only errors.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			// No C# constructor is bound, so constructing from Lua always fails with this message.
			return LuaAPI.luaL_error(L, "Mer.Gs.BonusFunc does not have a constructor!");
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckCanBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Slot 1 is the receiver from a colon call such as obj:CheckCanBonus(pd, db). If
                // it holds another type the cast throws, and the catch reports that as a Lua
                // error.
                Ixvera.Gs.BonusFunc gen_to_be_invoked = (Ixvera.Gs.BonusFunc)translator.FastGetCSObj(L, 1);
            
			    
                Ixvera.Gs.PlayerData _playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                Swift.Lib.Dbase _dbase = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                
                    string gen_ret = gen_to_be_invoked.CheckCanBonus( _playerData, _dbase );
                    // The string result is the single Lua return value, which matches the 1
                    // returned below.
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                return 1;
            } catch(System.Exception gen_e) {
                // The message puts "c# exception:" in front of the exception's ToString output, so
                // the stack trace is included.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DoBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.BonusFunc gen_to_be_invoked = (Ixvera.Gs.BonusFunc)translator.FastGetCSObj(L, 1);
            
			    
                Ixvera.Gs.PlayerData _playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                Swift.Lib.Dbase _dbase = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                string _type = LuaAPI.lua_tostring(L, 4);
                // Every argument from slot 5 upward is gathered into one string array, so
                // obj:DoBonus(pd, db, t, "a", "b") passes {"a", "b"} as _param.
                string[] _param = translator.GetParams<string>(L, 5);
                
                gen_to_be_invoked.DoBonus( _playerData, _dbase, _type, _param );
                
                
                
                // DoBonus is void, so nothing is left on the stack for Lua.
                return 0;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_GetBonusDesc(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.BonusFunc gen_to_be_invoked = (Ixvera.Gs.BonusFunc)translator.FastGetCSObj(L, 1);
            
			    
                Swift.Lib.Dbase _dbase = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                
                    string gen_ret = gen_to_be_invoked.GetBonusDesc( _dbase );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_FuncType(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    Ixvera.Gs.BonusFunc gen_to_be_invoked = (Ixvera.Gs.BonusFunc)translator.FastGetCSObj(L, 1);
                // FuncType is pushed as a Lua integer. No setter is registered, so Lua can read it
                // but not assign it.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FuncType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
    }
}
