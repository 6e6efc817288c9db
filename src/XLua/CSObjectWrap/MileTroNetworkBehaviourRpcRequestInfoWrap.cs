/*
 * Exposes NetworkBehaviour.RpcRequestInfo to Lua as an object with five readable and writable
 * fields, plus a no-argument constructor on the class table. Each getter finds the instance in
 * slot 1 through Self and pushes one value. Each setter takes the new value from slot 2 and pushes
 * nothing. Integer fields go through xLua's number helpers. RequestArgs and Callback go through
 * the ObjectTranslator, so a Lua function stored as Callback becomes an RpcRequestCallback
 * delegate. Any exception reaches Lua as an error string through RaiseError.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
	public class MileTroNetworkBehaviourRpcRequestInfoWrap
	{
		public static void __Register(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(MileTro.NetworkBehaviour.RpcRequestInfo);

			// The 5 and 5 counts size the getter and setter tables for the ten registrations
			// below. Stack slots -2 and -1 are those getter and setter tables.
			Utils.BeginObjectRegister(type, L, translator, 0, 0, 5, 5, -1);
			Utils.RegisterFunc(L, -2, "Deadline", _g_get_Deadline);
			Utils.RegisterFunc(L, -2, "Cookie", _g_get_Cookie);
			Utils.RegisterFunc(L, -2, "RequestId", _g_get_RequestId);
			Utils.RegisterFunc(L, -2, "RequestArgs", _g_get_RequestArgs);
			Utils.RegisterFunc(L, -2, "Callback", _g_get_Callback);
			Utils.RegisterFunc(L, -1, "Deadline", _s_set_Deadline);
			Utils.RegisterFunc(L, -1, "Cookie", _s_set_Cookie);
			Utils.RegisterFunc(L, -1, "RequestId", _s_set_RequestId);
			Utils.RegisterFunc(L, -1, "RequestArgs", _s_set_RequestArgs);
			Utils.RegisterFunc(L, -1, "Callback", _s_set_Callback);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 0, 0);
			Utils.EndClassRegister(type, L, translator);
		}

		static int RaiseError(IntPtr L, Exception e)
		{
			return LuaAPI.luaL_error(L, "c# exception:" + e);
		}

		/// <summary>
		/// The cast assumes slot 1 holds an RpcRequestInfo. A wrong-typed object makes the cast
		/// throw, and a null one makes the field access throw. Every caller turns either case into
		/// a Lua error.
		/// </summary>
		static MileTro.NetworkBehaviour.RpcRequestInfo Self(ObjectTranslator translator, IntPtr L)
		{
			return (MileTro.NetworkBehaviour.RpcRequestInfo)translator.FastGetCSObj(L, 1);
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int __CreateInstance(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// A single stack value means no constructor arguments were given. Any other count
				// falls through to the invalid-arguments error.
				if (LuaAPI.lua_gettop(L) == 1)
				{
					translator.Push(L, new MileTro.NetworkBehaviour.RpcRequestInfo());
					return 1;
				}
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to MileTro.NetworkBehaviour.RpcRequestInfo constructor!");
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _g_get_Deadline(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Deadline is a long, so it is pushed as a 64-bit integer rather than being
				// narrowed to int.
				LuaAPI.lua_pushint64(L, Self(translator, L).Deadline);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _g_get_Cookie(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				LuaAPI.xlua_pushinteger(L, Self(translator, L).Cookie);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _g_get_RequestId(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The ushort widens losslessly, so Lua always sees a value from 0 to 65535.
				LuaAPI.xlua_pushinteger(L, Self(translator, L).RequestId);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _g_get_RequestArgs(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				translator.Push(L, Self(translator, L).RequestArgs);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _g_get_Callback(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				translator.Push(L, Self(translator, L).Callback);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Deadline(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// NetworkBehaviour.Update compares this value with TimerMgr.GetTickCount() and
				// drops the request once the current tick reaches it.
				Self(translator, L).Deadline = LuaAPI.lua_toint64(L, 2);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Cookie(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Self(translator, L).Cookie = LuaAPI.xlua_tointeger(L, 2);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_RequestId(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// The ushort cast keeps only the low 16 bits. For example, 65537 from Lua becomes
				// 1, and -1 becomes 65535.
				Self(translator, L).RequestId = (ushort)LuaAPI.xlua_tointeger(L, 2);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_RequestArgs(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				Self(translator, L).RequestArgs = (Swift.Lib.Dbase)translator.GetObject(L, 2, typeof(Swift.Lib.Dbase));
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _s_set_Callback(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// NetworkBehaviour._RpcResponseCallback invokes this delegate with the response
				// data when a response with a matching RequestId arrives. Replacing it changes who
				// receives that reply.
				Self(translator, L).Callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 2);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 0;
		}
	}
}
