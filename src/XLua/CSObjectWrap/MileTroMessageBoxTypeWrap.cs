/*
 * Makes MileTro.MessageBoxType usable from Lua scripts under xLua. __Register gives the type an
 * empty instance side and a class table with Tip, Confirm, Input and __CastFrom. __CastFrom turns
 * a script number or one of those names into a MessageBoxType pushed through the state's
 * translator, and it raises a Lua error for any other input.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes MileTro.MessageBoxType to Lua as named fields plus __CastFrom.
    /// </summary>
    public class MileTroMessageBoxTypeWrap
    {
        public MileTroMessageBoxTypeWrap()
        {
        }
        
        public static void __Register(RealStatePtr L)
        {
		    // The translator is looked up per state, so this call depends on the state L already
		    // being known to the pool.
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(MileTro.MessageBoxType), L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(typeof(MileTro.MessageBoxType), L, translator, null, null, null, null, null);
            // 4 is three message box types plus __CastFrom.
            Utils.BeginClassRegister(typeof(MileTro.MessageBoxType), L, null, 4, 0, 0);
			
			Utils.RegisterObject(L, translator, -4, "Tip", MileTro.MessageBoxType.Tip);
			Utils.RegisterObject(L, translator, -4, "Confirm", MileTro.MessageBoxType.Confirm);
			Utils.RegisterObject(L, translator, -4, "Input", MileTro.MessageBoxType.Input);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(MileTro.MessageBoxType), L, translator);
        }
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The number is cast directly, so an integer that matches none of Tip, Confirm or
                // Input is still pushed as a MessageBoxType.
                translator.PushMileTroMessageBoxType(L, (MileTro.MessageBoxType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "Tip")) {
                    translator.PushMileTroMessageBoxType(L, MileTro.MessageBoxType.Tip);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Confirm")) {
                    translator.PushMileTroMessageBoxType(L, MileTro.MessageBoxType.Confirm);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Input")) {
                    translator.PushMileTroMessageBoxType(L, MileTro.MessageBoxType.Input);
            	} else {
                    // A string that spells none of the three names raises an error here, and
                    // nothing is pushed.
                    return LuaAPI.luaL_error(L, "invalid string for MileTro.MessageBoxType!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for MileTro.MessageBoxType! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
    }
}
