/*
 * Exposes the QuickBase.GameObjectType enum to Lua through xLua. Registration gives the type no
 * instance members and puts the four named values Auto, Obj_3D, Obj_2D and UI, plus a __CastFrom
 * function, on its class table. __CastFrom accepts a Lua number, cast straight to the enum, or one
 * of the four names. It raises a Lua error for any other string or type.
 */
using System;
using XLua;

namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchQuickBaseGameObjectTypeWrap 
    {
        public static void __Register(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickBase.GameObjectType), L, translator, 0, 0, 0, 0, -1);
            Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.QuickBase.GameObjectType), L, translator, null, null, null, null, null);
            
            // The 5 counts the four RegisterObject calls plus the RegisterFunc for __CastFrom.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.QuickBase.GameObjectType), L, null, 5, 0, 0);
            
            // Each value is stored under the C# member name, so Lua code uses the same identifier
            // as C#, for example Obj_3D.
            Utils.RegisterObject(L, translator, -4, "Auto", HedgehogTeam.EasyTouch.QuickBase.GameObjectType.Auto);
            Utils.RegisterObject(L, translator, -4, "Obj_3D", HedgehogTeam.EasyTouch.QuickBase.GameObjectType.Obj_3D);
            Utils.RegisterObject(L, translator, -4, "Obj_2D", HedgehogTeam.EasyTouch.QuickBase.GameObjectType.Obj_2D);
            Utils.RegisterObject(L, translator, -4, "UI", HedgehogTeam.EasyTouch.QuickBase.GameObjectType.UI);
            
            Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
            Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.QuickBase.GameObjectType), L, translator);
        }
		
		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
        private static int __CastFrom(System.IntPtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			LuaTypes lua_type = LuaDLL.Lua.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // There is no range check: a number matching no member still yields a
                // GameObjectType holding that integer.
                translator.PushHedgehogTeamEasyTouchQuickBaseGameObjectType(L, (HedgehogTeam.EasyTouch.QuickBase.GameObjectType)LuaDLL.Lua.xlua_tointeger(L, 1));
            }
            else if(lua_type == LuaTypes.LUA_TSTRING)
            {
                // Strings are compared in the order Auto, Obj_3D, Obj_2D, UI; "Obj_2D" fails two
                // tests before it matches on the third.
                if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Auto"))
                {
				    translator.PushHedgehogTeamEasyTouchQuickBaseGameObjectType(L, HedgehogTeam.EasyTouch.QuickBase.GameObjectType.Auto);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Obj_3D"))
                {
				    translator.PushHedgehogTeamEasyTouchQuickBaseGameObjectType(L, HedgehogTeam.EasyTouch.QuickBase.GameObjectType.Obj_3D);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "Obj_2D"))
                {
				    translator.PushHedgehogTeamEasyTouchQuickBaseGameObjectType(L, HedgehogTeam.EasyTouch.QuickBase.GameObjectType.Obj_2D);
                }
                
                else if(LuaDLL.Lua.xlua_is_eq_str(L, 1, "UI"))
                {
				    translator.PushHedgehogTeamEasyTouchQuickBaseGameObjectType(L, HedgehogTeam.EasyTouch.QuickBase.GameObjectType.UI);
                }
                
                else
                {
                    // A string outside the four names pushes nothing and is reported as a Lua
                    // error.
                    return LuaDLL.Lua.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickBase.GameObjectType!");
                }
            }
            else
            {
                // Reached for nil, booleans, tables and every other argument that is neither a
                // number nor a string.
                return LuaDLL.Lua.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.QuickBase.GameObjectType! Expect number or string, got + " + lua_type);
            }
            return 1;
        }
	}
}
