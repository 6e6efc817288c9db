/*
 * Makes Ixvera.Gs.BonusHeartFunc usable from Lua via xLua. Lua can create one with no arguments,
 * call CheckCanBonus, DoBonus and GetBonusDesc on it, and read its FuncType. __Register builds the
 * instance table and then the class table that holds the constructor. At call time every callback
 * follows the same path: look up the translator for the state, fetch the target object from slot
 * 1, convert the remaining slots, call into C#, push any result and return the result count.
 * Exceptions are raised in Lua as errors.
 */
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using System;
using XLua;
namespace XLua.CSObjectWrap
{
    public class MerGsBonusHeartFuncWrap
    {
        
        
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(Ixvera.Gs.BonusHeartFunc);
			// The 3 and 1 here count the methods and the getter registered next, so keep them in
			// step with those calls.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 1, 0, -1);
			
            
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckCanBonus", _m_CheckCanBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "DoBonus", _m_DoBonus);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetBonusDesc", _m_GetBonusDesc);
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "FuncType", _g_get_FuncType);
            
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			// Here the class table gets a real creator, unlike the BonusFunc wrapper, whose
			// constructor only errors.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
                // Only the class table itself may be on the stack. So BonusHeartFunc() works, but
                // BonusHeartFunc(x) falls through to the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    Ixvera.Gs.BonusHeartFunc gen_ret = new Ixvera.Gs.BonusHeartFunc();
                    translator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                // Covers exceptions thrown by the parameterless constructor itself or while
                // pushing its result.
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to Mer.Gs.BonusHeartFunc constructor!");
            
        }
		
		
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_CheckCanBonus(RealStatePtr L)
        {
		    try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The object behind slot 1 is cast to BonusHeartFunc, and a wrong type surfaces
                // through the catch as a Lua error.
                Ixvera.Gs.BonusHeartFunc gen_to_be_invoked = (Ixvera.Gs.BonusHeartFunc)translator.FastGetCSObj(L, 1);
            
			    
                Ixvera.Gs.PlayerData _playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                Swift.Lib.Dbase _dbase = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                
                    string gen_ret = gen_to_be_invoked.CheckCanBonus( _playerData, _dbase );
                    // Returns the check's string to Lua as one value.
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
                Ixvera.Gs.BonusHeartFunc gen_to_be_invoked = (Ixvera.Gs.BonusHeartFunc)translator.FastGetCSObj(L, 1);
            
			    
                Ixvera.Gs.PlayerData _playerData = (Ixvera.Gs.PlayerData)translator.GetObject(L, 2, typeof(Ixvera.Gs.PlayerData));
                Swift.Lib.Dbase _dbase = (Swift.Lib.Dbase)translator.GetObject(L, 3, typeof(Swift.Lib.Dbase));
                // Slot 4 is read as a Lua string for the type argument.
                string _type = LuaAPI.lua_tostring(L, 4);
                // Slots 5 and later form the variadic string parameters. A call with "a", "b", "c"
                // there yields a three-element array.
                string[] _param = translator.GetParams<string>(L, 5);
                
                gen_to_be_invoked.DoBonus( _playerData, _dbase, _type, _param );
                
                
                
                // No value is pushed, since DoBonus has no result.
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
                Ixvera.Gs.BonusHeartFunc gen_to_be_invoked = (Ixvera.Gs.BonusHeartFunc)translator.FastGetCSObj(L, 1);
            
			    
                // Unlike the other two methods, GetBonusDesc takes no PlayerData, so the Dbase
                // sits in slot 2 rather than 3.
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
			    Ixvera.Gs.BonusHeartFunc gen_to_be_invoked = (Ixvera.Gs.BonusHeartFunc)translator.FastGetCSObj(L, 1);
                // FuncType goes to Lua as an integer. It is the only property registered, and it
                // has no setter.
                LuaAPI.xlua_pushinteger(L, gen_to_be_invoked.FuncType);
            } catch(System.Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
		
		
		
		
    }
}
