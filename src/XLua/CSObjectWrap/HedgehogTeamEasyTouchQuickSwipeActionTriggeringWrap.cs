/*
 * Binds the QuickSwipe ActionTriggering enum for Lua. Its values InProgress and End and a
 * __CastFrom converter are placed in a class table. __CastFrom converts a number, by casting, or
 * one of the two names into the enum and pushes it through the translator of the calling state,
 * and it raises a Lua error for other input.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class HedgehogTeamEasyTouchQuickSwipeActionTriggeringWrap 
    {
		
		public static void __Register(RealStatePtr L)
        {
			// The translator matched to this state pointer pushes the values registered below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering);
			// No instance members are exposed, since every count is zero and EndObjectRegister
			// gets nulls.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 3 counts InProgress, End and __CastFrom, the registrations made before
		    // EndClassRegister. The null creator gives no constructor.
		    Utils.BeginClassRegister(type, L, null, 3, 0, 0);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "InProgress", HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering.InProgress);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "End", HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering.End);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute marks the method as a native Lua callback for ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The cast does not check the integer against the two named members.
                translator.PushHedgehogTeamEasyTouchQuickSwipeActionTriggering(L, (HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The name must equal InProgress or End exactly.
                if(LuaAPI.xlua_is_eq_str(L, 1, "InProgress"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeActionTriggering(L, HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering.InProgress);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "End"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeActionTriggering(L, HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering.End);
                }
                else
                {
                    // Other strings raise a Lua error.
                    return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering!");
                }
            }
            else
            {
                // Any argument that is neither a number nor a string raises a Lua error reporting
                // its type.
                return LuaAPI.luaL_error(L,  "invalid lua type for HedgehogTeam.EasyTouch.QuickSwipe.ActionTriggering! Expect number or string, got + " + lua_type);
            }
            // Returns one value, the enum pushed above.
            return 1;
        }
    }
}
