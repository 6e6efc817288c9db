/*
 * Registers MileTro.PassEventTriggerListener.PassPointerEvent with Lua so scripts can create one
 * with no arguments and get it back as an object reference. No methods, getters or setters are
 * added, and construction follows the same translator and error pattern as the other wrappers.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua.LuaDLL;


    /// <summary>
    /// Exposes only a no-argument constructor for
    /// MileTro.PassEventTriggerListener.PassPointerEvent.
    /// </summary>
    public class MileTroPassEventTriggerListenerPassPointerEventWrap 
	{
		[MonoPInvokeCallbackAttribute(typeof(LuaDLL.lua_CSFunction))]
        static int __CreateInstance(System.IntPtr L)
        {
            
		    try {
                ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
                int __gen_param_count = LuaDLL.Lua.lua_gettop(L);
            
                // With no arguments given, only the class table is on the stack; any extra
                // argument leads to the invalid-arguments error.
                if(__gen_param_count == 1)
                {
				
                    var __gen_ret = new MileTro.PassEventTriggerListener.PassPointerEvent();
                    translator.Push(L, __gen_ret);
                    return 1;
                }
                
            }
            catch(System.Exception __gen_e) 
            {
				return LuaDLL.Lua.luaL_error(L, "c# exception:" + __gen_e);
            }
			
			return LuaDLL.Lua.luaL_error(L, "invalid arguments to MileTro.PassEventTriggerListener.PassPointerEvent constructor!");
            
        }
		
		
		
		
		
		
		
		
		
		
		
		

        public static void __Register(System.IntPtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(MileTro.PassEventTriggerListener.PassPointerEvent);
			
			// All member counts are zero because nothing is registered between this call and
			// EndObjectRegister.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0, -1);
			
			
			
			
			
			
			
			Utils.EndObjectRegister(type, L, translator, null, null, 
			    null, null, null);

		    // The constructor is the only class-level entry.
		    Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			
			
			
			
			Utils.EndClassRegister(type, L, translator);
        }
    }
}
