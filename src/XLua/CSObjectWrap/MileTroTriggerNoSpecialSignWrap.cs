/*
 * Lets Lua create MileTro.TriggerNoSpecialSign objects and call Init and Run on them. Init takes a
 * string array converted from slot 2. Run packs all arguments after self into an object array and
 * pushes its bool result. Only the constructor is registered on the class table; there are no
 * static members.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;


namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    /// <summary>
    /// Binds MileTro.TriggerNoSpecialSign for Lua with a no-argument constructor and the instance
    /// methods Init and Run.
    /// </summary>
    public class MileTroTriggerNoSpecialSignWrap 
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.TriggerNoSpecialSign);
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Init", _m_Init);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "Run", _m_Run);
			
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);
			
			// With no static getters or setters registered, the class table serves only as the
			// constructor entry.
			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			Utils.EndClassRegister(type, L, translator);
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(RealStatePtr L)
        {
            
            try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			
                // A top of exactly 1 is the class table alone, meaning no constructor arguments.
                // Anything more falls through to the invalid-arguments error.
                if(LuaAPI.lua_gettop(L) == 1)
                {
                    
                    MileTro.TriggerNoSpecialSign gen_ret = new MileTro.TriggerNoSpecialSign();
					translator.Push(L, gen_ret);
				    
                    return 1;
                }
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
            return LuaAPI.luaL_error(L, "invalid arguments to MileTro.TriggerNoSpecialSign constructor!");
            
        }
        
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Init(RealStatePtr L)
        {
		    try {
            
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			MileTro.TriggerNoSpecialSign gen_to_be_invoked = (MileTro.TriggerNoSpecialSign)translator.FastGetCSObj(L, 1);
            
            
            
                {
                    // GetObject converts slot 2 to string[]; slots after it are not read.
                    string[] args = (string[])translator.GetObject(L, 2, typeof(string[]));
                    
                    gen_to_be_invoked.Init( args );
                    
                    
                    
                    return 0;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
        
        [MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        static int _m_Run(RealStatePtr L)
        {
		    try {
            
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			MileTro.TriggerNoSpecialSign gen_to_be_invoked = (MileTro.TriggerNoSpecialSign)translator.FastGetCSObj(L, 1);
            
            
            
                {
                    // Every value from slot 2 to the stack top lands in the array in order. For
                    // example, three arguments after self give a length of 3, and none gives 0.
                    object[] unityParams = translator.GetParams<object>(L, 2);
                    
                        bool gen_ret = gen_to_be_invoked.Run( unityParams );
                        // The bool is pushed as a Lua boolean, and the callback returns 1 for that
                        // one value.
                        LuaAPI.lua_pushboolean(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaAPI.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
    }
}
