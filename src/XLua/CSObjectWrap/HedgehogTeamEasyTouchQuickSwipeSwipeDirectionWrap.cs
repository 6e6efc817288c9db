/*
 * Exposes the QuickSwipe SwipeDirection enum to Lua. __Register builds a class table with thirteen
 * named directions, from Vertical through All, plus a __CastFrom converter, and it registers no
 * instance members. __CastFrom accepts a number, which is cast straight to the enum, or one of the
 * thirteen names, which are checked one by one in a chain of exact comparisons. The chosen value
 * is pushed through the ObjectTranslator found for the calling Lua state, the same lookup
 * __Register uses, and any other input raises a Lua error.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class HedgehogTeamEasyTouchQuickSwipeSwipeDirectionWrap 
    {
		
		public static void __Register(RealStatePtr L)
        {
			// The translator is fetched for this specific state pointer and pushes every direction
			// stored into the class table below.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection);
			// All instance counts are zero and EndObjectRegister receives only nulls, so a
			// SwipeDirection value in Lua carries no methods, getters or setters from this
			// wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 14 equals thirteen named directions plus __CastFrom, which are the entries added
		    // before EndClassRegister, so adding or removing a direction means changing this
		    // number too. The null creator means Lua cannot construct the type.
		    Utils.BeginClassRegister(type, L, null, 14, 0, 0);
			// Each direction is stored under its exact C# name, so Lua code writes fields such as
			// UpRight or DiagonalLeft with the same spelling.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Vertical", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Vertical);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Horizontal", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Horizontal);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DiagonalRight", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.DiagonalRight);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DiagonalLeft", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.DiagonalLeft);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Up", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Up);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UpRight", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.UpRight);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Right", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Right);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DownRight", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.DownRight);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Down", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Down);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "DownLeft", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.DownLeft);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Left", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Left);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "UpLeft", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.UpLeft);
			// All is registered last among the values but is an ordinary entry like the others.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "All", HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.All);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute lets the native Lua runtime call this static method as a C function, which
		/// ahead-of-time compilation needs.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // Only argument 1 is examined, and its Lua type selects the conversion path.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without any range check, so a number that matches no named
                // direction is still pushed as a SwipeDirection.
                translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, (HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // Each test is an exact string comparison, so a short name such as Up does not
                // capture UpRight or UpLeft, and the order of branches never changes which value
                // is chosen. It only decides how many comparisons run: Vertical takes one, while
                // All takes thirteen.
                if(LuaAPI.xlua_is_eq_str(L, 1, "Vertical"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Vertical);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Horizontal"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Horizontal);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "DiagonalRight"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.DiagonalRight);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "DiagonalLeft"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.DiagonalLeft);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Up"))
                {
                    // Up is tested before UpRight, but because the match is exact, the string
                    // UpRight fails this test and is caught by the next branch.
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Up);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "UpRight"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.UpRight);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Right"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Right);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "DownRight"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.DownRight);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Down"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Down);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "DownLeft"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.DownLeft);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Left"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.Left);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "UpLeft"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.UpLeft);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "All"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickSwipeSwipeDirection(L, HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection.All);
                }
                else
                {
                    // A string that equals none of the thirteen names, including a name that
                    // differs only partly, raises a Lua error rather than pushing a value.
                    return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection!");
                }
            }
            else
            {
                // Nil, tables, booleans and any other non-number, non-string value raise a Lua
                // error that names the Lua type received.
                return LuaAPI.luaL_error(L,  "invalid lua type for HedgehogTeam.EasyTouch.QuickSwipe.SwipeDirection! Expect number or string, got + " + lua_type);
            }
            // One result is returned to Lua: the SwipeDirection pushed by whichever branch
            // matched.
            return 1;
        }
    }
}
