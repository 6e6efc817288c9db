/*
 * Makes Ixvera.Gs.MoreComboWhenAttack creatable from Lua, and nothing more. __Register gives its
 * instances an empty metatable with no methods, getters or setters, and sets __CreateInstance as
 * the class table's constructor. A Lua call on the class with no arguments builds a new instance
 * and pushes it back to the script.
 */
namespace XLua.CSObjectWrap
{
    using System;
    using XLua;
    using LuaCSFunction = XLua.LuaDLL.lua_CSFunction;
	
    public class MerGsMoreComboWhenAttackWrap 
    {
        public MerGsMoreComboWhenAttackWrap()
        {
        }
        public static void __Register(IntPtr L)
        {
            ObjectTranslator objectTranslator = ObjectTranslatorPool.Instance.Find(L);
            Type type = typeof(Ixvera.Gs.MoreComboWhenAttack);
            Utils.BeginObjectRegister(type, L, objectTranslator, 0, 0, 0, 0, -1);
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
                // When Lua calls the class table, that table sits at stack index 1. A top of
                // exactly 1 therefore means the script passed no arguments; any argument raises
                // the count, and the call ends in the error at the bottom.
                if (num == 1)
                {
                    Ixvera.Gs.MoreComboWhenAttack moreComboWhenAttack = new Ixvera.Gs.MoreComboWhenAttack();
                    objectTranslator.Push(L, moreComboWhenAttack);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                return LuaDLL.Lua.luaL_error(L, "c# exception:" + ex);
            }
            return LuaDLL.Lua.luaL_error(L, "invalid arguments to Mer.Gs.MoreComboWhenAttack constructor!");
        }
    }
}
