using System.Collections.Generic;
using UnityEngine;
using Swift;
using Swift.Lib;

namespace MileTro
{
	public delegate void RpcRequestCallback(Dbase response);

	public class NetworkBehaviour : MonoBehaviour
	{
		public delegate void UpdateCallback();

		public class RpcRequestInfo
		{
			public long Deadline;
			public int Cookie;
			public ushort RequestId;
			public Dbase RequestArgs;
			public RpcRequestCallback Callback;
		};

		/// <summary>
		/// The shared instance from Singleton; the Lua binding exposes it as the static Instance.
		/// </summary>
		public static NetworkBehaviour Instance
		{
			get { return Singleton<NetworkBehaviour>.Instance; }
		}

		/// <summary>
		/// Each call builds a fresh RpcClient and hands the connected callback to it unchanged.
		/// </summary>
		public void Connnect (string ip, int port, ConnectedCallback fn)
		{
			rpcClient = new RpcClient();
			rpcClient.OnConnectionLost = _OnConnectionLost;
			rpcClient.Connnect(ip, port, fn);
		}

		/// <summary>
		/// A default timeout of 4000 is added to the TimerMgr tick count to form the deadline. The
		/// Lua binding uses the same value when the timeout is left out.
		/// </summary>
		public void SendAsyn (RpcClient client, ushort requestId, Dbase requestArgs, RpcRequestCallback fn)
		{
			SendAsyn(client, requestId, requestArgs, fn, 4000);
		}

		public void SendAsyn (RpcClient client, ushort requestId, Dbase requestArgs, RpcRequestCallback fn, long timeout)
		{
			RpcRequestInfo req = new RpcRequestInfo();
			// Example: a tick count of 10000 with a timeout of 4000 gives a deadline of 14000.
			req.Deadline = TimerMgr.GetTickCount() + timeout;
			req.Cookie = __reqCookie;
			req.RequestId = requestId;
			req.RequestArgs = requestArgs;
			req.Callback = fn;

			// Replies arrive through _RpcResponseCallback, which finds the stored entry by
			// RequestId and not by Cookie.
			client.SendAsyn(requestId, requestArgs, _RpcResponseCallback);

			// cache the callback params
			_requestLists.Add(req);

			++__reqCookie;
		}

		public int BuildCookie ()
		{
			// Post-increment, so the first call returns 0, then 1, 2 and so on.
			return __cookie++;
		}

		public event UpdateCallback OnUpdate;
		public event RpcConnection.ConnectionLostCallback OnConnectionLost
		{
			// Kept here and raised by _OnConnectionLost, so handlers hear of the loss of the client
			// made by the last Connnect, whenever they were added.
			add { onConnectionLost += value; }
			remove { onConnectionLost -= value; }
		}

		void OnDisable ()
		{
			Reset();
		}

		void OnDestroy ()
		{
			Reset();
		}

		// rpc response callback
		void _RpcResponseCallback (NetEvent evt, Dbase data)
		{
			if (evt.EventType == RpcConnection.kEventResponse)
			{
				// find the request signature
				int requestId = evt.RequestId;
				// The first entry with a matching RequestId wins. The break right after Remove
				// keeps the enumerator from stepping over the changed list.
				foreach (RpcRequestInfo req in _requestLists)
				{
					if (requestId == req.RequestId)
					{
						_requestLists.Remove(req);
						// The entry is removed before its callback runs, so it is gone even if the
						// callback throws.
						req.Callback(data);
						break;
					}
				}
			}
		}

		void _OnConnectionLost ()
		{
			if (onConnectionLost != null)
				onConnectionLost();
		}

		void Update ()
		{
			if (rpcClient != null)
				rpcClient.Update();

			long now = TimerMgr.GetTickCount();
			for (int i = _requestLists.Count - 1; i >= 0; --i)
			{
				RpcRequestInfo req = _requestLists[i];
				// A request past its deadline is dropped; the login requests' own timers report
				// the timeout.
				if (now >= req.Deadline)
					_requestLists.RemoveAt(i);
			}

			if (OnUpdate != null)
				OnUpdate();
		}

		void Reset ()
		{
			if (rpcClient != null)
			{
				// Clearing the handler before Close means any lost-connection notice raised by
				// Close reaches no handler. Handlers added through OnConnectionLost stay for the
				// next Connnect.
				rpcClient.OnConnectionLost = null;
				rpcClient.Close();
				rpcClient = null;
			}
		}

		RpcClient rpcClient;
		RpcConnection.ConnectionLostCallback onConnectionLost;
		int __reqCookie = 0;
		int __cookie = 0;

		List<RpcRequestInfo> _requestLists = new List<RpcRequestInfo>();
	}
}
