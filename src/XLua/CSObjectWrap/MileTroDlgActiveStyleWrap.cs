/*
 * Makes MileTro.DlgActiveStyle usable from Lua scripts under xLua. __Register fills the state's
 * class table for the type with SetActive, CanvasGroup and __CastFrom, and it gives instances no
 * members. When a script calls __CastFrom with one argument, the number or name is turned into the
 * enum and pushed back as the single result.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes MileTro.DlgActiveStyle to Lua as named fields plus a __CastFrom converter.
    /// </summary>
    public class MileTroDlgActiveStyleWrap
    {
        public MileTroDlgActiveStyleWrap()
        {
        }
        
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(MileTro.DlgActiveStyle), L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(typeof(MileTro.DlgActiveStyle), L, translator, null, null, null, null, null);
            // The count of 3 equals the two styles plus __CastFrom.
            Utils.BeginClassRegister(typeof(MileTro.DlgActiveStyle), L, null, 3, 0, 0);
			
			Utils.RegisterObject(L, translator, -4, "SetActive", MileTro.DlgActiveStyle.SetActive);
			Utils.RegisterObject(L, translator, -4, "CanvasGroup", MileTro.DlgActiveStyle.CanvasGroup);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(MileTro.DlgActiveStyle), L, translator);
        }
		
        /// <summary>
        /// Lua calls this function from native code, and this attribute lets it be used as a
        /// callback on ahead-of-time compiled platforms.
        /// </summary>
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // A number is cast without a range check, so a value outside the two styles is
                // still pushed.
                translator.PushMileTroDlgActiveStyle(L, (MileTro.DlgActiveStyle)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                if (LuaAPI.xlua_is_eq_str(L, 1, "SetActive")) {
                    translator.PushMileTroDlgActiveStyle(L, MileTro.DlgActiveStyle.SetActive);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "CanvasGroup")) {
                    translator.PushMileTroDlgActiveStyle(L, MileTro.DlgActiveStyle.CanvasGroup);
            	} else {
                    return LuaAPI.luaL_error(L, "invalid string for MileTro.DlgActiveStyle!");
                }
            }
            else
            {
                // Only a Lua number or string is accepted. A nil, a table or a userdata, including
                // a DlgActiveStyle value that is already pushed, raises this error.
                return LuaAPI.luaL_error(L, "invalid lua type for MileTro.DlgActiveStyle! Expect number or string, got + " + lua_type);
            }
            
            return 1;
        }
    }
}
