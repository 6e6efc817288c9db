/*
 * Binds MileTro.ParallelNode into Lua through a constructor that takes a combat object and a
 * keyword dictionary, plus the instance methods AddSeq and QuikExecute. __Register puts the two
 * methods in the per-instance method table and the constructor in the class table. Each method
 * callback resolves the translator for the calling state, reads the receiver from stack slot 1 and
 * invokes the member. It returns the number of values it pushed, and any C# exception is raised as
 * a Lua error.
 */
namespace XLua.CSObjectWrap
{
    using System;
	using System.Collections.Generic;
    using XLua.LuaDLL;


    /// <summary>
    /// Exposes MileTro.ParallelNode to Lua with a two-argument constructor and the instance
    /// methods AddSeq and QuikExecute.
    /// </summary>
    public class MileTroParallelNodeWrap 
	{
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // Unlike the method callbacks, the constructor validates its input: it needs
                // exactly two arguments after the class table, each assignable to its parameter
                // type, or it falls through to the argument error below.
                if(__gen_param_count == 3&& translator.Assignable<MileTro.CFCombat>(L, 2)&& translator.Assignable<System.Collections.Generic.Dictionary<string, object>>(L, 3))
                {
                    MileTro.CFCombat _combat = (MileTro.CFCombat)translator.GetObject(L, 2, typeof(MileTro.CFCombat));
                    System.Collections.Generic.Dictionary<string, object> _keyWords = (System.Collections.Generic.Dictionary<string, object>)translator.GetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, object>));
                    
                    // This line is reached only after both checks pass, so the casts from
                    // GetObject match the types already checked.
                    var __gen_ret = new MileTro.ParallelNode(_combat, _keyWords);
                    translator.Push(L, __gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) 
            {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
			
			return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.ParallelNode constructor!");
            
        }
		
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_AddSeq(System.IntPtr L)
        {
		    try {
            
			
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                // The receiver is taken without a type check; a wrong object makes the cast throw,
                // and the catch turns that into a Lua error.
                MileTro.ParallelNode gen_to_be_invoked = (MileTro.ParallelNode)translator.FastGetCSObj(L, 1);
            
			    
                
                {
                    
                    var gen_ret = gen_to_be_invoked.AddSeq(  );
                    // The object AddSeq returns is handed to Lua through the translator, so the
                    // script gets a reference it can keep using.
                    translator.Push(L, gen_ret);
                    
                    
                    
                    return 1;
                }
                
            }
            catch(System.Exception gen_e) 
            {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int _m_QuikExecute(System.IntPtr L)
        {
		    try {
            
			
            
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                MileTro.ParallelNode gen_to_be_invoked = (MileTro.ParallelNode)translator.FastGetCSObj(L, 1);
            
			    
                
                {
                    
                    gen_to_be_invoked.QuikExecute(  );
                    
                    
                    
                    // QuikExecute returns nothing, so zero results are reported.
                    return 0;
                }
                
            }
            catch(System.Exception gen_e) 
            {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        
		
		
		
		
		
		
		

        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.ParallelNode);
			
			// The counts are 0 meta, 2 methods, 0 getters and 0 setters, matching the two
			// registrations that follow.
			Utils.BeginObjectRegister(type, L, translator, 0, 2, 0, 0, -1);
			
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "AddSeq", _m_AddSeq);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "QuikExecute", _m_QuikExecute);
			
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // The class table gets only the constructor; no static members are registered.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
