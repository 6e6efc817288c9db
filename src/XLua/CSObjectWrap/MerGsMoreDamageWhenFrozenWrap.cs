/*
 * Exposes Ixvera.Gs.MoreDamageWhenFrozen to Lua with one instance method, GetDamageAmp, and a
 * constructor that takes no arguments. GetDamageAmp reads the receiver and one Swift.Lib.Dbase
 * argument, calls the C# method and pushes its Float result. Exceptions in either wrapper are
 * reported to Lua as errors.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
	using Ixvera.Gs;
	using Swift;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
	
    public class MerGsMoreDamageWhenFrozenWrap 
    {
        public MerGsMoreDamageWhenFrozenWrap()
        {
        }
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Ixvera.Gs.MoreDamageWhenFrozen);
            // The method count 1 matches the single RegisterFunc call before EndObjectRegister.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 1, 0, 0, -1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "GetDamageAmp", _m_GetDamageAmp);
            Utils.EndObjectRegister(type, L, objectTranslator, null, null, null, null, null);
            Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
            Utils.EndClassRegister(type, L, objectTranslator);
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int __CreateInstance(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
                int num = LuaDLL.Lua.lua_gettop(L);
                // Only the class table is on the stack for a no-argument call, so this count is
                // the one accepted case.
                if (num == 1)
                {
                    Ixvera.Gs.MoreDamageWhenFrozen moreDamageWhenFrozen = new Ixvera.Gs.MoreDamageWhenFrozen();
                    objectTranslator.Push(L, moreDamageWhenFrozen);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.MoreDamageWhenFrozen constructor!");
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_GetDamageAmp(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
				// Slot 1 is the object from a colon call, obj:GetDamageAmp(d). A receiver of the
				// wrong kind throws, and the catch below reports it.
				Ixvera.Gs.MoreDamageWhenFrozen gen_to_be_invoked = (Ixvera.Gs.MoreDamageWhenFrozen)objectTranslator.FastGetCSObj(L, 1);
                
                {
                    // The Dbase argument in slot 2 is converted without a type test, and the
                    // argument count is never checked.
                    Swift.Lib.Dbase __cs_param_d = (Swift.Lib.Dbase)objectTranslator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    
                    Float gen_ret = gen_to_be_invoked.GetDamageAmp( __cs_param_d );
                    // One value, the Float from the C# call, is pushed through the translator.
                    objectTranslator.Push(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
		
		
    }
}
