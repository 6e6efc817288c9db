/*
 * Binds the GestureType enum into xLua's Lua environment. __Register creates an instance side with
 * no members, then adds nine named values (Tap through Acquisition) and a __CastFrom function to
 * the class table. From Lua, the named values are read as fields of the class. __CastFrom converts
 * its first argument, a number or a member name, into a GestureType and pushes it. A name outside
 * the nine, or an argument of any other Lua type, raises a Lua error.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
using lua_CSFunction = XLua.LuaDLL.lua_CSFunction;
namespace XLua.CSObjectWrap
{
    public class HedgehogTeamEasyTouchEasyTouchGestureTypeWrap
    {
        public static void __Register(RealStatePtr L)
        {
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			// No instance methods, fields or metamethods are registered, so GestureType values in
			// Lua can be compared or passed back to C# but expose no members.
			Utils.BeginObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType), L, translator, 0, 0, 0, 0, -1);
			Utils.EndObjectRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType), L, translator, null, null,
			    null, null, null);

            // The 10 matches the entries added below: nine enum values plus __CastFrom. Each
            // RegisterObject uses index -4 relative to the stack top, so this order of calls must
            // stay unbroken up to EndClassRegister.
            Utils.BeginClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType), L, null, 10, 0, 0);
			Utils.RegisterObject(L, translator, -4, "Tap", HedgehogTeam.EasyTouch.EasyTouch.GestureType.Tap);
			Utils.RegisterObject(L, translator, -4, "Drag", HedgehogTeam.EasyTouch.EasyTouch.GestureType.Drag);
			Utils.RegisterObject(L, translator, -4, "Swipe", HedgehogTeam.EasyTouch.EasyTouch.GestureType.Swipe);
			Utils.RegisterObject(L, translator, -4, "None", HedgehogTeam.EasyTouch.EasyTouch.GestureType.None);
			Utils.RegisterObject(L, translator, -4, "LongTap", HedgehogTeam.EasyTouch.EasyTouch.GestureType.LongTap);
			Utils.RegisterObject(L, translator, -4, "Pinch", HedgehogTeam.EasyTouch.EasyTouch.GestureType.Pinch);
			Utils.RegisterObject(L, translator, -4, "Twist", HedgehogTeam.EasyTouch.EasyTouch.GestureType.Twist);
			Utils.RegisterObject(L, translator, -4, "Cancel", HedgehogTeam.EasyTouch.EasyTouch.GestureType.Cancel);
			Utils.RegisterObject(L, translator, -4, "Acquisition", HedgehogTeam.EasyTouch.EasyTouch.GestureType.Acquisition);
			
			Utils.RegisterFunc(L, -4, "__CastFrom", __CastFrom);
            
			Utils.EndClassRegister(typeof(HedgehogTeam.EasyTouch.EasyTouch.GestureType), L, translator);
        }
		
		/// <summary>
		/// The attribute marks this method as callable from native Lua code, which ahead-of-time
		/// compiled builds need in order to generate a reverse callback.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(lua_CSFunction))]
        private static int __CastFrom(RealStatePtr L)
        {
		    ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
		    LuaTypes lua_type = LuaAPI.lua_type(L, 1);
		    if(lua_type == LuaTypes.LUA_TNUMBER)
            {
				// A numeric argument is cast directly, so any integer, whether or not a member has
				// that value, is pushed as a GestureType.
				translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, (HedgehogTeam.EasyTouch.EasyTouch.GestureType)LuaAPI.xlua_tointeger(L, 1));
			}
		    else if(lua_type == LuaTypes.LUA_TSTRING)
            {
				// Names are tested one after another in the same order as they are registered, and
				// the first match is pushed. For example, the string "Pinch" fails the first five
				// tests and matches the sixth.
				if (LuaAPI.xlua_is_eq_str(L, 1, "Tap"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Tap);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Drag"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Drag);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Swipe"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Swipe);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "None"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.None);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "LongTap"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.LongTap);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Pinch"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Pinch);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Twist"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Twist);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Cancel"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Cancel);
				}
				else if (LuaAPI.xlua_is_eq_str(L, 1, "Acquisition"))
				{
					translator.PushHedgehogTeamEasyTouchEasyTouchGestureType(L, HedgehogTeam.EasyTouch.EasyTouch.GestureType.Acquisition);
				}
				else
				{
					// Strings that match none of the nine names end here, for example an empty
					// string or a name in a different letter case.
					return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.EasyTouch.GestureType!");
				}
			}
			else
            {
                return LuaAPI.luaL_error(L, "invalid lua type for HedgehogTeam.EasyTouch.EasyTouch.GestureType! Expect number or string, got + " + lua_type);
            }
            // One value is left on the Lua stack on every successful path, so 1 is returned as the
            // result count.
            return 1;
        }
    }
}
