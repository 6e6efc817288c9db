/*
 * Makes the nested MileTro.ListViewEx.Direction enum usable from Lua scripts under xLua.
 * __Register must run on a state before scripts can read Left, Right, Up and Down or call
 * __CastFrom there. It builds an empty instance side first, then the class table. __CastFrom reads
 * argument 1 and either pushes a Direction or raises a Lua error, so callers get exactly one value
 * back or an error and nothing else.
 */
using System;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using XLua;

namespace XLua.CSObjectWrap
{
    /// <summary>
    /// Exposes the nested MileTro.ListViewEx.Direction enum to Lua as named fields plus
    /// __CastFrom.
    /// </summary>
    public class MileTroListViewExDirectionWrap
    {
        public MileTroListViewExDirectionWrap()
        {
        }
        
        public static void __Register(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(MileTro.ListViewEx.Direction), L, translator, 0, 0, 0, 0, -1);
            
			Utils.EndObjectRegister(typeof(MileTro.ListViewEx.Direction), L, translator, null, null, null, null, null);
            // 5 class fields: the four directions and __CastFrom.
            Utils.BeginClassRegister(typeof(MileTro.ListViewEx.Direction), L, null, 5, 0, 0);
			
			Utils.RegisterObject(L, translator, -4, "Left", MileTro.ListViewEx.Direction.Left);
			Utils.RegisterObject(L, translator, -4, "Right", MileTro.ListViewEx.Direction.Right);
			Utils.RegisterObject(L, translator, -4, "Up", MileTro.ListViewEx.Direction.Up);
			Utils.RegisterObject(L, translator, -4, "Down", MileTro.ListViewEx.Direction.Down);
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(MileTro.ListViewEx.Direction), L, translator);
        }
		
        [MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer goes straight into the enum without a check, so a number outside the
                // four directions still yields a Direction.
                translator.PushMileTroListViewExDirection(L, (MileTro.ListViewEx.Direction)LuaAPI.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Matching is against the exact registered names, so "left" or "UP" falls through
                // to the error below.
                if (LuaAPI.xlua_is_eq_str(L, 1, "Left")) {
                    translator.PushMileTroListViewExDirection(L, MileTro.ListViewEx.Direction.Left);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Right")) {
                    translator.PushMileTroListViewExDirection(L, MileTro.ListViewEx.Direction.Right);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Up")) {
                    translator.PushMileTroListViewExDirection(L, MileTro.ListViewEx.Direction.Up);
                } else if (LuaAPI.xlua_is_eq_str(L, 1, "Down")) {
                    translator.PushMileTroListViewExDirection(L, MileTro.ListViewEx.Direction.Down);
            	} else {
                    return LuaAPI.luaL_error(L, "invalid string for MileTro.ListViewEx.Direction!");
                }
            }
            else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for MileTro.ListViewEx.Direction! Expect number or string, got + " + lua_type);
            }
            
            // Each branch that does not raise an error has pushed one Direction, and this count
            // tells Lua to return it.
            return 1;
        }
    }
}
