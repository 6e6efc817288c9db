/*
 * Deletes everything in the local patch directory when the version stored there compares as older
 * than the version config bundled with the package. Both copies of the same version file are read
 * through ResourceMgr and deserialized to Dbase. Their ClientVersion strings are parsed and
 * compared with AutoUpdateUtil.
 */
using MileTro;
using MileTroUtils;
using Swift;
using Swift.Lib;



public class CleanLocalPatcher 
{
    public void Clean()
    {
        //1.如果本地热更文件版本小于客户端版本，清空本地热更目录【比对Resouces下ClientVersionCfg_bin.txt和LocalPatch目录下的ClientVersionCfg_bin.txt内的ClientVersion进行比对】
        string fileName = AutoUpdateUtil.LocalVersionFile;
        Dbase localPatchCfgDb = null;
        if (ResourceMgr.Instance.ExistInLocalPatch(fileName))
        {
            byte[] rawBytes = ResourceMgr.Instance.ReadBytesFromLocalPatch(fileName);
            localPatchCfgDb = SerializeUtil.BinaryDeserialize<Dbase>(rawBytes);
        }
        Dbase dbInside = null;
        if (ResourceMgr.Instance.ExistInPackage(fileName))
        {
            byte[] rawBytes = ResourceMgr.Instance.ReadBytesFromPackage(fileName);
            dbInside = SerializeUtil.BinaryDeserialize<Dbase>(rawBytes);
        }
        // Nothing is cleaned unless both configs exist and deserialize; with no patch config there
        // is nothing to compare against.
        if (localPatchCfgDb == null || dbInside == null)
        {
            return;
        }
        string cVerStr = AutoUpdateUtil.GetClientVersion(dbInside);
        string lPVerStr = AutoUpdateUtil.GetClientVersion(localPatchCfgDb);
        VersionInfo cVer = AutoUpdateUtil.ParseVersion(cVerStr);
        VersionInfo lPVer = AutoUpdateUtil.ParseVersion(lPVerStr);
        // An unparsable version on either side also leaves the patch directory untouched.
        if (cVer == null || lPVer == null)
        {
            return;
        }
        // The package version goes first and the patch version second; swapping them would flip
        // the meaning of the enum results tested below.
        int cResult = AutoUpdateUtil.CompareVersiong(cVer, lPVer);
        if (cResult == (int) EnumVersionCompareResult.LocalMinor || cResult == (int) EnumVersionCompareResult.NewMajor)
        {
            FSPackage localPackage = new FSPackage(ResourcePathUtil.LocalPatchPath);
            localPackage.DeleteFiles(string.Empty);
        }
    }
}
