/*
 * Exposes two enums, AttackType and PropertyType, to Lua through xLua. Each wrapper's __Register
 * looks up the object translator for the given Lua state, registers the enum type with no instance
 * members, and publishes its named values as class-level constants. It also publishes a __CastFrom
 * function that lets Lua scripts turn a number or a member name into the matching enum value,
 * which the translator pushes back onto the Lua stack. Both wrappers follow identical steps and
 * differ only in the enum and the names they handle.
 */
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class MerCommonAttackTypeWrap 
    {
        private static XLua.LuaDLL.lua_CSFunction __CastFromFunc = null;
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The object-side registration passes zero counts and null handlers, so values of this
            // enum carry no instance methods or fields, and members are exposed only through the
            // class-level calls that follow.
            Utils.BeginObjectRegister(typeof(Ixvera.Common.AttackType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(Ixvera.Common.AttackType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(Ixvera.Common.AttackType), L, null, 4, 0, 0);
            // Each name is the field Lua code reads on the class table, so reading Normal there
            // yields AttackType.Normal.
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Normal", Ixvera.Common.AttackType.Normal);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Skill", Ixvera.Common.AttackType.Skill);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Lightning", Ixvera.Common.AttackType.Lightning);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(Ixvera.Common.AttackType), L, translator);
        }
        
        
        /// <summary>
        /// Reads argument 1 of the Lua call. A number is cast straight to the enum, a string is
        /// matched against the three member names, and anything else raises a Lua error. On success
        /// the pushed enum is the only result, and returning 1 tells Lua there is one value.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer cast is unchecked, so a number with no named member, such as 7,
                // still produces (AttackType)7 rather than an error.
                translator.PushMerCommonAttackType(L, (Ixvera.Common.AttackType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Only the three listed names are accepted; any other string reaches the error
                // branch.
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Normal"))
                {
                    translator.PushMerCommonAttackType(L, Ixvera.Common.AttackType.Normal);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Skill"))
                {
                    translator.PushMerCommonAttackType(L, Ixvera.Common.AttackType.Skill);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Lightning"))
                {
                    translator.PushMerCommonAttackType(L, Ixvera.Common.AttackType.Lightning);
                }
                else
                {
                    // luaL_error raises a Lua error and does not return normally, so this return
                    // only satisfies the C# signature.
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for Mer.Common.AttackType!");
                }
            }
            else
            {
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for Mer.Common.AttackType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
    }
    
    /// <summary>
    /// Applies the same registration and conversion scheme as the AttackType wrapper, here to
    /// PropertyType with the members None, Fire and Ice.
    /// </summary>
    public class MerCommonPropertyTypeWrap 
    {
        private static XLua.LuaDLL.lua_CSFunction __CastFromFunc = null;
        
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(Ixvera.Common.PropertyType), L, translator, 0, 0, 0, 0);
            Utils.EndObjectRegister(typeof(Ixvera.Common.PropertyType), L, translator, null, null, null, null, null);
            Utils.BeginClassRegister(typeof(Ixvera.Common.PropertyType), L, null, 4, 0, 0);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", Ixvera.Common.PropertyType.None);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Fire", Ixvera.Common.PropertyType.Fire);
            Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Ice", Ixvera.Common.PropertyType.Ice);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
            Utils.EndClassRegister(typeof(Ixvera.Common.PropertyType), L, translator);
        }
        
        
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = XLua.LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // As with AttackType, any integer is accepted, and a number outside the named
                // members yields an unnamed PropertyType value instead of an error.
                translator.PushMerCommonPropertyType(L, (Ixvera.Common.PropertyType)XLua.LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushMerCommonPropertyType(L, Ixvera.Common.PropertyType.None);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Fire"))
                {
                    translator.PushMerCommonPropertyType(L, Ixvera.Common.PropertyType.Fire);
                }
                else if (XLua.LuaDLL.Lua.xlua_is_eq_str(L, 1, "Ice"))
                {
                    translator.PushMerCommonPropertyType(L, Ixvera.Common.PropertyType.Ice);
                }
                else
                {
                    return XLua.LuaDLL.Lua.luaL_error(L, "invalid string for Mer.Common.PropertyType!");
                }
            }
            else
            {
                // Other Lua types, such as tables, booleans or nil, end up here, and the message
                // includes the LuaTypes name of the argument passed.
                return XLua.LuaDLL.Lua.luaL_error(L, "invalid lua type for Mer.Common.PropertyType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
    }
    
}
