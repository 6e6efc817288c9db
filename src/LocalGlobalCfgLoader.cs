/*
 * Two loaders that each read one binary-serialized Dbase through ResourceMgr. Each runs ReadFile
 * inside ProcessUniter.UserOperator on the Startup coroutine host, so a failure shows a retry box.
 * ReadFile returns an empty string on success, or a localized message formatted with the file name
 * when the bytes are missing or do not deserialize. The global loader also fills Global.ClientCfg
 * and URLs read from it; the version loader keeps the result in CfgDb.
 */
using System.Collections;
using MileTro;
using MileTroUtils;
using Swift;
using Swift.Lib;
using UnityEngine;

public class LocalGlobalCfgLoader:ProcessUniter
{
    private const string CfgName = @"Configs/Client/ClientCfg_json.txt";

    public IEnumerator Load()
    {
        yield return Startup.Instance.StartCoroutine(UserOperator(ReadFile));
    }

    private string ReadFile()
    {
        byte[] rawBytes = ResourceMgr.Instance.ReadBytes(CfgName);
        if (rawBytes == null)
        {
            return string.Format(LanguageMgr.Instance.GetValue("PrepareRes10"), CfgName);
        }
        Dbase db = SerializeUtil.BinaryDeserialize<Dbase>(rawBytes);
        if (db == null)
        {
            return string.Format(LanguageMgr.Instance.GetValue("PrepareRes11"), CfgName);
        }
        else
        {
            Global.ClientCfg = db;
            string errHost = db.QueryString("ErrorReportHost");
            // The error report path is prefixed with Global.ResRoot, so ResRoot must be set before
            // Load runs.
            string errPath = Global.ResRoot + "/" + db.QueryString("ErrorReportPath");
            Global.ErrorReportUrl = Ipv6Support.GetHttpUrl(errHost,errPath); 
            Global.FacebookUrl = db.QueryString("FacebookUrl");
        }
        return string.Empty;
    }
}

public class LocalVersionCfgLoader:ProcessUniter
{
    public Dbase CfgDb { get; private set; }
    public IEnumerator Load()
    {
        yield return Startup.Instance.StartCoroutine(UserOperator(ReadFile));
    }

    private string ReadFile()
    {
        string fileName = AutoUpdateUtil.LocalVersionFile;
        byte[] rawBytes = ResourceMgr.Instance.ReadBytes(fileName);
        if (rawBytes == null)
        {
            return string.Format(LanguageMgr.Instance.GetValue("PrepareRes10"), fileName);   
        }
        CfgDb = SerializeUtil.BinaryDeserialize<Dbase>(rawBytes);
        if (CfgDb == null)
        {
            return string.Format(LanguageMgr.Instance.GetValue("PrepareRes11"), fileName); 
        }
        return string.Empty;
    }
}
