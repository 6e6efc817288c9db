/*
 * Serializes the given Dbase to JSON and writes it as UTF-8 bytes to
 * AutoUpdateUtil.LocalVersionFile under the local patch path.
 */
using Swift;
using Swift.Lib;
using System.Text;
using UnityEngine;

public class UpdateVersionProcesser
{
	public void Update(Dbase db)
	{
		string localPatchPath = MileTroUtils.ResourcePathUtil.LocalPatchPath;
		FSPackage package = new FSPackage(localPatchPath);
		string json = SerializeUtil.Serialize(db);
		byte[] bytes = Encoding.UTF8.GetBytes(json);
		package.WriteFile(AutoUpdateUtil.LocalVersionFile, bytes);
	}
}
