/*
 * Exposes MileTro.DifficultyInfoCtrl to Lua through XLua with a no-argument constructor and a
 * single instance method, SetData, and with no fields or static members. __Register fills the
 * instance metatable and the class table. Both callbacks look up the translator for the Lua state
 * and turn any C# exception into a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class MileTroDifficultyInfoCtrlWrap 
    {
	    public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.DifficultyInfoCtrl);
			// The counts describe no metamethods, one method (SetData below), and no getters or
			// setters.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0);
			
			
			
			
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A single stack slot is the class table being called, so only a bare constructor
                // call with no arguments is accepted.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.DifficultyInfoCtrl gen_ret = new MileTro.DifficultyInfoCtrl();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.DifficultyInfoCtrl constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
        
		
		
		
		
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_SetData(RealStatePtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    // SetData is called with a colon, so slot 1 is the controller and slot 2 is the
			    // rank type.
			    MileTro.DifficultyInfoCtrl gen_to_be_invoked = (MileTro.DifficultyInfoCtrl)translator.FastGetCSObj(L, 1);
            
			    // Slot 2 is converted to an integer without a type check. SetData returns nothing,
			    // so nothing is pushed and the callback returns 0.
			    int _rankType = LuaAPI.xlua_tointeger(L, 2);
                    gen_to_be_invoked.SetData( _rankType );
                return 0;
            } catch (Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		
		
		
		
		
    }
}
