/*
 * Makes the DirectAction enum usable from Lua. __Register builds a class table with the six named
 * values and a __CastFrom function, and it leaves the instance side empty. __CastFrom accepts
 * either a number, which is cast directly, or one of the six names, which is matched exactly. In
 * both cases it pushes the resulting enum through the translator found for the calling Lua state,
 * and any other input ends in a Lua error.
 */
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;
using RealStatePtr = System.IntPtr;
namespace XLua.CSObjectWrap
{
    using Utils = XLua.Utils;
    public class HedgehogTeamEasyTouchQuickBaseDirectActionWrap 
    {
		
		public static void __Register(RealStatePtr L)
        {
			// The translator belongs to this state pointer and is what turns each DirectAction
			// value into its Lua form.
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			System.Type type = typeof(HedgehogTeam.EasyTouch.QuickBase.DirectAction);
			// Zero counts and the null arguments to EndObjectRegister mean a DirectAction value in
			// Lua exposes no instance members from this wrapper.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 0, 0);
			
			
			Utils.EndObjectRegister(type, L, translator, null, null,
			    null, null, null);

		    // The 7 counts six values plus __CastFrom, and it must stay equal to the number of
		    // registrations made before EndClassRegister. The null creator leaves Lua without a
		    // constructor.
		    Utils.BeginClassRegister(type, L, null, 7, 0, 0);
			// Lua sees each value under the same spelling as the C# member, for example None or
			// RotateLocal.
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "None", HedgehogTeam.EasyTouch.QuickBase.DirectAction.None);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Rotate", HedgehogTeam.EasyTouch.QuickBase.DirectAction.Rotate);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "RotateLocal", HedgehogTeam.EasyTouch.QuickBase.DirectAction.RotateLocal);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Translate", HedgehogTeam.EasyTouch.QuickBase.DirectAction.Translate);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "TranslateLocal", HedgehogTeam.EasyTouch.QuickBase.DirectAction.TranslateLocal);
			Utils.RegisterObject(L, translator, Utils.CLS_IDX, "Scale", HedgehogTeam.EasyTouch.QuickBase.DirectAction.Scale);
            Utils.RegisterFunc(L, Utils.CLS_IDX, "__CastFrom", __CastFrom);
			
			Utils.EndClassRegister(type, L, translator);
        }
		
		/// <summary>
		/// The attribute lets the native Lua runtime call this static method as a C function, which
		/// matters under ahead-of-time compilation.
		/// </summary>
		[MonoPInvokeCallbackAttribute(typeof(XLua.LuaDLL.lua_CSFunction))]
        static int __CastFrom(RealStatePtr L)
        {
            ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
            // The type of argument 1 alone picks the branch, and later arguments play no part.
            LuaTypes lua_type = LuaAPI.lua_type(L, 1);
            if (lua_type == LuaTypes.LUA_TNUMBER)
            {
                // The integer is cast without checking it against the named members, so a number
                // such as 99 is pushed even if no member has that value.
                translator.PushHedgehogTeamEasyTouchQuickBaseDirectAction(L, (HedgehogTeam.EasyTouch.QuickBase.DirectAction)LuaAPI.xlua_tointeger(L, 1));
            }
            else if (lua_type == LuaTypes.LUA_TSTRING)
            {
                // The names are compared exactly in order, so Rotate does not match RotateLocal
                // and the order of the tests does not change the result.
                if(LuaAPI.xlua_is_eq_str(L, 1, "None"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseDirectAction(L, HedgehogTeam.EasyTouch.QuickBase.DirectAction.None);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Rotate"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseDirectAction(L, HedgehogTeam.EasyTouch.QuickBase.DirectAction.Rotate);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "RotateLocal"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseDirectAction(L, HedgehogTeam.EasyTouch.QuickBase.DirectAction.RotateLocal);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Translate"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseDirectAction(L, HedgehogTeam.EasyTouch.QuickBase.DirectAction.Translate);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "TranslateLocal"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseDirectAction(L, HedgehogTeam.EasyTouch.QuickBase.DirectAction.TranslateLocal);
                }
                else if(LuaAPI.xlua_is_eq_str(L, 1, "Scale"))
                {
                    translator.PushHedgehogTeamEasyTouchQuickBaseDirectAction(L, HedgehogTeam.EasyTouch.QuickBase.DirectAction.Scale);
                }
                else
                {
                    // Unknown names raise a Lua error rather than falling back to None.
                    return LuaAPI.luaL_error(L, "invalid string for HedgehogTeam.EasyTouch.QuickBase.DirectAction!");
                }
            }
            else
            {
                // Anything but a number or a string raises a Lua error naming the Lua type that
                // was passed.
                return LuaAPI.luaL_error(L,  "invalid lua type for HedgehogTeam.EasyTouch.QuickBase.DirectAction! Expect number or string, got + " + lua_type);
            }
            // Exactly one value, the enum pushed above, is returned to the Lua caller.
            return 1;
        }
    }
}
