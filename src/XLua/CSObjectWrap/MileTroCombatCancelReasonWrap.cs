/*
 * Makes MileTro.CombatCancelReason usable from Lua scripts under xLua. __Register builds an empty
 * instance side for the type and a class table with its four reasons and __CastFrom. __CastFrom
 * takes one script value, a number or one of those four names, and pushes the matching enum value
 * or raises a Lua error. Both methods get the ObjectTranslator for the state they are given, so
 * they work for any state the pool knows.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes MileTro.CombatCancelReason to Lua as named fields plus __CastFrom.
    /// </summary>
    public class MileTroCombatCancelReasonWrap
    {
        public MileTroCombatCancelReasonWrap()
        {
        }
        
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The zero counts here and the null tables in EndObjectRegister mean values of this
            // type expose no fields or methods of their own to Lua.
            Utils.BeginObjectRegister(typeof(MileTro.CombatCancelReason), L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(typeof(MileTro.CombatCancelReason), L, translator, null, null, null, null, null);
            // The count of 5 covers four named reasons plus __CastFrom.
            Utils.BeginClassRegister(typeof(MileTro.CombatCancelReason), L, null, 5, 0, 0);
			
			// -4 is the stack slot of the class table that BeginClassRegister pushed beneath the
			// three helper tables it also left on the stack.
			Utils.RegisterObject(L, translator, -4, "needUpgradeSword", MileTro.CombatCancelReason.needUpgradeSword);
			Utils.RegisterObject(L, translator, -4, "needUpgradeCard", MileTro.CombatCancelReason.needUpgradeCard);
			Utils.RegisterObject(L, translator, -4, "needSlot", MileTro.CombatCancelReason.needSlot);
			Utils.RegisterObject(L, translator, -4, "needDraw", MileTro.CombatCancelReason.needDraw);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(MileTro.CombatCancelReason), L, translator);
        }
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is not checked against the named reasons, so any number becomes a
                // CombatCancelReason value.
                translator.PushMileTroCombatCancelReason(L, (MileTro.CombatCancelReason)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tested one after another in registration order, and only the four
                // registered spellings are accepted.
                if (LuaAPI.xlua_is_eq_str(L, 1, "needUpgradeSword")) {
                    translator.PushMileTroCombatCancelReason(L, MileTro.CombatCancelReason.needUpgradeSword);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "needUpgradeCard")) {
                    translator.PushMileTroCombatCancelReason(L, MileTro.CombatCancelReason.needUpgradeCard);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "needSlot")) {
                    translator.PushMileTroCombatCancelReason(L, MileTro.CombatCancelReason.needSlot);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "needDraw")) {
                    translator.PushMileTroCombatCancelReason(L, MileTro.CombatCancelReason.needDraw);
            	} else {
                    return LuaAPI.luaL_error(L, "invalid string for MileTro.CombatCancelReason!");
                }
            }
            else
            {
                // nil, booleans, tables and every other non-number, non-string value end here with
                // a Lua error instead of a result.
                return LuaAPI.luaL_error(L, "invalid lua type for MileTro.CombatCancelReason! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
    }
}
