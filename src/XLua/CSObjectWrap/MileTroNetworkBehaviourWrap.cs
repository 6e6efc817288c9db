/*
 * Binds NetworkBehaviour to Lua. Connnect, SendAsyn and BuildCookie become instance methods. The
 * OnUpdate and OnConnectionLost events become methods that take "+" or "-" and a handler. The
 * static Instance becomes a getter on the class table. Arguments are read by stack slot, with slot
 * 1 as the instance, and converted by the ObjectTranslator or xLua's number helpers before the C#
 * member runs. SendAsyn checks argument count and types to choose between its two C# overloads.
 * Exceptions from the C# side return to Lua as errors through RaiseError.
 */
using System;
using XLua;
using LuaAPI = XLua.LuaDLL.Lua;

namespace XLua.CSObjectWrap
{
	public class MileTroNetworkBehaviourWrap
	{
		public static void __Register(IntPtr L)
		{
			ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
			Type type = typeof(MileTro.NetworkBehaviour);

			// There are five method entries and no field accessors. The events are registered at
			// slot -3, the method table, alongside the ordinary methods.
			Utils.BeginObjectRegister(type, L, translator, 0, 5, 0, 0, -1);
			Utils.RegisterFunc(L, -3, "Connnect", _m_Connnect);
			Utils.RegisterFunc(L, -3, "SendAsyn", _m_SendAsyn);
			Utils.RegisterFunc(L, -3, "BuildCookie", _m_BuildCookie);
			Utils.RegisterFunc(L, -3, "OnUpdate", _e_OnUpdate);
			Utils.RegisterFunc(L, -3, "OnConnectionLost", _e_OnConnectionLost);
			Utils.EndObjectRegister(type, L, translator, null, null, null, null, null);

			Utils.BeginClassRegister(type, L, __CreateInstance, 1, 1, 0);
			Utils.RegisterFunc(L, -2, "Instance", _g_get_Instance);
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
				if (LuaAPI.lua_gettop(L) == 1)
				{
					translator.Push(L, new MileTro.NetworkBehaviour());
					return 1;
				}
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to MileTro.NetworkBehaviour constructor!");
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_Connnect(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				MileTro.NetworkBehaviour self = (MileTro.NetworkBehaviour)translator.FastGetCSObj(L, 1);
				string ip = LuaAPI.lua_tostring(L, 2);
				int port = LuaAPI.xlua_tointeger(L, 3);
				// The Lua function in slot 4 becomes a ConnectedCallback delegate, which is passed
				// on to RpcClient.Connnect.
				MileTro.ConnectedCallback onConnected = translator.GetDelegate<MileTro.ConnectedCallback>(L, 4);
				// Connnect builds a new RpcClient and routes its lost-connection notice to the
				// handlers added through OnConnectionLost.
				self.Connnect(ip, port, onConnected);
				return 0;
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_SendAsyn(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				MileTro.NetworkBehaviour self = (MileTro.NetworkBehaviour)translator.FastGetCSObj(L, 1);
				int argc = LuaAPI.lua_gettop(L);

				// Both overloads share slots 2 to 5: client, numeric request id, Dbase arguments
				// and callback. Only the total count tells them apart: 5 when the timeout is
				// omitted, 6 when it is given.
				bool commonArgsMatch = (argc == 6 || argc == 5)
					&& translator.Assignable<MileTro.RpcClient>(L, 2)
					&& LuaAPI.lua_type(L, 3) == LuaTypes.LUA_TNUMBER
					&& translator.Assignable<Swift.Lib.Dbase>(L, 4)
					&& translator.Assignable<MileTro.RpcRequestCallback>(L, 5);

				if (commonArgsMatch)
				{
					if (argc == 6)
					{
						// The timeout in slot 6 may be a plain Lua number or an xLua int64.
						// Anything else falls through to the invalid-arguments error.
						if (LuaAPI.lua_type(L, 6) == LuaTypes.LUA_TNUMBER || LuaAPI.lua_isint64(L, 6))
						{
							MileTro.RpcClient client = (MileTro.RpcClient)translator.GetObject(L, 2, typeof(MileTro.RpcClient));
							// As in RpcRequestInfo's setter, the ushort cast keeps the low 16
							// bits, so 65536 becomes 0.
							ushort requestId = (ushort)LuaAPI.xlua_tointeger(L, 3);
							Swift.Lib.Dbase requestArgs = (Swift.Lib.Dbase)translator.GetObject(L, 4, typeof(Swift.Lib.Dbase));
							MileTro.RpcRequestCallback callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 5);
							// SendAsyn adds this timeout to the current tick count to set the
							// deadline. For example, 2000 at tick 10000 gives a deadline of 12000.
							long timeout = LuaAPI.lua_toint64(L, 6);
							self.SendAsyn(client, requestId, requestArgs, callback, timeout);
							return 0;
						}
					}
					else
					{
						MileTro.RpcClient client = (MileTro.RpcClient)translator.GetObject(L, 2, typeof(MileTro.RpcClient));
						ushort requestId = (ushort)LuaAPI.xlua_tointeger(L, 3);
						Swift.Lib.Dbase requestArgs = (Swift.Lib.Dbase)translator.GetObject(L, 4, typeof(Swift.Lib.Dbase));
						MileTro.RpcRequestCallback callback = translator.GetDelegate<MileTro.RpcRequestCallback>(L, 5);
						// 4000L is the same timeout that the C# four-argument overload passes, so
						// both paths produce the same deadline.
						self.SendAsyn(client, requestId, requestArgs, callback, 4000L);
						return 0;
					}
				}
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return LuaAPI.luaL_error(L, "invalid arguments to MileTro.NetworkBehaviour.SendAsyn!");
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _m_BuildCookie(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				MileTro.NetworkBehaviour self = (MileTro.NetworkBehaviour)translator.FastGetCSObj(L, 1);
				// BuildCookie returns the instance's counter and then increments it, so successive
				// calls yield 0, 1, 2 and so on.
				LuaAPI.xlua_pushinteger(L, self.BuildCookie());
				return 1;
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _g_get_Instance(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				// Pushes whatever Singleton<NetworkBehaviour>.Instance returns, which is the same
				// object C# code reaches through NetworkBehaviour.Instance.
				translator.Push(L, MileTro.NetworkBehaviour.Instance);
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			return 1;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _e_OnUpdate(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int argc = LuaAPI.lua_gettop(L);
				MileTro.NetworkBehaviour self = (MileTro.NetworkBehaviour)translator.FastGetCSObj(L, 1);
				// The handler in slot 3 is converted before the argument count is checked. If no
				// delegate results, the handler error is raised before any other check.
				MileTro.NetworkBehaviour.UpdateCallback handler = translator.GetDelegate<MileTro.NetworkBehaviour.UpdateCallback>(L, 3);
				if (handler == null)
					return LuaAPI.luaL_error(L, "#3 need MileTro.NetworkBehaviour.UpdateCallback!");

				// Exactly three values are accepted: self, an operator string and a handler. The
				// operator "+" subscribes and "-" unsubscribes.
				if (argc == 3)
				{
					if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
					{
						self.OnUpdate += handler;
						return 0;
					}
					if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
					{
						self.OnUpdate -= handler;
						return 0;
					}
				}
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			// Reached when the argument count is wrong or the operator is neither "+" nor "-".
			LuaAPI.luaL_error(L, "invalid arguments to MileTro.NetworkBehaviour.OnUpdate!");
			return 0;
		}

		[MonoPInvokeCallback(typeof(LuaDLL.lua_CSFunction))]
		static int _e_OnConnectionLost(IntPtr L)
		{
			try
			{
				ObjectTranslator translator = ObjectTranslatorPool.Instance.Find(L);
				int argc = LuaAPI.lua_gettop(L);
				MileTro.NetworkBehaviour self = (MileTro.NetworkBehaviour)translator.FastGetCSObj(L, 1);
				Swift.RpcConnection.ConnectionLostCallback handler = translator.GetDelegate<Swift.RpcConnection.ConnectionLostCallback>(L, 3);
				// The handler error is raised before the count or operator is examined.
				if (handler == null)
					return LuaAPI.luaL_error(L, "#3 need Swift.RpcConnection.ConnectionLostCallback!");

				if (argc == 3)
				{
					if (LuaAPI.xlua_is_eq_str(L, 2, "+"))
					{
						// Goes through the event accessor: NetworkBehaviour keeps the handler for
						// the client of the last Connnect, whenever it connects.
						self.OnConnectionLost += handler;
						return 0;
					}
					if (LuaAPI.xlua_is_eq_str(L, 2, "-"))
					{
						// As with any C# event, removing a handler that was never added leaves the
						// handler list unchanged.
						self.OnConnectionLost -= handler;
						return 0;
					}
				}
			}
			catch (Exception e)
			{
				return RaiseError(L, e);
			}
			LuaAPI.luaL_error(L, "invalid arguments to MileTro.NetworkBehaviour.OnConnectionLost!");
			return 0;
		}
	}
}
