/*
 * Compares the local and remote client versions. When either version is unreadable or only the
 * patch differs, it asks the user whether to open the official download page. Check stores both
 * databases and runs _Check through the Startup coroutine runner; _Check puts the ordering in
 * CompareResult (1, -1, 0 or -2) and any message in Result. GetUpdatePackages chains version steps
 * to name the packages between two versions.
 */
using Swift.Lib;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MileTro;

public class VersionChecker : ProcessUniter
{
	private Dbase localDb = null;

	private Dbase remoteDb = null;

	public int CompareResult
	{
		get;
		private set;
	}

	public IEnumerator Check(Dbase local, Dbase remote)
	{
		localDb = local;
		remoteDb = remote;
		yield return MileTro.Startup.Instance.StartCoroutine(_Check());
	}

	private IEnumerator _Check()
	{
		string localVer = AutoUpdateUtil.GetClientVersion(localDb);
		string remoteVer = AutoUpdateUtil.GetClientVersion(remoteDb);
		VersionInfo localInfo = AutoUpdateUtil.ParseVersion(localVer);
		VersionInfo remoteInfo = AutoUpdateUtil.ParseVersion(remoteVer);
		Result = string.Empty;
		if (localInfo == null)
		{
			Result = LanguageMgr.Instance.GetValue("PrepareRes16");
		}
		// A bad remote version overwrites the local-version message, so only one message is shown.
		if (remoteInfo == null)
		{
			Result = LanguageMgr.Instance.GetValue("PrepareRes19");
		}
		if (localInfo != null && remoteInfo != null)
		{
			// CompareResult keeps its previous value when either version fails to parse.
			CompareResult = AutoUpdateUtil.CompareVersiong(localInfo, remoteInfo);
			if (CompareResult == -2)
			{
				Result = LanguageMgr.Instance.GetValue("PrepareRes17");
			}
		}
		if (!string.IsNullOrEmpty(Result))
		{
			bool tryAgain = false;
			bool userOper = false;
			MessageBox.Confirm(Result, delegate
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
			// Confirming opens the official download URL; either choice ends the check.
			if (tryAgain)
			{
				AutoUpdateUtil.OpenOfficialUrl();
			}
		}
		yield return 0;
	}

	public List<string> GetUpdatePackages(string startVersion, string endVersion, Dbase map)
	{
		if (map == null)
		{
			return null;
		}
		List<string> packages = new List<string>();
		string fromVersion = startVersion;
		// The map points each version to the next one. For example, with A→B and B→C, going from A
		// to C yields "A_B" then "B_C".
		string toVersion = map.QueryString(fromVersion);
		while (!string.IsNullOrEmpty(toVersion))
		{
			string packageName = $"{fromVersion}_{toVersion}";
			packages.Add(packageName);
			if (toVersion == endVersion)
			{
				break;
			}
			fromVersion = toVersion;
			toVersion = map.QueryString(fromVersion);
		}
		// Returns null when the chain runs out before reaching endVersion, including when
		// startVersion has no entry in the map.
		if (toVersion != endVersion)
		{
			return null;
		}
		return packages;
	}
}
