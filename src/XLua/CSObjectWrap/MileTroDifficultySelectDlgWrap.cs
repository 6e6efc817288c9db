/*
 * Registers MileTro.DifficultySelectDlg with XLua so Lua can refer to the type and construct it,
 * but no methods, fields or static members are exposed. The object-side counts are all zero, and
 * only the constructor callback is attached to the class table.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
    public class MileTroDifficultySelectDlgWrap 
    {
	    public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.DifficultySelectDlg);
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			
			
			
			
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
                // Only a bare call such as DifficultySelectDlg() passes. Slot 1 is the class table
                // itself, and any extra argument leads to the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.DifficultySelectDlg gen_ret = new MileTro.DifficultySelectDlg();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.DifficultySelectDlg constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
        
        
		
		
		
		
    }
}
