/*
 * Exposes MileTro.SuspendNode to Lua with a two-argument constructor and a Resume method, both
 * taking a Dictionary<string, object>. __Register must run for a Lua state first. The constructor
 * checks argument count and types before converting anything, while Resume converts its argument
 * directly. Any exception becomes a Lua error.
 */
using System;
using XLua;
using System.Collections.Generic;
using LuaAPI = XLua.LuaDLL.Lua;


namespace XLua.CSObjectWrap
{
    public class MileTroSuspendNodeWrap
    {
        public MileTroSuspendNodeWrap() {
        }
        public static void __Register(IntPtr L) {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            System.Type type = typeof(MileTro.SuspendNode);
            // One instance method and no getters or setters, matching the single registration
            // below.
            Utils.BeginObjectRegister(type, L, translator, 0, 1, 0, 0, -1);
            Utils.RegisterFunc(L, Utils.METHOD_IDX, "Resume", _m_Resume);
            
            Utils.EndObjectRegister(type, L, translator, null, null, 
                null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            
            Utils.EndClassRegister(type, L, translator);
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int __CreateInstance(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // A call like SuspendNode(combat, dic) leaves three stack values: the class plus
                // two arguments. Slot 2 must be assignable to CFCombat and slot 3 to
                // Dictionary<string, object>. Any other shape falls through to the "invalid
                // arguments" error.
                if(LuaAPI.lua_gettop(L) == 3 && translator.Assignable<MileTro.CFCombat>(L, 2) && translator.Assignable<System.Collections.Generic.Dictionary<string, object>>(L, 3)) 
                {
                    MileTro.CFCombat _combat = (MileTro.CFCombat)translator.GetObject(L, 2, typeof(MileTro.CFCombat));
                    // Conversion happens only after both Assignable checks have passed, so these
                    // casts receive the types that were tested.
                    System.Collections.Generic.Dictionary<string, object> _dic = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
                    MileTro.SuspendNode gen_ret = new MileTro.SuspendNode(_combat, _dic);
                    translator.Push(L, gen_ret);
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.SuspendNode constructor!");
        }
        
        [MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        private static int _m_Resume(IntPtr L) {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.SuspendNode gen_to_be_invoked = (MileTro.SuspendNode)translator.FastGetCSObj(L, 1);
                {
                    // Resume converts slot 2 with GetObject without first testing it with
                    // Assignable, unlike the constructor.
                    System.Collections.Generic.Dictionary<string, object> _dic = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 2, typeof(System.Collections.Generic.Dictionary<string, object>));
                    
                    gen_to_be_invoked.Resume( _dic );
                    
                    
                    
                    // Resume pushes nothing, so Lua gets no result.
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
