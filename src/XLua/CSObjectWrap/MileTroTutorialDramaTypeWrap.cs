/*
 * Makes MileTro.TutorialDramaType usable from Lua scripts under xLua. __Register is called with a
 * Lua state. It gives the type an empty instance side, then a class table holding all fifteen step
 * kinds, from Talk through Scroll, together with __CastFrom. Scripts call __CastFrom with a number
 * or one of those fifteen names. It pushes a TutorialDramaType through that state's translator as
 * its single result, or raises a Lua error for any other input. Adding a value to the enum means
 * adding a RegisterObject call, a branch in __CastFrom and one to the field count.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes MileTro.TutorialDramaType to Lua: each named value becomes a class field, and
    /// __CastFrom turns a script number or name into the enum.
    /// </summary>
    public class MileTroTutorialDramaTypeWrap
    {
        public MileTroTutorialDramaTypeWrap()
        {
        }
        
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The zero counts and the nulls passed to EndObjectRegister give values of this type
            // no members of their own in Lua.
            Utils.BeginObjectRegister(typeof(MileTro.TutorialDramaType), L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(typeof(MileTro.TutorialDramaType), L, translator, null, null, null, null, null);
            // The count 16 is fifteen registered values plus __CastFrom, and it tracks the calls
            // below.
            Utils.BeginClassRegister(typeof(MileTro.TutorialDramaType), L, null, 16, 0, 0);
			
			// Each call stores the enum value under its name in the class table. That table sits
			// at stack slot -4, beneath the three helper tables that BeginClassRegister also
			// pushed.
			Utils.RegisterObject(L, translator, -4, "Talk", MileTro.TutorialDramaType.Talk);
			Utils.RegisterObject(L, translator, -4, "ClickUI", MileTro.TutorialDramaType.ClickUI);
			Utils.RegisterObject(L, translator, -4, "ClickMapFlag", MileTro.TutorialDramaType.ClickMapFlag);
			Utils.RegisterObject(L, translator, -4, "Point", MileTro.TutorialDramaType.Point);
			Utils.RegisterObject(L, translator, -4, "HandleMove", MileTro.TutorialDramaType.HandleMove);
			Utils.RegisterObject(L, translator, -4, "CombineDesc", MileTro.TutorialDramaType.CombineDesc);
			Utils.RegisterObject(L, translator, -4, "WaitTime", MileTro.TutorialDramaType.WaitTime);
			Utils.RegisterObject(L, translator, -4, "WaitDlg", MileTro.TutorialDramaType.WaitDlg);
			Utils.RegisterObject(L, translator, -4, "WaitCtrl", MileTro.TutorialDramaType.WaitCtrl);
			Utils.RegisterObject(L, translator, -4, "SetTop", MileTro.TutorialDramaType.SetTop);
			Utils.RegisterObject(L, translator, -4, "CloseDlg", MileTro.TutorialDramaType.CloseDlg);
			Utils.RegisterObject(L, translator, -4, "Hide", MileTro.TutorialDramaType.Hide);
			Utils.RegisterObject(L, translator, -4, "Area", MileTro.TutorialDramaType.Area);
			Utils.RegisterObject(L, translator, -4, "SetUIPos", MileTro.TutorialDramaType.SetUIPos);
			Utils.RegisterObject(L, translator, -4, "Scroll", MileTro.TutorialDramaType.Scroll);
			// __CastFrom is stored in the same class table as the values, so scripts reach it
			// through the type just as they reach Talk or Scroll.
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(MileTro.TutorialDramaType), L, translator);
        }
		
        /// <summary>
        /// Lets native Lua code call this static method back on ahead-of-time compiled platforms.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            // Only argument 1 is examined, and any further arguments are ignored.
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // Any integer is cast without a check against the fifteen values, so a number with
                // no named value still comes back as a TutorialDramaType.
                translator.PushMileTroTutorialDramaType(L, (MileTro.TutorialDramaType)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Names are tried one at a time in registration order, so "Scroll" takes fifteen
                // comparisons before it matches. A numeric string such as "3" is a Lua string, not
                // a number, so it comes here and fails.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Talk")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.Talk);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "ClickUI")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.ClickUI);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "ClickMapFlag")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.ClickMapFlag);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Point")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.Point);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "HandleMove")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.HandleMove);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "CombineDesc")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.CombineDesc);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "WaitTime")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.WaitTime);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "WaitDlg")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.WaitDlg);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "WaitCtrl")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.WaitCtrl);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "SetTop")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.SetTop);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "CloseDlg")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.CloseDlg);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Hide")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.Hide);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Area")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.Area);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "SetUIPos")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.SetUIPos);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Scroll")) {
                    translator.PushMileTroTutorialDramaType(L, MileTro.TutorialDramaType.Scroll);
            	} else {
                    // A string that matches none of the fifteen names ends here, and nothing is
                    // pushed.
                    return LuaAPI.luaL_error(L, "invalid string for MileTro.TutorialDramaType!");
                }
            }
            else
            {
                // nil, booleans, tables and userdata, including an already pushed
                // TutorialDramaType, all raise this error.
                return LuaAPI.luaL_error(L, "invalid lua type for MileTro.TutorialDramaType! Expect number or string, got + " + lua_type);
            }
            
            // Every path that reaches this line has pushed exactly one TutorialDramaType, which
            // becomes the result of __CastFrom.
            return 1;
        }
    }
}
