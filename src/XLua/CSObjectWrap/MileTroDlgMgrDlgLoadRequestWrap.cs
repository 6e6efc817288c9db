/*
 * Exposes the nested type MileTro.DlgMgr.DlgLoadRequest to Lua through XLua as a type with a
 * no-argument constructor and two read-write fields. The fields are dlg, a UnityEngine.GameObject,
 * and request, a MileTro.LoadRequest. __Register wires the getters and setters onto the instance
 * metatable and the constructor onto the class table. Each callback finds the ObjectTranslator for
 * the Lua state, takes the instance from slot 1 and any new value from slot 2, and converts C#
 * exceptions into Lua errors.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;

namespace XLua.CSObjectWrap
{
    public class MileTroDlgMgrDlgLoadRequestWrap 
    {
	    public static void __Register(IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.DlgMgr.DlgLoadRequest);
			// The counts describe two getters and two setters, matching the four RegisterFunc
			// calls below, with no methods or metamethods.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 2, 2);
			
			Utils.RegisterFunc(L, Utils.GETTER_IDX, "dlg", _g_get_dlg);
            Utils.RegisterFunc(L, Utils.GETTER_IDX, "request", _g_get_request);
			
			Utils.RegisterFunc(L, Utils.SETTER_IDX, "dlg", _s_set_dlg);
            Utils.RegisterFunc(L, Utils.SETTER_IDX, "request", _s_set_request);
            
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // Only the constructor is attached to the class table; there are no static fields or
		    // functions.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
            
			
			Utils.EndClassRegister(type, L, translator);
        }

        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(IntPtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // Exactly one stack slot means a call with no arguments, because the called class
                // table occupies slot 1.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.DlgMgr.DlgLoadRequest gen_ret = new MileTro.DlgMgr.DlgLoadRequest();
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.DlgMgr.DlgLoadRequest constructor!");
            
        }
        
		
        
		
        
        
        
        
        
        
        
		
        
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_dlg(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DlgMgr.DlgLoadRequest gen_to_be_invoked = (MileTro.DlgMgr.DlgLoadRequest)translator.FastGetCSObj(L, 1);
                // Object-typed fields are pushed through the translator rather than with a
                // primitive push, so Lua receives a handle it can later pass back to C#.
                translator.Push(L, gen_to_be_invoked.dlg);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _g_get_request(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DlgMgr.DlgLoadRequest gen_to_be_invoked = (MileTro.DlgMgr.DlgLoadRequest)translator.FastGetCSObj(L, 1);
                // request is pushed the same way, as a MileTro.LoadRequest handle.
                translator.Push(L, gen_to_be_invoked.request);
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 1;
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_dlg(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DlgMgr.DlgLoadRequest gen_to_be_invoked = (MileTro.DlgMgr.DlgLoadRequest)translator.FastGetCSObj(L, 1);
                // The translator converts slot 2 to the field's type, UnityEngine.GameObject, and
                // the result is assigned directly with no further checks.
                gen_to_be_invoked.dlg = (UnityEngine.GameObject)translator.GetObject(L, 2, typeof(UnityEngine.GameObject));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return 0;
        }
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _s_set_request(RealStatePtr L)
        {
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			    MileTro.DlgMgr.DlgLoadRequest gen_to_be_invoked = (MileTro.DlgMgr.DlgLoadRequest)translator.FastGetCSObj(L, 1);
                // The same conversion is applied for request, typed as MileTro.LoadRequest. dlg
                // and request are set independently, so nothing here keeps the two consistent with
                // each other.
                gen_to_be_invoked.request = (MileTro.LoadRequest)translator.GetObject(L, 2, typeof(MileTro.LoadRequest));
            } catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            // Setters leave no results on the Lua stack.
            return 0;
        }
        
		
		
		
		
    }
}
