/*
 * Binds Ixvera.Gs.BonusGemFunc for Lua through xLua. It has the same three methods and read-only
 * FuncType property as the BonusFunc wrapper, but adds a working parameterless constructor.
 * __Register fills the instance table first and the class table second. Each callback then
 * resolves the translator for the Lua state, reads self from slot 1 and typed arguments after it,
 * invokes the C# member and returns how many results it pushed. C# exceptions raised during
 * conversion or during the call come back to Lua as errors.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    public class MerGsBonusGemFuncWrap
    {
        
        
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.BonusGemFunc);
			// The sizes match what follows: no metamethods, three methods, one getter and no
			// setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
			
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCanBonus", _m_CheckCanBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBonusDesc", _m_GetBonusDesc);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FuncType", _g_get_FuncType);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// Registers __CreateInstance so that calling the class table from Lua constructs a new
			// instance.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // When Lua calls the class table with no arguments, only that table is on the
                // stack, so a top of 1 is the only accepted form. Passing any extra argument skips
                // this block.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Ixvera.Gs.BonusGemFunc gen_ret = new Ixvera.Gs.BonusGemFunc();
                    // Push hands the new object back to Lua, and returning 1 marks it as the
                    // single result.
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Catches exceptions thrown by the constructor or the push and turns them into a
                // Lua error.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // This is reached whenever arguments were passed, since no other constructor form is
            // offered.
            return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.BonusGemFunc constructor!");
            
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckCanBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.BonusGemFunc gen_to_be_invoked = (Ixvera.Gs.BonusGemFunc)translator.FastGetCSObj(L, 1);
            
			    
                // Arguments 2 and 3 go through GetObject with their target types, so Lua must pass
                // values the translator can turn into PlayerData and Dbase.
                Ixvera.Gs.PlayerData _playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                Swift.Lib.Dbase _dbase = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                
                    string gen_ret = gen_to_be_invoked.CheckCanBonus( _playerData, _dbase );
                    LuaAPI.lua_pushstring(L, gen_ret);
                    
                return 1;
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_DoBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                Ixvera.Gs.BonusGemFunc gen_to_be_invoked = (Ixvera.Gs.BonusGemFunc)translator.FastGetCSObj(L, 1);
            
			    
                Ixvera.Gs.PlayerData _playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                Swift.Lib.Dbase _dbase = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                string _type = LuaAPI.lua_tostring(L, 4);
                // Trailing Lua arguments from slot 5 on become the string array. For
                // obj:DoBonus(pd, db, t, "x") it holds one element, "x".
                string[] _param = translator.GetParams<string>(L, 5);
                
                gen_to_be_invoked.DoBonus( _playerData, _dbase, _type, _param );
                
                
                
                // Zero results, because DoBonus returns nothing.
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
                Ixvera.Gs.BonusGemFunc gen_to_be_invoked = (Ixvera.Gs.BonusGemFunc)translator.FastGetCSObj(L, 1);
            
			    
                Swift.Lib.Dbase _dbase = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                
                    // GetBonusDesc needs only the Dbase in slot 2, and its string is the one value
                    // returned.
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
			    Ixvera.Gs.BonusGemFunc gen_to_be_invoked = (Ixvera.Gs.BonusGemFunc)translator.FastGetCSObj(L, 1);
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FuncType);
            } catch(System.Exception gen_e) {
                // A failing FuncType read is reported as a Lua error instead of reaching the
                // return 1 below.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
    }
}
