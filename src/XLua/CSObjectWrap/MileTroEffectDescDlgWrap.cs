/*
 * Exposes MileTro.EffectDescDlg to Lua using the same per-state translator, self-at-index-1 and
 * exception-to-Lua-error pattern as the other wrappers. __Register adds SetData, getters for
 * CurrEffect and onClose and a setter for onClose only, then attaches __CreateInstance as the
 * class constructor.
 */
namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Binds MileTro.EffectDescDlg to Lua with a constructor, SetData, a read-only CurrEffect and
    /// a readable and writable onClose callback.
    /// </summary>
    public class MileTroEffectDescDlgWrap 
    {
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Only a stack of exactly one value builds the dialog; any other count falls
                // through to the invalid-arguments error.
                if(XLua.LuaDLL.Lua.lua_gettop(L) == 1)
                {
                    
                    MileTro.EffectDescDlg gen_ret = new MileTro.EffectDescDlg();
                    translator.Push(L, gen_ret);
                        
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return XLua.LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.EffectDescDlg constructor!");
        }
        
        /// <summary>
        /// Called as obj:SetData(mapDesc, info), with the dictionary at index 2 and the StageInfo
        /// at index 3; nothing is pushed back.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _m_SetData(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            
                MileTro.EffectDescDlg gen_to_be_invoked = (MileTro.EffectDescDlg)translator.FastGetCSObj(L, 1);
                // Both arguments are cast after GetObject, so a value of the wrong type throws and
                // surfaces as a Lua error before SetData is reached.
                System.Collections.Generic.Dictionary<string, string> _mapDesc = (System.Collections.Generic.Dictionary<string, string>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, string>));
                Ixvera.Common.StageInfo _info = (Ixvera.Common.StageInfo)translator.GetObject(L, 3, typeof(Ixvera.Common.StageInfo));
                
                
                gen_to_be_invoked.SetData( _mapDesc, _info );
                
                
                
                return 0;
            }
            catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        /// <summary>
        /// CurrEffect has a getter but no setter registered, so Lua can read it but has no setter
        /// entry for assigning it.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_CurrEffect(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectDescDlg gen_to_be_invoked = (MileTro.EffectDescDlg)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.CurrEffect);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _g_get_onClose(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectDescDlg gen_to_be_invoked = (MileTro.EffectDescDlg)translator.FastGetCSObj(L, 1);
                translator.Push(L, gen_to_be_invoked.onClose);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int _s_set_onClose(System.IntPtr L)
        {
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                
                MileTro.EffectDescDlg gen_to_be_invoked = (MileTro.EffectDescDlg)translator.FastGetCSObj(L, 1);
                // The converted Action replaces any previous onClose delegate.
                gen_to_be_invoked.onClose = translator.GetDelegate<System.Action>(L, 2);
            } catch(System.Exception gen_e) {
                return XLua.LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
		
		public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.EffectDescDlg);
			// The 1, 2 and 1 match the single method, two getters and one setter registered below.
			Utils.BeginObjectRegister(type, L, translator, 0, 1, 2, 1, -1);
			
			
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "SetData", _m_SetData);
			
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "CurrEffect", _g_get_CurrEffect);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "onClose", _g_get_onClose);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "onClose", _s_set_onClose);
            
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // Attaches __CreateInstance as the constructor; no static members are added before
		    // EndClassRegister.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
	}
}
