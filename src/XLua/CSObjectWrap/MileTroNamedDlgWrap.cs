/*
 * Exposes MileTro.NamedDlg to Lua through xLua. __Register puts a getter and setter for
 * onNameComplete on the instance metatable and a no-argument constructor on the class table. Each
 * callback looks up the ObjectTranslator for the Lua state, treats argument slot 1 as the dialog,
 * and turns any C# exception into a Lua error through RaiseError.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
	public class MileTroNamedDlgWrap
	{
		public static void __Register(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(MileTro.NamedDlg);

			// The counts match the registrations that follow: no metamethods, no methods, one
			// getter and one setter.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 1, 1, -1);
			Utils.RegisterFunc(L, -2, "onNameComplete", _g_get_onNameComplete);
			Utils.RegisterFunc(L, -1, "onNameComplete", _s_set_onNameComplete);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
		}

		static int RaiseError(IntPtr L, Exception e)
		{
			return LuaAPI.luaL_error(L, "c# exception:" + e);
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int __CreateInstance(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Only a call with exactly one stack value, meaning no constructor arguments,
				// builds an instance; any other count falls through to the invalid-arguments
				// error.
				if (LuaAPI.lua_gettop(L) == 1)
				{
					translator.Push(L, new MileTro.NamedDlg());
					return 1;
				}
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to MileTro.NamedDlg constructor!");
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _g_get_onNameComplete(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				MileTro.NamedDlg dlg = (MileTro.NamedDlg)translator.FastGetCSObj(L, 1);
				translator.Push(L, dlg.onNameComplete);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_onNameComplete(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				MileTro.NamedDlg dlg = (MileTro.NamedDlg)translator.FastGetCSObj(L, 1);
				// GetDelegate turns the Lua function in slot 2 into an Action. The assignment
				// replaces any earlier handler rather than adding to it.
				dlg.onNameComplete = translator.GetDelegate<Action>(L, 2);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 0;
		}
	}
}
