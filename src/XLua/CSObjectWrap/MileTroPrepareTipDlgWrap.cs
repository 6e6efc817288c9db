/*
 * Exposes MileTro.PrepareTipDlg to Lua with a parameterless constructor and one instance method,
 * SetData, which takes four arguments after the receiver. The wrapper reads them by position:
 * message box type, content string, then two Action callbacks. It passes them on in that order, so
 * Lua callers must keep the same argument order.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class MileTroPrepareTipDlgWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.PrepareTipDlg);
			// One method is registered, and there are no getters or setters, which matches the
			// counts 1, 0, 0.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
        }
		
		
		[MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
			try {
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A stack top of 1 means only the class table is present, so any constructor
				// argument is rejected.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					MileTro.PrepareTipDlg gen_ret = new MileTro.PrepareTipDlg();
					translator.Push(L, gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.PrepareTipDlg constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetData(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PrepareTipDlg gen_to_be_invoked = (MileTro.PrepareTipDlg)translator.FastGetCSObj(L, 1);
            
            
                {
                    // The enum at slot 2 is converted through translator.Get with an out
                    // parameter, while the string at slot 3 is read directly.
                    MileTro.MessageBoxType _mt;translator.Get(L, 2, out _mt);
                    string _content = LuaAPI.lua_tostring(L, 3);
                    // Slots 4 and 5 become the yes and no callbacks, so dlg:SetData(t, "text",
                    // onYes, onNo) puts onYes at slot 4 and onNo at slot 5.
                    System.Action _yesFunc = translator.GetDelegate<System.Action>(L, 4);
                    System.Action _noFunc = translator.GetDelegate<System.Action>(L, 5);
                    
                    gen_to_be_invoked.SetData( _mt, _content, _yesFunc, _noFunc );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
		
		
		
		
    }
}
