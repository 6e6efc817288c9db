/*
 * Stores the state of an unfinished combat in PlayerPrefs and restores it later, all guarded by
 * the CombatLocalData switch. Keys combine the login account, "lcdk" and the combat type, so each
 * account keeps one save per type. Only type 1 is supported. Restored data is returned only when
 * its stage and both versions match the caller's, so a save from another stage or version is
 * ignored.
 */
using System;
using System.Text;
using Ixvera.Gs;
using Swift.Lib;
namespace MileTro
{
	public class CLocalDataUtil
	{
		private static readonly string LOCAL_COMBAT_DATA_KEY = "lcdk";

		public static void SaveToLocal(CFCombat cob)
		{
			if (!Ixvera.Common.GlobalConst.CombatLocalData)
				return;

			if (null == cob || null == cob.Cob || cob.Cob.IsInReplay || !cob.Cob.IsRunning)
				return;
			
			if (!IsSupportCombat(cob.Cob.Input.Type))
				return;

			if (cob.Cob.StageInfo.id < 1006)
				return;

			Dbase dbase = cob.ExportOperate();
			if (null == dbase)
				return;

			string key = BuildKey(cob.Cob.Input.Type);
			// Overwrites any earlier save for this account and type.
			global::UnityEngine.PlayerPrefs.SetString(key, dbase.ToString());
			global::UnityEngine.PlayerPrefs.Save();
		}

		public static Dbase LoadLocalData(CFCombat cob)
		{
			if (!Ixvera.Common.GlobalConst.CombatLocalData)
				return null;

			if(null == cob)
				return null;

			var input = cob.Cob.Input;
			if (!IsSupportCombat(input.Type))
				return null;

			return GetData(input.Type, input.StageId, input.Version, input.StageVersion);
		}

		public static void RemoveLocalData(CFCombat cob)
		{
			if (!Ixvera.Common.GlobalConst.CombatLocalData)
				return;

			RemoveLocalData(cob.Cob.Input.Type);
		}

		public static void RemoveLocalData(int type)
		{
			if (!Ixvera.Common.GlobalConst.CombatLocalData)
				return;
			
			string key = BuildKey(type);
			if (global::UnityEngine.PlayerPrefs.HasKey(key))
			{
				global::UnityEngine.PlayerPrefs.DeleteKey(key);
				global::UnityEngine.PlayerPrefs.Save();
			}
		}

		/// <summary>
		/// Used when the player profile records a combat in progress. Its type, stage and versions
		/// decide which save, if any, is returned.
		/// </summary>
		public static Dbase TryRecoverInterruptCombat(PlayerData player)
		{
			if (!Ixvera.Common.GlobalConst.CombatLocalData)
				return null;
			
			if (null == player)
				return null;

			var curCombat = player.Profile.CurCombat;

			if (null == curCombat)
				return null;

			int type = curCombat.QueryInt("type");
			if (!IsSupportCombat(type))
				return null;

			return GetData(type, curCombat.QueryInt("stage"), curCombat.QueryString("cVersion"), curCombat.QueryInt("sVersion"));
		}

		private static Dbase GetData(int type, int stage, string cVersion, int sVersion)
		{
			string key = BuildKey(type);
			string json = global::UnityEngine.PlayerPrefs.GetString(key, string.Empty);
			if (string.IsNullOrEmpty(json))
				return null;

			var dbase = Dbase.RestoreJson(json);
			int stageId = dbase.QueryInt("stage");
			string version1 = dbase.QueryString("cVersion");
			int version2 = dbase.QueryInt("sVersion");
			// A mismatch returns null but leaves the stored entry in place.
			if (stageId != stage || version1 != cVersion || version2 != sVersion)
				return null;

			return dbase;
		}

		private static bool IsSupportCombat(int type)
		{
			if (type == 1)
				return true;

			return false;
		}

		private static string BuildKey(int type)
		{
			// For type 1 the key ends in "_lcdk_1".
			return string.Format("{0}_{1}_{2}", Global.LoginAccount, LOCAL_COMBAT_DATA_KEY, type);
		}
	}
}
