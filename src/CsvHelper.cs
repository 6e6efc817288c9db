/*
 * Loads comma-separated config tables from the Configs folder into dictionaries of objects,
 * filling their public properties by reflection. The name-based readers build the path, read the
 * bytes through CommonLayer and pass them to the byte parser. That parser treats the first
 * non-comment row as property names and each later row as one object. ReadIntCsv then re-keys the
 * result by parsed integers, and the GetCfg helpers give default(T) for an absent key.
 */
using System;
using System.Globalization;
using System.Text;
using Swift;
using System.Collections.Generic;
using System.Reflection;
using Swift.Lib;

public static class CsvHelper
{
    #region constant

    private const string CFG_DIR = "Configs";
    private const string CFG_SUFFIX = ".csv";

    #endregion

    public static Dictionary<int, T> ReadIntCsv<T>(string name) where T : class, new()
    {
        string cfgPath = GetCfgPath(name);
        byte[] bytes = ReadFile(cfgPath);
        Dictionary<int, T> dicRet = null;
        try
        {
            Dictionary<string, T> dicTemp = ReadStringCsv<T>(bytes);
            dicRet = new Dictionary<int, T>();
            foreach (var item in dicTemp)
            {
                // int.Parse turns "01" and "1" both into 1, so the second Add throws and the table
                // fails with the name-tagged error below.
                dicRet.Add(int.Parse(item.Key), item.Value);
            }
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format("解析csv配置表{0}出错，{1}{2}", name, ex.Message, ex.StackTrace));
        }
        return dicRet;
    }

    /// <summary>
    /// keyGenFunc goes straight to the byte parser; errors are rethrown with the table name and
    /// inner message but no stack trace.
    /// </summary>
    public static Dictionary<string, T> ReadStringCsv<T>(string name, Func<T, string> keyGenFunc = null) where T : class, new()
    {
        string cfgPath = GetCfgPath(name);
        byte[] bytes = ReadFile(cfgPath);
        Dictionary<string, T> dicRet = null;
        try
        {
            dicRet = ReadStringCsv<T>(bytes, keyGenFunc);
        }
        catch (Exception ex)
        {
            throw new Exception(string.Format("解析csv配置表{0}出错，{1}", name, ex.Message));
        }
        return dicRet;
    }

    public static T GetCfg<T>(int key, Dictionary<int, T> infos)
    {
        T ret = default(T);
        infos.TryGetValue(key, out ret);
        return ret;
    }

    public static T GetCfg<T>(string key, Dictionary<string, T> infos)
    {
		T ret = default(T);
		// A null or empty key returns default(T) without a lookup, since Dictionary throws on a
		// null key.
		if(!string.IsNullOrEmpty(key)){
        	infos.TryGetValue(key, out ret);
		}
        return ret;
    }

    private static string GetCfgPath(string fileName)
    {
        // For example "Item" becomes "Configs/Item.csv".
        return string.Format("{0}/{1}{2}", CFG_DIR, fileName, CFG_SUFFIX);
    }

    private static byte[] ReadFile(string filePath)
    {
        // Returns null both when the read throws, logging the exception first, and when it yields
        // null; both cases also log the path.
        try
        {
            var bytes = CommonLayer.ReadBytes(filePath);
            if (bytes != null)
                return bytes;
        }
        catch (Exception ex)
        {
            LogManager.Instance.Exception(ex);
        }
        LogManager.Instance.Error("Failed to read config: " + filePath);

        return null;
    }

    public static Dictionary<string, T> ReadStringCsv<T>(byte[] bytes, Func<T, string> keyGenFunc = null) where T : class, new()
    {
        // Null bytes from a failed ReadFile make GetString throw; an empty decoded file returns
        // null rather than an empty dictionary.
        string content = System.Text.Encoding.UTF8.GetString(bytes);
        if (string.IsNullOrEmpty(content))
            return null;

        Dictionary<string, T> dicCfg = new Dictionary<string, T>();
        // Splitting on both \r and \n with empty entries removed handles LF and CRLF endings and
        // drops blank lines.
        string[] lines = content.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        string[] propNames = null;
        bool firstLine = true;
        Type typeOfT = typeof(T);
        MethodInfo initMethod = typeOfT.GetMethod("Init");
        try
        {
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i];
                if (string.IsNullOrEmpty(line))
                    continue;
                // '#' lines are skipped even before the header, so they never become property
                // names.
                if (line[0] == '#')
                    continue;

                // The split has no quoting rules, so a cell value cannot contain a comma.
                string[] elements = line.Split(new char[] { ',' });
                if (firstLine) //first line
                {
                    propNames = elements;
                    firstLine = false;
                    continue;
                }

                T t = new T();
                // Cells match headers by position: a short row leaves later properties at their
                // defaults, while a row longer than the header indexes past propNames and fails
                // the whole table.
                for (int j = 0; j < elements.Length; j++)
                {
                    PropertyInfo propertyInfo = typeOfT.GetProperty(propNames[j].Trim());
                    if (propertyInfo == null)
                        continue;

                    Type propertyType = propertyInfo.PropertyType;
                    string element = elements[j];
                    if (propertyType == typeof(string))
                    {
                        propertyInfo.SetValue(t, element, null);
                    }
                    else if (propertyType == typeof(int))
                    {
						int tempInt = 0;
						// Bad or empty int cells become 0, while the double, float and bool
						// branches throw on bad text.
						int.TryParse(element, out tempInt);
                        propertyInfo.SetValue(t, tempInt, null);
                    }
                    else if (propertyType == typeof(double))
                    {
                        propertyInfo.SetValue(t, double.Parse(element, CultureInfo.InvariantCulture), null);
                    }
                    else if (propertyType == typeof(float))
                    {
                        propertyInfo.SetValue(t, float.Parse(element, CultureInfo.InvariantCulture), null);
                    }
                    else if (propertyType == typeof(bool))
                    {
                        propertyInfo.SetValue(t, bool.Parse(element), null);
                    }
                    else if (propertyType == typeof(Float))
                    {
                        propertyInfo.SetValue(t, Float.New(element), null);
                    }
                    else if (propertyInfo.PropertyType.IsEnum)
                    {
                        // Property types not handled here are left unset.
                        propertyInfo.SetValue(t, Enum.Parse(propertyType, element), null);
                    }
                }

                if (initMethod != null)
                {
                    object ret = initMethod.Invoke(t, null);
                    // Only an explicit false drops the row; a void Init or non-bool result keeps
                    // it.
                    if (ret != null && ret is bool && !(bool)ret)
                        continue;
                }
                // Without keyGenFunc the raw first cell is the key, so a duplicate first cell
                // makes Add throw and aborts the table.
                var key = elements[0];
                if (keyGenFunc != null)
                {
                    key = keyGenFunc(t);
                }
                dicCfg.Add(key, t);
            }
        }
        catch (Exception ex)
        {
            throw new Exception("解析csv文件出错: " + ex.Message);
        }
        return dicCfg;
    }
}
