/*
 * Exposes MileTro.PrepareDlg to Lua as three instance methods and a parameterless constructor,
 * with no fields or properties. Each method callback takes the dialog from stack slot 1 and
 * converts the single argument at slot 2 to the C# parameter type: float, string or bool. It then
 * calls the method and returns 0, because nothing is pushed back. C# exceptions become Lua errors
 * carrying the exception text.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class MileTroPrepareDlgWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.PrepareDlg);
			// The method count of 3 equals the RegisterFunc calls below, and the getter and setter
			// counts stay 0 because no fields are exposed.
			Utils.BeginObjectRegister(type, L, translator, 0, 3, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetProgress", _m_SetProgress);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetDesc", _m_SetDesc);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetProgressUI", _m_SetProgressUI);
			
			
			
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
				// Slot 1 holds the class table, so PrepareDlg() with no arguments is the only
				// accepted form.
				if(LuaAPI.lua_gettop(L) == 1)
				{
					
					MileTro.PrepareDlg gen_ret = new MileTro.PrepareDlg();
					translator.Push(L, gen_ret);
				    
					return 1;
				}
				
			}
			catch(Exception gen_e) {
				return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
			}
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.PrepareDlg constructor!");
            
        }
        
		
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetProgress(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PrepareDlg gen_to_be_invoked = (MileTro.PrepareDlg)translator.FastGetCSObj(L, 1);
            
            
                {
                    // lua_tonumber returns a double that is narrowed to float. A numeric string
                    // such as "0.5" converts to 0.5, and a value that is not a number converts to
                    // 0.
                    float _progress = (float)LuaAPI.lua_tonumber(L, 2);
                    
                    gen_to_be_invoked.SetProgress( _progress );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetDesc(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PrepareDlg gen_to_be_invoked = (MileTro.PrepareDlg)translator.FastGetCSObj(L, 1);
            
            
                {
                    // A nil description arrives as null, and a number arrives as its string form.
                    string _desc = LuaAPI.lua_tostring(L, 2);
                    
                    gen_to_be_invoked.SetDesc( _desc );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        static int _m_SetProgressUI(RealStatePtr L)
        {
            try {
            
			    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.PrepareDlg gen_to_be_invoked = (MileTro.PrepareDlg)translator.FastGetCSObj(L, 1);
            
            
                {
                    // Lua truthiness applies: dlg:SetProgressUI() with no argument reads an empty
                    // slot 2 and passes false, while any value other than nil or false passes
                    // true.
                    bool _close = LuaAPI.lua_toboolean(L, 2);
                    
                    gen_to_be_invoked.SetProgressUI( _close );
                    
                    
                    
                    return 0;
                }
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
		
		
		
		
    }
}
