/*
 * Exposes the AffectedAxesAction enum to Lua as a class table holding its seven named values and a
 * __CastFrom converter. __Register fills that table for one Lua state. Lua code then either reads
 * a value by name from the table or calls __CastFrom to turn a number or a name string into the
 * enum. Both functions fetch the ObjectTranslator tied to the same state pointer, and the
 * translator pushes every enum value they hand back.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class HedgehogTeamEasyTouchQuickBaseAffectedAxesActionWrap 
    {
		
		public static void __Register(RealStatePtr L)
        {
			// The translator is looked up from the raw state pointer so that the values registered
			// below are pushed by the same converter Lua will later use for this state.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction);
			// All four member counts are zero and EndObjectRegister receives only nulls, so enum
			// instances get no methods, getters or setters through this wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 8 equals the seven named values plus __CastFrom, which are the entries added
		    // before EndClassRegister, so it must change if a value is added or removed. The null
		    // creator gives Lua no constructor for the type.
		    Utils.BeginClassRegister(type, L, null, 8, 0, 0);
			// Each value is stored under its C# name, so a Lua lookup such as X yields the enum
			// member X rather than a plain number.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "X", HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.X);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Y", HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.Y);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Z", HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.Z);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "XY", HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.XY);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "XZ", HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.XZ);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "YZ", HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.YZ);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "XYZ", HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.XYZ);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute marks the method as a native Lua callback, so the C side of Lua can call
		/// this static method under ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is inspected, and any extra arguments are ignored.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast straight to the enum with no range check, so an integer that
                // matches no named value still comes back as an enum value.
                translator.PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(L, (HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each test is an exact string match and the first equal name wins. For example,
                // the string XZ fails the X, Y, Z and XY tests and is pushed at the fifth.
                if(LuaAPI.xlua_is_eq_str(L, 1, "X"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(L, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.X);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Y"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(L, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.Y);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Z"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(L, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.Z);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "XY"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(L, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.XY);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "XZ"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(L, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.XZ);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "YZ"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(L, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.YZ);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "XYZ"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseAffectedAxesAction(L, HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction.XYZ);
                }
                else
                {
                    // A string outside the seven names raises a Lua error instead of pushing a
                    // value.
                    return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction!");
                }
            }
            else
            {
                // Nil, tables, booleans and any other non-number, non-string argument raise a Lua
                // error that includes the received type.
                return LuaAPI.luaL_error(L,  "invalid lua type for HedgehogTeam.EasyTouch.QuickBase.AffectedAxesAction! Expect number or string, got + " + lua_type);
            }
            // One result is reported to Lua: the enum value pushed by one of the branches above.
            return 1;
        }
    }
}
