/*
 * Fetches the remote version configuration over RPC, repeating until a reply arrives or the user
 * declines. Each attempt connects to the login address, sends a request and waits for a callback
 * to set isDone. A failed connection, an error reply or a missing config opens a confirm box, and
 * confirming starts another attempt. CfgDb holds the reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Swift;
using Swift.Lib;
using UnityEngine;
using UnityEngine.UI;
using MileTro;

public class RemoteVersionCfgLoader
{
	public Dbase CfgDb
	{
		get;
		private set;
	}

	public IEnumerator Load(Action<float> onLoadProgress)
	{
		RpcClient client = new RpcClient();
		while (true)
		{
			string exceptionStr = string.Empty;
			bool isDone = false;
			client.TryToConnect(Global.LoginIp, Global.LoginPort, delegate(bool succ, RpcConnection conn, string errDesc)
			{
				if (succ)
				{
					NetworkBehaviour.Instance.SendAsyn(client, 1013, null, delegate(Dbase resp)
					{
						isDone = true;
						int errType = resp.QueryInt("errType");
						if (errType != 0)
						{
							exceptionStr = resp.QueryString("errDesc");
						}
						else
						{
							CfgDb = resp;
						}
					}, 4000L);
				}
				else
				{
					exceptionStr = LanguageMgr.Instance.GetValue(errDesc);
					isDone = true;
				}
			});
			while (!isDone)
			{
				yield return null;
			}
			// CfgDb is still null after any failed attempt, so this message replaces errDesc or
			// the connection error as the text shown.
			if (CfgDb == null)
			{
				exceptionStr = LanguageMgr.Instance.GetValue("PrepareRes14");
			}
			if (!string.IsNullOrEmpty(exceptionStr))
			{
				bool tryAgain = false;
				bool userOper = false;
				MessageBox.Confirm(exceptionStr + LanguageMgr.Instance.GetValue("PrepareRes15"), delegate
				{
					tryAgain = true;
					userOper = true;
				}, delegate
				{
					userOper = true;
				});
				while (!userOper)
				{
					yield return null;
				}
				if (tryAgain)
				{
					continue;
				}
			}
			break;
		}
		// The single client is reused for every retry and disposed once after the loop, whether or
		// not loading succeeded.
		client.Dispose(null);
		yield return null;
	}
}
