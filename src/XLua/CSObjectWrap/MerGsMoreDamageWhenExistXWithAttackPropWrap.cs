/*
 * Lets Lua create and use Ixvera.Gs.MoreDamageWhenExistXWithAttackProp. Registration puts
 * CheckTrigger and GetDamageAmp on the instance side and a constructor taking no arguments on the
 * class side. A script builds an object, then calls obj:CheckTrigger() for a boolean or
 * obj:GetDamageAmp(d) for a Float. Each wrapper resolves the translator for the state, casts stack
 * slot 1 to the wrapped type, and converts any C# exception into a Lua error.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
	using Ixvera.Gs;
	using Swift;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
	
    public class MerGsMoreDamageWhenExistXWithAttackPropWrap 
    {
        public MerGsMoreDamageWhenExistXWithAttackPropWrap()
        {
        }
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Ixvera.Gs.MoreDamageWhenExistXWithAttackProp);
            // Two instance methods are declared here, one for each RegisterFunc below; the zeros
            // mean no metamethods, getters or setters.
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 2, 0, 0, -1);
			Utils.RegisterFunc(L, Utils.METHOD_IDX, "CheckTrigger", _m_CheckTrigger);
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
                // The class table occupies slot 1 when called, so only a call with no arguments
                // reaches the constructor; any other count falls through to the error message.
                int num = LuaDLL.Lua.lua_gettop(L);
                if (num == 1)
                {
                    Ixvera.Gs.MoreDamageWhenExistXWithAttackProp moreDamageWhenExistXWithAttackProp = new Ixvera.Gs.MoreDamageWhenExistXWithAttackProp();
                    objectTranslator.Push(L, moreDamageWhenExistXWithAttackProp);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.MoreDamageWhenExistXWithAttackProp constructor!");
        }
		
		
		[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_CheckTrigger(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
				// Slot 1 must be the object the method was called on with colon syntax. Nothing
				// checks how many arguments follow it.
				Ixvera.Gs.MoreDamageWhenExistXWithAttackProp gen_to_be_invoked = (Ixvera.Gs.MoreDamageWhenExistXWithAttackProp)objectTranslator.FastGetCSObj(L, 1);
                
                {
                    
                    bool gen_ret = gen_to_be_invoked.CheckTrigger(  );
                    // Pushes one boolean and reports one return value, so a Lua caller gets true
                    // or false directly.
                    LuaDLL.Lua.lua_pushboolean(L, gen_ret);
                    
                    return 1;
                }
                
            }
            catch(Exception gen_e) {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + gen_e);
            }
        }
        [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
        private static int _m_GetDamageAmp(IntPtr L)
        {
            try
            {
                ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
				Ixvera.Gs.MoreDamageWhenExistXWithAttackProp gen_to_be_invoked = (Ixvera.Gs.MoreDamageWhenExistXWithAttackProp)objectTranslator.FastGetCSObj(L, 1);
                
                {
                    // The second stack slot is converted to Swift.Lib.Dbase without a prior
                    // Assignable test, unlike overloaded wrappers that check types before
                    // converting.
                    Swift.Lib.Dbase __cs_param_d = (Swift.Lib.Dbase)objectTranslator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
                    
                    Float gen_ret = gen_to_be_invoked.GetDamageAmp( __cs_param_d );
                    // Float is pushed as a translated object, so Lua receives whatever
                    // representation the translator uses for that type.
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
