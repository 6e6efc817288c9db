/*
 * Supports the update check: it builds the remote resource URL, reads the client version stored
 * under a per-OS key, parses version strings of the form main.minor.MMDD.patch and orders two
 * parsed versions.
 */
using Swift.Lib;
using System;
using UnityEngine;

public static class AutoUpdateUtil
{
	public static readonly string LocalVersionFile = "Configs/Client/VersionMap_json.txt";

	public static string GetRemoteResRoot()
	{
		if (Global.ClientCfg == null)
		{
			return string.Empty;
		}
		return MileTroUtils.Ipv6Support.GetHttpUrl(Global.LoginIp, Global.ResRoot);
	}

	public static string GetClientVersion(Dbase db)
	{
		// The key is "ClientVer_" plus the OS name, which gives "ClientVer_Android" here.
		string text = "ClientVer_";
		text += GetOperateSystem();
		return db.QueryString(text);
	}

	public static VersionInfo ParseVersion(string version)
	{
		if (string.IsNullOrEmpty(version))
		{
			return null;
		}
		string[] parts = version.Split(new char[1]
		{
			'.'
		});
		// For example "1.2.0315.a" parses to main 1, minor 2, month 3, day 15 and patch "a". A
		// wrong part count or a third part that is not four characters long returns null, while
		// non-numeric fields make int.Parse throw.
		if (parts.Length != 4)
		{
			return null;
		}
		if (parts[2].Length != 4)
		{
			return null;
		}
		var val = new VersionInfo
		{
			mainVer = int.Parse(parts[0]),
			minorVer = int.Parse(parts[1]),
			month = int.Parse(parts[2].Substring(0, 2)),
			day = int.Parse(parts[2].Substring(2, 2)),
			patch = parts[3]
		};
		return val;
	}

	public static int CompareVersiong(VersionInfo left, VersionInfo right)
	{
		if (left.mainVer > right.mainVer)
		{
			return 1;
		}
		if (left.mainVer < right.mainVer)
		{
			return -1;
		}
		if (left.minorVer > right.minorVer)
		{
			return 1;
		}
		if (left.minorVer < right.minorVer)
		{
			return -1;
		}
		if (left.month > right.month)
		{
			return 1;
		}
		if (left.month < right.month)
		{
			return -1;
		}
		if (left.day > right.day)
		{
			return 1;
		}
		if (left.day < right.day)
		{
			return -1;
		}
		// Patches are not ordered, so any difference returns -2, which VersionChecker reports
		// apart from newer or older.
		if (left.patch != right.patch)
		{
			return -2;
		}
		return 0;
	}

	public static string GetOperateSystem()
	{
		return "Android";
	}

	public static void OpenOfficialUrl()
	{
		Application.OpenURL(Global.OfficialDownloadUrl);
	}
}
