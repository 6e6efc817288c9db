using System;
using System.Collections.Generic;
using Swift;

/// <summary>
/// Reads the JSON config tables. A table is the text file Configs/&lt;name&gt;.txt (e.g.
/// "SCShare/GlobalConst_json" is Configs/SCShare/GlobalConst_json.txt, named like the client's
/// Configs/Client/ClientCfg_json.txt), read through CommonLayer.ReadBytes, so a file in the local
/// patch folder replaces the packaged one. A table file is one JSON object whose keys are
/// the row keys; each row is filled into T by its public field names.
/// </summary>
public static class JsonHelper
{
    #region constant

    private const string CFG_DIR = "Configs";
    private const string CFG_SUFFIX = ".txt";

    #endregion

    /// <summary>
    /// A string-keyed table. Unless loading is delayed, the file is read when the config is made;
    /// a delayed one is read the first time Data is asked for.
    /// </summary>
    public class StringConfig<T>
    {
        private string name;
        private Dictionary<string, T> data;

        public StringConfig(string name, bool delayLoad)
        {
            this.name = name;
            if (!delayLoad)
                this.data = ReadConfig<T>(name);
        }

        public Dictionary<string, T> Data
        {
            get
            {
                if (this.data == null)
                    this.data = ReadConfig<T>(this.name);
                return this.data;
            }
        }
    }

    public static StringConfig<T> NewStringConfig<T>(string name, bool delayLoad)
    {
        return new StringConfig<T>(name, delayLoad);
    }

    /// <summary>
    /// Null or empty key returns default without touching the table; a missing key returns
    /// default(T), null for reference types.
    /// </summary>
    public static T GetCfg<T>(string key, StringConfig<T> cfg)
    {
        T ret = default(T);
        if (!string.IsNullOrEmpty(key))
        {
            cfg.Data.TryGetValue(key, out ret);
        }
        return ret;
    }

    /// <summary>
    /// The whole table keyed by row key. A missing or unreadable file throws an Exception naming
    /// the table.
    /// </summary>
    public static Dictionary<string, T> ReadConfig<T>(string name)
    {
        return Read<Dictionary<string, T>>(name);
    }

    /// <summary>
    /// The file read as one value (e.g. a Dbase for the global constants).
    /// </summary>
    public static T ReadSingleConfig<T>(string name)
    {
        return Read<T>(name);
    }

    private static T Read<T>(string name)
    {
        string cfgPath = GetCfgPath(name);
        byte[] bytes = CommonLayer.ReadBytes(cfgPath);
        if (bytes == null)
        {
            LogManager.Instance.Error("Failed to read config: " + cfgPath);
            throw new Exception(string.Format("Failed to read json config {0}", name));
        }
        try
        {
            return SerializeUtil.Deserialize<T>(System.Text.Encoding.UTF8.GetString(bytes));
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format("Failed to parse json config {0}, {1}", name, ex.Message));
        }
    }

    private static string GetCfgPath(string fileName)
    {
        return string.Format("{0}/{1}{2}", CFG_DIR, fileName, CFG_SUFFIX);
    }
}
