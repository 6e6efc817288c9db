/*
 * Lets Lua create a MileTro.SurviveDlg with no arguments and call its SetData method. __Register
 * must run for a Lua state before either callback exists. Both callbacks report exceptions as Lua
 * errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class MileTroSurviveDlgWrap
    {
        public MileTroSurviveDlgWrap() {
        }
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.SurviveDlg);
            // One instance method and no getters or setters, matching the single registration
            // below.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
            
            Utils.EndObjectRegister(type, L, translator, null, null, 
                null, null, null);
            // No static members are registered, only the constructor.
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a bare call, where the class itself is the sole stack value, constructs a
                // dialog. Any argument falls through to the error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    MileTro.SurviveDlg gen_ret = new MileTro.SurviveDlg();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.SurviveDlg constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_SetData(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SurviveDlg gen_to_be_invoked = (MileTro.SurviveDlg)translator.FastGetCSObj(L, 1);
                {
                    // Slot 2, after the receiver in slot 1, is converted to Swift.Lib.Dbase by the
                    // translator before the call.
                    Swift.Lib.Dbase _info = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    
                    gen_to_be_invoked.SetData( _info );
                    
                    
                    
                    // SetData pushes nothing, so the Lua call has no result.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
